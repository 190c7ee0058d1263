using selvoTra.Shared.DataObjects.OnCall;
using selvoTra.Shared.TransferObjects.Interfaces;

namespace selvoTra.Shared.TransferObjects
{
    /// <summary>
    /// An incoming call with the caller's customer, vehicle and invoice data.
    /// </summary>
    public class IncomingCallData : CallDataBase, IIncomingCallData
    {
        public string MessageID { get; set; }
        public string ClientID { get; set; }
        public Customer CustomerData { get; set; }
        public Vehicles VehicleList { get; set; }
        public Invoices InvoiceList { get; set; }
        public string PortalUrl { get; set; }
    }
}
