/*
 * Keeps vehicles in a list that starts empty. AddVehicle appends and returns the same object.
 * FindVehicle returns the first match by VehicleID, or null.
 */
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.Shared.DataObjects.OnCall
{
    public class Vehicles
    {
        public List<Vehicle> VehicleList { get; set; }

        public Vehicles()
        {
            VehicleList = new List<Vehicle>();
        }

        public Vehicle AddVehicle(Vehicle car)
        {
            VehicleList.Add(car);
            return car;
        }

        public Vehicle FindVehicle(string id)
        {
            return VehicleList.FirstOrDefault(v => v.VehicleID.Equals(id));
        }
    }
}
