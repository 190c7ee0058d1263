/*
 * Plain data holder for the customer the registration form gathers: company details, communication
 * entries, two addresses and a contact person. The communication and address types derive from
 * their registration base types and add no members of their own.
 */
using selvoTra.Data.Shared;
using selvoTra.Data.Shared.Registration;

namespace selvoTra.OnTime.CustomerClasses
{
    /// <summary>
    /// The customer as the registration form collects it.
    /// </summary>
    public class Customer
    {
        public string CompanyName { get; set; }
        public string UStID { get; set; }
        /// <summary>
        /// RegistrationStatusPanel reads EMail.Address after a successful registration without a
        /// null check, so EMail must be set before StartRegistrationProcess is called.
        /// </summary>
        public CustomerCommunication EMail { get; set; }
        public CustomerCommunication Phone { get; set; }
        public CustomerAddress ShippingAddress { get; set; }
        public CustomerAddress BillingAddress { get; set; }
        public CustomerContact Contact { get; set; }
    }

    public class CustomerCommunication : RegistrationCommunication
    {
    }

    public class CustomerAddress : RegistrationAddress
    {
    }

    public class CustomerContact
    {
        public TitleEnum Title { get; set; }
        public string AcademicTitle { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
