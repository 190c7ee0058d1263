/*
 * Moves a client configuration between its section objects and the form controls. Initialize
 * stores the configuration, puts a new default object in place of any missing section, and then
 * calls UpdateGUI to fill the controls. StoreConfig writes the control values back into the
 * section objects held by the public properties. CheckValues validates the input and
 * HasModifications compares some fields with the stored configuration. Initialize must run before
 * StoreConfig or UpdateGUI, because both read those properties without null checks. The two check
 * buttons send the entered credentials to adapters and show the result in a message box.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;		// List<>

using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.Adapter;
using selvoTra.Shared.Adapter.OnCallProxy;
using selvoTra.Shared.Adapter.Veact;
using selvoTra.OnCall.Client.Configurator.Properties;

namespace selvoTra.OnCall.Client.Configurator.UserControls
{
	public partial class ClientConfigurationControl : UserControl, IConfigurationControl
	{
        /// <summary>
        /// Holds the configuration passed to Initialize. HasModifications puts an empty
        /// ClientConfiguration here if none has been set yet.
        /// </summary>
        IClientConfiguration _clientConfiguration { get; set; }
        public SecuredOnCallConfigurationData OnCallConfiguration { get; set; }
        public SecuredVeactConfigurationData VeactConfiguration { get; set; }
        public LocalServerConfiguration LocalServerConfiguration { get; set; }
        public LoggingConfiguration LoggingConfiguration { get; set; }
        public UsersConfiguration UsersConfiguration { get; set; }
        public CallInfoConfiguration PopupConfiguration { get; set; }

        /// <summary>
        /// Uses the non-short-circuit &amp; operator, so every comparison runs. When LocalServer is
        /// null, the ?. operator yields null and the string Equals calls return false, so the
        /// control reports a modification. A stored ServerPort of 8080 is compared as the text
        /// "8080". Only the local server fields, the log directory and level, and the server TAPI
        /// flag are compared. Credential and error-report fields are not compared.
        /// </summary>
        public bool HasModifications
        {
            get
            {
                if (_clientConfiguration == null)
                {
                    _clientConfiguration = new ClientConfiguration();
                }
                return !(txServerIPAddress.Text.Equals(_clientConfiguration.LocalServer?.ServerIPAddress) &
                        txServerPort.Text.Equals(_clientConfiguration.LocalServer?.ServerPort.ToString()) &
                        txClientIPAddress.Text.Equals(_clientConfiguration.LocalServer?.ClientIPAddress) &
                        txServerID.Text.Equals(_clientConfiguration.LocalServer?.ServerID) &
                        txLogDirectory.Text.Equals(_clientConfiguration.Logging.Directory) &
                        optServerTapi.Checked.Equals(_clientConfiguration.LocalServer?.Enabled) &
                        GetLogLevelFromGUI(cbLogLevel.Text).Equals(_clientConfiguration.Logging.Level));
            }
        }

        /// <summary>
        /// Always reports true. The real field checks are done by CheckValues.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return true;
            }
        }

		/// <summary>
		/// The log level text is set here so the combo box shows a value even before Initialize is
		/// called. Only the server labels and the TAPI checkbox get tooltips.
		/// </summary>
		public ClientConfigurationControl()
		{
			// Erforderlich für die Windows.Forms-Klassenkompositions-Designerunterstützung
			InitializeComponent();

            //Initialisieren der ComboBox
            cbLogLevel.Text = Resources.SELECT_LOGLEVEL_INFO;

            //Zuweisen der Tooltips
            tooltip.SetToolTip(lbServerIPAddress,Resources.TOOLTIP_SERVERIP);
            tooltip.SetToolTip(lbServerPort,Resources.TOOLTIP_SERVERPORT);
            tooltip.SetToolTip(lbClientIPAddress,Resources.TOOLTIP_CLIENTIP);
            tooltip.SetToolTip(lbServerID,Resources.TOOLTIP_SERVERID);
            tooltip.SetToolTip(optServerTapi,Resources.TOOLTIP_SERVERTAPI);
        }

        /// <summary>
        /// Each check is combined with &amp;=, so all of them run and any single failure makes the
        /// result false.
        /// </summary>
        public bool CheckValues()
        {
            Boolean ret = true;

            // The port must pass Validator.ValidateNumeric whether or not server TAPI is enabled.
            ret &= Validator.ValidateNumeric(txServerPort);

            // The server IP, client IP and server ID are required only while optServerTapi is
            // checked. For example, with TAPI unchecked an empty server IP still passes, because
            // !Checked is true.
            ret &= !String.IsNullOrEmpty(txServerIPAddress.Text) || !optServerTapi.Checked;
            ret &= !String.IsNullOrEmpty(txClientIPAddress.Text) || !optServerTapi.Checked;
            ret &= !String.IsNullOrEmpty(txServerID.Text) || !optServerTapi.Checked;
            // The log directory is always required.
            ret &= !String.IsNullOrEmpty(txLogDirectory.Text);

            // Addresses are validated only when user reporting is allowed, because the e-mail box
            // is disabled otherwise. The list is split on ';'.
            if (chkReportErrorAllowUserReporting.Checked)
            {
                ret &= CheckEMailAdresses(txReportErrorSupportResponseEMail.Text, ';');
            }

            return ret;
        }

        public void Initialize(IClientConfiguration configuration)
        {
            _clientConfiguration = configuration;

            // A null configuration or a null section is replaced by a new object. Such a new
            // object is held only by this control and is not attached to the configuration.
            OnCallConfiguration = (configuration?.OnCallData) ?? new SecuredOnCallConfigurationData();

            VeactConfiguration = (configuration?.VeactData) ?? new SecuredVeactConfigurationData();

            LocalServerConfiguration = (configuration?.LocalServer) ?? new LocalServerConfiguration();

            LoggingConfiguration = (configuration?.Logging) ?? new LoggingConfiguration();

            // The collection initializer calls Add on the UserList that UsersConfiguration creates
            // itself, so that list must already exist after construction. The default has one
            // DEFAULTUSER entry with all channels allowed.
            UsersConfiguration = (configuration?.Users) ?? new UsersConfiguration()
            {
                General = new UsersGeneralConfiguration() { IgnoreUnknownUser = false },
                UserList = {
                    new UserConfiguration()
                    {
                        AccountName = "DEFAULTUSER",
                        Blocked = false,
                        AllChannels = true,
                        Channels = new List<int>()
                    }
                }
            };

            PopupConfiguration = (configuration?.CallInfoPopup) ?? new CallInfoConfiguration();

            // Runs last so the controls show the sections that were just resolved.
            UpdateGUI();
        }

        /// <summary>
        /// Overwrites every mapped field from the controls and always returns true. Validation is
        /// left to CheckValues.
        /// </summary>
        public bool StoreConfig()
        {
            LocalServerConfiguration.Enabled = optServerTapi.Checked;

            LocalServerConfiguration.ServerIPAddress = txServerIPAddress.Text;
            // A port that cannot be parsed, such as "80a" or an empty box, is stored as 0.
            LocalServerConfiguration.ServerPort = int.TryParse(txServerPort.Text, out int port) ? port : 0;
            LocalServerConfiguration.ServerID = txServerID.Text;
            LocalServerConfiguration.ClientIPAddress = txClientIPAddress.Text;

            LoggingConfiguration.Directory = txLogDirectory.Text;
            LoggingConfiguration.Level = GetLogLevelFromGUI(cbLogLevel.Text);
            LoggingConfiguration.ReportErrors.DisableAutomaticReport = chkReportErrorAutomaticDisabled.Checked;
            LoggingConfiguration.ReportErrors.DisableReportByUser = !chkReportErrorAllowUserReporting.Checked;
            LoggingConfiguration.ReportErrors.SupportResponseEmail = txReportErrorSupportResponseEMail.Text;

            OnCallConfiguration.CustomerID = txOnCallCustomerID.Text;
            OnCallConfiguration.LicenseCode = txOnCallLicenseCode.Text;
            // LicenseCode1 is cleared so the entered code lives only in LicenseCode. UpdateGUI
            // uses LicenseCode1 only when LicenseCode is empty.
            OnCallConfiguration.LicenseCode1 = string.Empty;

            VeactConfiguration.OrganizationID = txVeactOrganizationID.Text;
            VeactConfiguration.ClientID = txVeactClientID.Text;
            VeactConfiguration.ClientSecret = txVeactClientSecret.Text;

            return true;
        }

        /// <summary>
        /// Does nothing. Controls are written to the configuration only by StoreConfig, so there is
        /// no edit to undo.
        /// </summary>
        public void CancelEditing()
        {
        }

        /// <summary>
        /// Checked is set before the address text. Setting Checked raises CheckedChanged only when
        /// the value changes, and that handler writes "AUTO" or clears the box.
        /// </summary>
        protected void UpdateGUI()
        {
            // An empty address or any casing of "auto" turns on the automatic option.
            if (String.IsNullOrEmpty(LocalServerConfiguration.ServerIPAddress) || LocalServerConfiguration.ServerIPAddress.ToUpper().Equals("AUTO")) // nicht in den RessourceDateien
            {
                optAutoServerIPAddress.Checked = true;
            }
            else
            {
                optAutoServerIPAddress.Checked = false;
                txServerIPAddress.Text = LocalServerConfiguration.ServerIPAddress;
            }
            if (String.IsNullOrEmpty(LocalServerConfiguration.ClientIPAddress) || LocalServerConfiguration.ClientIPAddress.ToUpper().Equals("AUTO")) // nicht in den RessourceDateien
            {
                optAutoClientIPAddress.Checked = true;
            }
            else
            {
                optAutoClientIPAddress.Checked = false;
                txClientIPAddress.Text = LocalServerConfiguration.ClientIPAddress;
            }

            // A port of 0 is shown as "0".
            txServerPort.Text = LocalServerConfiguration.ServerPort.ToString();

            txServerID.Text = LocalServerConfiguration.ServerID;

            txLogDirectory.Text = LoggingConfiguration.Directory;
            // Any other value, including null, is shown as the INFO level.
            switch (LoggingConfiguration.Level)
            {
                case "ERROR":
                    cbLogLevel.Text = Resources.SELECT_LOGLEVEL_ERROR;
                    break;
                case "DEBUG":
                    cbLogLevel.Text = Resources.SELECT_LOGLEVEL_DEBUG;
                    break;
                default:    //INFO
                    cbLogLevel.Text = Resources.SELECT_LOGLEVEL_INFO;
                    break;
            }

            chkReportErrorAllowUserReporting.Checked = !LoggingConfiguration.ReportErrors.DisableReportByUser;
            chkReportErrorAutomaticDisabled.Checked = LoggingConfiguration.ReportErrors.DisableAutomaticReport;
            txReportErrorSupportResponseEMail.Text = LoggingConfiguration.ReportErrors.SupportResponseEmail;
            // Called directly because setting Checked raises the event only on a change. Without
            // this call the e-mail controls could stay enabled or disabled from an earlier state.
            chkReportErrorAllowUserReporting_CheckedChanged(this, EventArgs.Empty);

            optServerTapi.Checked = LocalServerConfiguration.Enabled;

            txOnCallCustomerID.Text = OnCallConfiguration.CustomerID;
            // If LicenseCode is empty, the box shows LicenseCode1 instead.
            txOnCallLicenseCode.Text = !String.IsNullOrEmpty(OnCallConfiguration.LicenseCode) ? OnCallConfiguration.LicenseCode : OnCallConfiguration.LicenseCode1;

            txVeactClientID.Text = VeactConfiguration.ClientID;
            txVeactClientSecret.Text = VeactConfiguration.ClientSecret;
            txVeactOrganizationID.Text = VeactConfiguration.OrganizationID;
        }

        /// <summary>
        /// Turns the combo box text back into the stored level name. Any text that does not match
        /// the DEBUG or ERROR resource strings becomes "INFO".
        /// </summary>
        protected string GetLogLevelFromGUI(string guiString)
        {
            if (guiString.Equals(Resources.SELECT_LOGLEVEL_DEBUG))
            {
                return "DEBUG";
            }
            else if (guiString.Equals(Resources.SELECT_LOGLEVEL_ERROR))
            {
                return "ERROR";
            }
            else
            {
                return "INFO";
            }
        }

        /// <summary>
        /// Checking the box writes the literal "AUTO" and makes the box read-only. Unchecking
        /// clears the box so a real address can be typed in.
        /// </summary>
        private void optAutoClientIPAddress_CheckedChanged(object sender, EventArgs e)
		{
			if(optAutoClientIPAddress.Checked)
			{
				txClientIPAddress.Text = "AUTO";
				txClientIPAddress.ReadOnly = true;
			}
			else
			{
				txClientIPAddress.Text = String.Empty;
				txClientIPAddress.ReadOnly = false;
			}
		}

		private void optAutoServerIPAddress_CheckedChanged(object sender, EventArgs e)
		{
			if(optAutoServerIPAddress.Checked)
			{
				txServerIPAddress.Text = "AUTO";
				txServerIPAddress.ReadOnly = true;
			}
			else
			{
				txServerIPAddress.Text = String.Empty;
				txServerIPAddress.ReadOnly = false;
			}
		}

		/// <summary>
		/// Opens the folder dialog at the current log directory text. Any exception is shown as an
		/// information message instead of being thrown further.
		/// </summary>
		private void btnLogDirectory_Click(object sender, EventArgs e)
		{
            try
            {
                folderBrowser.SelectedPath = txLogDirectory.Text;
				if (folderBrowser.ShowDialog(this) == DialogResult.OK)
				{
					txLogDirectory.Text = folderBrowser.SelectedPath;
				}
			}
			catch (Exception) 
			{
				MessageBox.Show(Resources.MSG_OPENLOGDIRECTORY_FAILED, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void optServerTapi_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unusual characters only cause a warning. Verification still runs afterwards. The &amp;
        /// operator checks both fields.
        /// </summary>
        private void CheckOnCallAccount_Click(object sender, EventArgs e)
        {
            if (!(CheckAllowedCredentialChars(txOnCallCustomerID.Text) & CheckAllowedCredentialChars(txOnCallLicenseCode.Text)))
            {
                MessageBox.Show(Resources.ONCALLCHECK_UNUSUALCHARS, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The result is shown as one of four messages: verified, blocked, invalid, or any
            // other status as a failure.
            VerifyResultStatus verifyResult = new OnCallProxyAdapter().VerifyAccount(txOnCallCustomerID.Text, txOnCallLicenseCode.Text);

            if (verifyResult == VerifyResultStatus.VERIFIED)
            {
                MessageBox.Show(Resources.LICENSECHECK_VERIFIED, Resources.MSG_LICENSECHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (verifyResult == VerifyResultStatus.BLOCKED)
            {
                MessageBox.Show(Resources.LICENSECHECK_BLOCKED, Resources.MSG_LICENSECHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (verifyResult == VerifyResultStatus.INVALID)
            {
                MessageBox.Show(Resources.LICENSECHECK_INVALID, Resources.MSG_LICENSECHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(Resources.LICENSECHECK_FAILURE, Resources.MSG_LICENSECHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Works like the OnCall check. The adapter receives all three Veact fields, and
        /// CheckAccountResult decides between the success and failure messages.
        /// </summary>
        private void CheckVeactAccount_Click(object sender, EventArgs e)
        {
            if (!(CheckAllowedCredentialChars(txVeactClientID.Text) & CheckAllowedCredentialChars(txVeactClientSecret.Text)))
            {
                MessageBox.Show(Resources.VEACTCHECK_UNUSUALCHARS, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            VeactAdapter veactAdapter = new VeactAdapter();

            veactAdapter.VeactClientID = txVeactClientID.Text;
            veactAdapter.VeactClientSecret = txVeactClientSecret.Text;
            veactAdapter.VeactOrganizationID = txVeactOrganizationID.Text;

            VeactVerifyAccountResult veactResponse = veactAdapter.VerifyAccountData(); //jetzt wird gecheckt

            if (veactResponse.CheckAccountResult)
            { //success
                MessageBox.Show(Resources.VEACTCHECK_SUCCESS, Resources.MSG_VEACTCHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            { //fail
                MessageBox.Show(Resources.VEACTCHECK_FAILURE, Resources.MSG_VEACTCHECK_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Copies the text after the first dot into the organization ID. For example, "abc.org42"
        /// gives "org42", and a trailing dot gives an empty string. A client ID without a dot
        /// leaves the organization ID unchanged.
        /// </summary>
        private void txVeactClientID_TextChanged(object sender, EventArgs e)
        {
            if (txVeactClientID.Text.Contains("."))
                txVeactOrganizationID.Text = txVeactClientID.Text.Substring(((txVeactClientID.Text.IndexOf('.'))+1));
        }

        /// <summary>
        /// Matches only letters, digits and the characters in the class. The * lets an empty string
        /// pass. For example, "ab_1.x" passes and "a b" fails.
        /// </summary>
        protected Boolean CheckAllowedCredentialChars(string value)
        {
            return Regex.Match(value, "^[a-zA-Z0-9-_.]*$").Success;
        }

        protected Boolean CheckEMailAdresses(string value, char separator)
        {
            foreach (string address in value.Split(separator))
            {
                if (!IsValidEmail(address.Trim()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// First converts the domain to its ASCII form with IdnMapping, then checks the overall
        /// shape of the address. A timeout or a domain that cannot be converted returns false.
        /// </summary>
        protected Boolean IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            try
            {
                // Normalize the domain
                email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));

                // Examines the domain part of the email and normalizes it.
                string DomainMapper(Match match)
                {
                    // Use IdnMapping class to convert Unicode domain names.
                    var idn = new System.Globalization.IdnMapping();

                    // Pull out and process domain name (throws ArgumentException on invalid)
                    string domainName = idn.GetAscii(match.Groups[2].Value);

                    return match.Groups[1].Value + domainName;
                }
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }

            try
            {
                return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Enables or disables the e-mail label and box together. UpdateGUI also calls this handler
        /// directly.
        /// </summary>
        private void chkReportErrorAllowUserReporting_CheckedChanged(object sender, EventArgs e)
        {
            lbReportErrorSupportResponseEMail.Enabled = chkReportErrorAllowUserReporting.Checked;
            txReportErrorSupportResponseEMail.Enabled = chkReportErrorAllowUserReporting.Checked;
        }
    }
}
