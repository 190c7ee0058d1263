/*
 * Bundles a phone number, customer data and vehicle data into one object with settable properties.
 */
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.DataObjects.OnCall;

namespace selvoTra.OnCall.Client
{
    public class WatchlistDataItem
    {
        public IPhoneNumber PhoneNumber { get; set; }

        public Customer CustomerData { get; set; }

        public Vehicles VehiclesData { get; set; }
    }
}
