/*
 * Plain invoice record whose date is held as a string, not a parsed date.
 */
namespace selvoTra.Shared.DataObjects.OnCall
{
    public class Invoice
    {
        public string InvoiceID { get; set; }

        public string InvoiceNumber { get; set; }

        public string DateOfInvoice { get; set; }

        public string VEACT_URL { get; set; }

    }
}
