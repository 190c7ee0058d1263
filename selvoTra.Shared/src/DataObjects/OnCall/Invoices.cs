/*
 * Wraps a list of invoices that starts empty. AddInvoice appends without checking for duplicates
 * and returns its argument. FindInvoice returns the first invoice whose InvoiceID equals the given
 * id, or null.
 */
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.Shared.DataObjects.OnCall
{
    public class Invoices
    {
        public List<Invoice> InvoiceList { get; set; }

        public Invoices()
        {
            InvoiceList = new List<Invoice>();
        }

        public Invoice AddInvoice(Invoice invoice)
        {
            InvoiceList.Add(invoice);
            return invoice;
        }

        public Invoice FindInvoice(string id)
        {
            return InvoiceList.FirstOrDefault(i => i.InvoiceID.Equals(id));
        }

    }
}
