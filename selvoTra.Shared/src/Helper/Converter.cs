/*
 * Extension methods that serialize customers, vehicles and invoices to JSON with default
 * Newtonsoft settings and read them back. The FromJSON methods ignore the instance they are called
 * on and return a new object, so the result must be assigned and the caller's object stays
 * unchanged.
 */
using Newtonsoft.Json;
using selvoTra.Shared.DataObjects.OnCall;

namespace selvoTra.Shared.Helper
{
    public static class Converter
    {
        public static string ToJSON(this Customer customer)
        {
            return JsonConvert.SerializeObject(customer);
        }

        public static string ToJSON(this Vehicle vehicle)
        {
            return JsonConvert.SerializeObject(vehicle);
        }

        public static string ToJSON(this Invoice invoice)
        {
            return JsonConvert.SerializeObject(invoice);
        }

        public static Customer FromJSON(this Customer customer, string jsonData)
        {
            return JsonConvert.DeserializeObject<Customer>(jsonData);
        }

        public static Vehicle FromJSON(this Vehicle vehicle, string jsonData)
        {
            return JsonConvert.DeserializeObject<Vehicle>(jsonData);
        }

        public static Invoice FromJSON(this Invoice invoice, string jsonData)
        {
            return JsonConvert.DeserializeObject<Invoice>(jsonData);
        }

    }
}
