/*
 * Plain vehicle record in which every field, including the last service visit, is held as a
 * string.
 */
namespace selvoTra.Shared.DataObjects.OnCall
{
    public class Vehicle
    {
        public string VehicleID { get; set; }
        public string VIN { get; set; }
        public string LicencePlate { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string LastServiceVisit { get; set; }
        public string VEACT_URL { get; set; }
    }
}
