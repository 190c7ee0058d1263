/*
 * Carries a registration result: its state, whether a confirmation mail went out, and the customer
 * ID and license code.
 */
using selvoTra.OnTime.Registration;
using selvoTra.Data.Shared.Registration;

namespace selvoTra.OnTime.Registration
{
    public class RegistrationResponseState
    {
        public RegisterCustomerReturnState RegistrationState { get; set; }

        public bool ConfirmMailSent { get; set; }
        public string CustomerID { get; set; }

        public string LicenseCode { get; set; }

        /// <summary>
        /// Defaults to SystemError, so an unfilled response reads as a failure.
        /// </summary>
        public RegistrationResponseState()
        {
            RegistrationState = RegisterCustomerReturnState.SystemError;
            ConfirmMailSent = false;
        }
    }
}
