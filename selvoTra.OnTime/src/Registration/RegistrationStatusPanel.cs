using selvoTra.Data.Shared;
using selvoTra.Data.Shared.Orders;
using selvoTra.Data.Shared.Registration;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.CustomerClasses;
using selvoTra.OnTime.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace selvoTra.OnTime.Registration
{
	/// <summary>
	/// Controls to display status and do the steps in background
	/// </summary>
	public
	partial
	class RegistrationStatusPanel
		:
			UserControl,
			IPanelControl
	{

		/// <summary>
		/// Raised only by the two close buttons. SaveConfig tells the receiver whether to keep the
		/// access data.
		/// </summary>
		public event EventHandler< RegistrationFinishedEventArgs > RegistrationFinished;
		/// <summary>
		/// Raised only after both the account and the order succeeded.
		/// </summary>
		public event EventHandler RegistrationSucceeded;
        

        
		///
		public
		string
		PanelTitle
		=>
			Resources.PANELTITLE_REGISTRATIONSTATUS;


		/// <summary>
		/// This step has no input, so the wizard's validity check always passes here.
		/// </summary>
		public
		bool
		IsValid
		=>
			true;


        /// <summary>Internal data</summary>
        protected RegistrationResponseState RegisterResponse { get; set; } = null;


        public
		RegistrationStatusPanel()
		{
			this.InitializeComponent();
			this.linkSendWelcomeMail.Visible = false;
			this.pnlSummary.Visible = false;
		}




        /// <summary>Starts the registration and an order.</summary>
        /// <param name="customerData">customer data from form</param>
        /// <param name="orderData">selected order item from list</param>
        public
		bool
		StartRegistrationProcess( Customer customerData, OrderDetailItem orderData )
        {
			// --- start registration
			RegistrationManager registrationManager = new RegistrationManager( new DataServiceManager() );
			this.lbStatusCreateCustomer.ImageKey = "PROGRESS";
			// The close handlers read this field without a null check. Both close buttons become
			// visible only in ProcessOrder, which runs only after a successful creation, so the
			// field is set by then; a new run hides those of the last one.
			this.CloseButton.Visible = false;
			this.CloseSaveButton.Visible = false;
			this.RegisterResponse = registrationManager.ProcessRegistration( customerData );

			bool creationSuccess = false;

			// 100 & 101 = OK
			// 901 = Mail adress is already registered
			switch ( this.RegisterResponse?.RegistrationState )
			{
				// A null response matches no case, so it falls to default and is reported as a
				// generic failure.
				case RegisterCustomerReturnState.SuccesClientAndCustomerExist:
				case RegisterCustomerReturnState.SuccessNew:
					lbStatusCreateCustomer.ImageKey = "OK";
                    linkSendWelcomeMail.Visible = true;
                    // The resend link reads the address from Tag, and Tag is set only here, on
                    // success.
                    linkSendWelcomeMail.Tag = customerData.EMail.Address;
					creationSuccess = true;
					break;
				case RegisterCustomerReturnState.FailMailExist:
					lbStatusCreateCustomer.ImageKey = "FAILED";
					MessageBox.Show( Resources.MSG_ERROR_EMAILALREADYREGISTERED, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					break;
				default:
					lbStatusCreateCustomer.ImageKey = "FAILED";
					MessageBox.Show( Resources.MSG_ERROR_FAILUREWHILEREGISTRATION, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					break;
			}

			// ?? binds tighter than ?:, so a null response shows FAILED. This is set whatever the
			// creation outcome.
			this.lbConfirmationMail.ImageKey = RegisterResponse?.ConfirmMailSent ?? false ? "OK" : "FAILED";


			// The wizard ignores this result. On failure no close button appears, and only the
			// wizard's Previous button leads away.
			if ( !creationSuccess )
            {
				return false;

            }

			// --- process order
			this.ProcessOrder( this.RegisterResponse, orderData );
			// True means the account exists, not that the order succeeded.
			return true;
        }

		/// <summary>Orders the starterpackage.</summary>
		/// <param name="registrationResponse">The customer and license codes</param>
		/// <param name="starterPackageItem">The starter package item.</param>
		protected
		void
		ProcessOrder( RegistrationResponseState registrationResponse, OrderDetailItem starterPackageItem )
        {
            this.lbCreateOrder.ImageKey = "PROGRESS";

			// --- Reqeust an order with both data.
			DataServiceManager orderDataServiceManager =
				new DataServiceManager()
				{
					CustomerID = registrationResponse.CustomerID,
					LicenseCode = registrationResponse.LicenseCode,
				};

			CreateOrderRequest orderRequest =
				new CreateOrderRequest()
				{
					PID = orderDataServiceManager.PID,
					Additional = "AI",	// Additional information flag: A=Auftrag I=Registrierung			 
					OrderItems = new List< OrderDetailItem >() { starterPackageItem },
				};

			CreateOrderResponse response = orderDataServiceManager.CreateOrder( orderRequest );
			// Only ValidLicenseFound counts as success, and a null response is a failure.
			this.lbCreateOrder.ImageKey = ( response != null && response.ReturnState == MessageServiceStatusEnum.ValidLicenseFound )
				? "OK"
				: "FAILED";

			if ( response != null && response.ReturnState == MessageServiceStatusEnum.ValidLicenseFound )
            {
				this.pnlSummary.Visible = true;
				// Centres both buttons with a 12 px gap. At Width 650, Width / 2 = 325, so Save
				// starts at 325 - 173 - 6 = 146 and Close at 331.
				CloseSaveButton.Left = Width / 2 - CloseSaveButton.Width - 6;
				CloseButton.Left = Width / 2 + 6;
				this.CloseSaveButton.Visible = true;
				this.RegistrationSucceeded?.Invoke( this, EventArgs.Empty);
			}
			else
            {
				// Without an order only Close is offered, which reports SaveConfig = false.
				this.CloseSaveButton.Visible = false;
				CloseButton.Left = Width / 2 - CloseButton.Width / 2;

			}

			this.CloseButton.Visible = true;
		}

		
		/// <summary>Recenter the labels if width is changed</summary>
		private void RegistrationStatusPanel_Resize( object sender, EventArgs e )
        {
			// All three labels share one left edge taken from lbStatusCreateCustomer. They are all
			// 180 wide, so at Width 650 they start at 325 - 90 = 235.
			int labelsLeft = Width / 2 - this.lbStatusCreateCustomer.Width / 2;
			this.lbCreateOrder.Left = labelsLeft;
			this.lbStatusCreateCustomer.Left = labelsLeft;
			this.lbConfirmationMail.Left = labelsLeft;
			CloseButton.Left = Width / 2 - CloseButton.Width / 2;
            // Keeps the link 12 px right of the mail label, at 235 + 180 + 12 = 427 for Width 650.
            this.linkSendWelcomeMail.Left = this.lbConfirmationMail.Left + this.lbConfirmationMail.Width + 12;
        }

		/// <summary>Do not save the config data, but close the form</summary>
		private void CloseButton_Click( object sender, EventArgs e )
        {
            // close form
            RegistrationFinished?.Invoke(this, new RegistrationFinishedEventArgs() { CustomerID = RegisterResponse.CustomerID, LicenseCode = RegisterResponse.LicenseCode, SaveConfig = false });
		}


		/// <summary>Close form</summary>
		private void CloseSaveButton_Click( object sender, EventArgs e )
        {
			// close form
			RegistrationFinished?.Invoke(this, new RegistrationFinishedEventArgs() { CustomerID = RegisterResponse.CustomerID, LicenseCode = RegisterResponse.LicenseCode, SaveConfig = true });
		}


        private void linkSendWelcomeMail_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
        {
            if ( this.linkSendWelcomeMail.Tag == null )
            {
                return;
            }

            this.lbConfirmationMail.ImageKey = "PROGRESS";
            string email = this.linkSendWelcomeMail.Tag?.ToString();

            RegistrationManager registrationManager = new RegistrationManager( new DataServiceManager() );
            // On failure only the icon changes and no message is shown.
            if( registrationManager.RequestWelcomeMail( email ) )
            {
                MessageBox.Show( Resources.MSG_INFO_WELCOMEMAILSENT, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information );
                this.lbConfirmationMail.ImageKey = "OK";
            }
            else
            {
                this.lbConfirmationMail.ImageKey = "FAILED";
            }
            
        }


        
    }
}
