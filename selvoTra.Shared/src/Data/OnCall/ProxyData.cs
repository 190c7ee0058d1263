using selvoTra.Shared.DataObjects.OnCall;

namespace selvoTra.Data.Shared.OnCall
{
    /// <summary>
    /// Asks the proxy for the caller's data; ClientID and OnCallID have the form "id:checksum".
    /// </summary>
    public class ProxyDataRequest
    {
        public string ClientID { get; set; }
        public string OnCallID { get; set; }
        public string ProviderToken { get; set; }
        public string CallFrom { get; set; }
        public string CallTo { get; set; }
        public string ProcessCode { get; set; }
    }

    public class ProxyDataResponse
    {
        public RequestResultStatus Status { get; set; }
        public Customer CustomerData { get; set; }
        public Vehicles VehiclesData { get; set; }
        public Invoices InvoicesData { get; set; }
        public string PortalUrl { get; set; }
    }
}
