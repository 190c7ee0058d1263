/*
 * Customer record. The constructor creates an empty ErrorData, so Errors is never null on a new
 * instance, while every string property starts null.
 */
using selvoTra.Shared.Internal;

namespace selvoTra.Shared.DataObjects.OnCall
{
    public class Customer
    {
        public string CustomerID { get; set; }

        public string CustomerNumber { get; set; }

        public CustomerType Type { get; set; }

        public string Title { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string CompanyName { get; set; }

        public string VEACT_URL { get; set; }

        public ErrorData Errors { get; set; }

        public Customer()
        {
            Errors = new ErrorData();
        }

    }
}
