/*
 * Drives customer registration against the data service through a DataServiceManager supplied at
 * construction. ProcessRegistration turns a Customer into a RegisterCustomerRequest and turns the
 * service's reply, or its absence, into a RegistrationResponseState. RequestWelcomeMail reduces
 * the welcome-mail reply to a bool. RegistrationFinishedEventArgs carries a customer ID and
 * license code, with SaveConfig starting as false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using selvoTra.OnTime.Properties;
using selvoTra.Data.Shared;
using selvoTra.Data.Shared.Registration;
using selvoTra.OnTime.CustomerClasses;
using selvoTra.OnTime.Communication;
using System.Drawing.Imaging;


namespace selvoTra.OnTime.Registration
{
    public class RegistrationFinishedEventArgs : EventArgs
    {
        public string CustomerID { get; set; }
        public string LicenseCode { get; set; }
        public bool SaveConfig { get; set; }
        public RegistrationFinishedEventArgs()
        {
            SaveConfig = false;
        }
    }

    public class RegistrationManager
    {
        protected DataServiceManager ServerManager { get; set; }
        private Guid _registrationInitiatorId = Guid.Empty;

        public RegistrationManager(DataServiceManager serverManager)
        {
            ServerManager = serverManager;
        }

        /// <summary>
        /// Addresses are listed shipping then billing, and communications e-mail then phone.
        /// Contact is copied field by field into a new RegistrationPerson, so customerData.Contact
        /// must not be null.
        /// </summary>
        public RegistrationResponseState ProcessRegistration(Customer customerData)
        {
            RegisterCustomerRequest request = new RegisterCustomerRequest()
            {
                Initiator = _registrationInitiatorId.ToString(),
                CompanyName = customerData.CompanyName,
                UStID = customerData.UStID,
                Addresses = new List<RegistrationAddress>() { customerData.ShippingAddress, customerData.BillingAddress },
                Communications = new List<RegistrationCommunication>() { customerData.EMail, customerData.Phone },
                Contact = new RegistrationPerson()
                {
                    Title = customerData.Contact.Title,
                    AcademicTitle = customerData.Contact.AcademicTitle,
                    FirstName = customerData.Contact.FirstName,
                    LastName = customerData.Contact.LastName
                }
            };
            var result = ServerManager.RegisterCustomer(request);
            // A null from RegisterCustomer covers both caught exceptions and unexpected reply
            // types. Only RegistrationState is set then, so CustomerID and LicenseCode keep their
            // defaults.
            if (result == null)
            {
                return new RegistrationResponseState()
                {
                    RegistrationState = RegisterCustomerReturnState.RequestFailed,
                };

            }

            return new RegistrationResponseState()
            {
                RegistrationState = result.ReturnState,
                ConfirmMailSent = result.ConfirmMailResult,
                CustomerID = result.CustomerID,
                LicenseCode = result.LicenseCode,
            };
        }

        /// <summary>
        /// Returns the service's Send flag, or false when no reply was obtained, so false can mean
        /// either a refused or a failed request.
        /// </summary>
        public bool RequestWelcomeMail(string email)
        {
            var result = ServerManager.RequestWelcomeMail(new RegistrationWelcomeMailRequest()
            {
                EMail = email,
            });
            if (result != null)
            {
                return result.Send;
            }
            return false;
        }

    }
}
