using selvoTra.Data.Shared;
using selvoTra.Data.Shared.Orders;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace selvoTra.OnTime.Registration
{
	/// <summary>
	/// Progress by updating the panel's status label (WAITING, PROGRESS, OK, FAILED) and clicking on the next button
	/// </summary>
	public
	partial
	class RegistrationWizzard : UserControl
	{
		/*
		 * Registration flow:
		 *   (1) Welcome message
		 *   (2) Registration data
		 *   (3) Order starter package
		 *   (4) Processing result
		 *       
		 */





		/// <summary>THe parent configuration form</summary>
		public
		ConfigurationForm
		ParentConfigurationForm { get; set; }

		/// <summary>Index in wizzard steps</summary>
		protected
		PanelStepEnum
		CurrentStep { get; set; }

		/// <summary>Registration steps with panel control</summary>
		protected
		Dictionary< PanelStepEnum, IPanelControl >
		Steps { get; set; }


		/// <summary>Selected item to pust via server in request form</summary>
		protected
		OrderDetailItem
		OrderItemStarterPackage { get; set; }

        /// <summary>
        /// Raised only from Previous on the Welcome step after the user confirms with Yes. No is
        /// the default button.
        /// </summary>
        public event EventHandler RegistrationCancelled;
        public event EventHandler< RegistrationFinishedEventArgs > RegistrationFinished;





        public
			RegistrationWizzard()
		{
			InitializeComponent();

			// Events
			this.panelOrderStarterpack.ProcessRegistrationClicked += this.panelOrderStarterpack_OnProcessRegistrationClicked;
			this.panelRegistrationStatus.RegistrationFinished += this.PanelRegistrationStatus_OnRegistrationFinished;
			this.panelRegistrationStatus.RegistrationSucceeded += this.PanelRegistrationStatus_OnRegistrationSucceeded;


			// Registrationstatus has no entry, so Steps[ CurrentStep ] would throw
			// KeyNotFoundException on that step.
			Steps = new Dictionary< PanelStepEnum, IPanelControl >()
			{
				{ PanelStepEnum.Welcome, panelWelcome },
				{ PanelStepEnum.Registrationdata, panelRegistrationData },
				{ PanelStepEnum.Order, panelOrderStarterpack },
			};

			CurrentStep = PanelStepEnum.Welcome;
			this.ShowPanel();

			// prepare order package data
			this.panelOrderStarterpack.LoadProductsFromServer();
        }


		/// <summary>
		/// Check if form is valid. GO To next wizzard step
		/// </summary>
		private void NextButton_Click( object sender, EventArgs e )
        {
			if ( !Steps[ CurrentStep ].IsValid )
            {
	            MessageBox.Show( Resources.MSG_WARN_REQUIREDFIELDS, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
            }

			// NextButton is disabled on Order and Registrationstatus, so this only moves on from
			// Welcome or Registrationdata.
			CurrentStep = CurrentStep + 1;
			ShowPanel();
		}


		/// <summary>Go to prev wizzard step or cancel</summary>
		private void PreviousButton_Click( object sender, EventArgs e )
        {
            // Welcome is the first step, so Previous there means cancel instead of going back.
            if( CurrentStep == PanelStepEnum.Welcome )
            {
                if( MessageBox.Show( Resources.MSG_QUESTION_CANCELREGISTRATION, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
                {
                    RegistrationCancelled?.Invoke(this, EventArgs.Empty);
                }
            }
            else
            {
                // From Registrationstatus this returns to Order, and processing again there
                // re-runs both registration and order. Previous stays available until
                // RegistrationSucceeded hides it.
                CurrentStep = CurrentStep - 1;
                ShowPanel();
            }
			
		}

		///
		protected
		void
		ShowPanel()
        {
			ShowPanel( this.CurrentStep );
        }

		/// <summary>
		/// Shows the current panel
		/// </summary>
		protected
		void
		ShowPanel( PanelStepEnum panelIndex )
        {
			// Panel visible flags
			this.panelWelcome.Visible = panelIndex == PanelStepEnum.Welcome;
			this.panelRegistrationData.Visible = panelIndex == PanelStepEnum.Registrationdata;
			this.panelOrderStarterpack.Visible = panelIndex == PanelStepEnum.Order;
			this.panelRegistrationStatus.Visible = panelIndex == PanelStepEnum.Registrationstatus;

			// Back & Next buttons
			PreviousButton.Enabled = panelIndex >= PanelStepEnum.Welcome;
			// Next is off on the status step, which has no Steps entry. Previous is always on,
			// since every step is at least Welcome.
			NextButton.Enabled = panelIndex < PanelStepEnum.Registrationstatus;

			// Panel-Specific logic and controls
			switch ( panelIndex )
			{
				default:
					break;

				// Welcome
				case PanelStepEnum.Welcome:
					this.lbHeader.Text = this.panelWelcome.PanelTitle;
					break;

				// Register Form
				case PanelStepEnum.Registrationdata:
					this.lbHeader.Text = this.panelRegistrationData.PanelTitle;
					break;

				// Select Order item
				case PanelStepEnum.Order:
					this.lbHeader.Text = this.panelOrderStarterpack.PanelTitle;
					// The Order step advances through OrderPanel's ProcessRegistrationClicked
					// event, not through Next.
					this.NextButton.Enabled = false;
					break;

				// Process Data
				case PanelStepEnum.Registrationstatus:
					this.lbHeader.Text = this.panelRegistrationStatus.PanelTitle;
					// Runs registration and order synchronously every time this step is shown. The
					// returned bool is discarded.
					this.panelRegistrationStatus.StartRegistrationProcess( this.panelRegistrationData.CustomerData, this.OrderItemStarterPackage );
					break;
			}
		}



		private void panelOrderStarterpack_OnProcessRegistrationClicked( object sender, OrderDetailItem orderItem )
        {
			// remember order to process after succesful registration
			this.OrderItemStarterPackage = orderItem;

			// enter next step (=registration process and then order process )
			CurrentStep = CurrentStep + 1;
			// OrderItemStarterPackage must be set before this call, since showing the status step
			// passes it on.
			this.ShowPanel();
        }




        /// <summary>Registration finished & all data sent to service and client config is updated. get it back show message box.</summary>
        /// <param name="sender"></param>
        /// <param name="response"></param>
        private void PanelRegistrationStatus_OnRegistrationFinished( object sender, RegistrationFinishedEventArgs response )
		{
			// Forwarded unchanged, with the wizard as sender.
			this.RegistrationFinished?.Invoke( this, response );
		}

		private void PanelRegistrationStatus_OnRegistrationSucceeded( object sender, EventArgs e )
        {
			// After a successful order only the status panel's close buttons remain, so the
			// account cannot be created twice from here.
			this.NextButton.Visible = false;
			this.PreviousButton.Visible = false;
		}

		#region [ Designer ]

		
		
		protected
		enum
		PanelStepEnum
		{
			/// <summary>
			/// Values must stay consecutive. Next and Previous step by adding or subtracting 1, and
			/// ShowPanel compares them with &gt;= and &lt;.
			/// </summary>
			Welcome = 1,
			Registrationdata = 2,
			Order = 3,
			Registrationstatus = 4,
		}

        #endregion
    }
}
