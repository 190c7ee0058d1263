/*
 * Edits the general communication settings of a client configuration through four text boxes and
 * two check boxes. Initialize takes the General section of the passed configuration and fills the
 * fields from it. StoreConfig writes the field values back into that same object, so Initialize
 * must run before it. CheckValues runs the Validator checks, and IsValid reruns them each time it
 * is read.
 */
using System.Windows.Forms;
using selvoTra.Shared;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration.Interfaces;

namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    public partial class CommunicationGeneralConfigurationControl : UserControl, IConfigurationControl
    {

        public ICommunicationGeneralConfiguration GeneralConfiguration { get; private set; }

        public CommunicationGeneralConfigurationControl()
        {
            InitializeComponent();
        }

        #region IConfigurationControl Members

        public bool HasModifications
        {
            // Always false, so a caller that decides by HasModifications never sees edits made in
            // this control.
            get { return false; }
        }

        public bool IsValid
        {
            get { return CheckValues(); }
        }

        public bool CheckValues()
        {
            // The single & does not short-circuit, so all four validators run even when an earlier
            // one fails; country code and internal number length must be numeric and not empty,
            // the other two only numeric.
            return Validator.ValidateNumericNotEmpty(txPhoneCountryCode)
                   & Validator.ValidateNumeric(txPhoneAreaCode)
                   & Validator.ValidateNumeric(txPublicLinePrefix)
                   & Validator.ValidateNumericNotEmpty(txLengthInternalNumbers);
        }

        public void Initialize(IClientConfiguration configuration)
        {
            // Keeps a reference to the General section, which StoreConfig later writes into; a
            // null configuration or Communication throws here.
            GeneralConfiguration = configuration.Communication.General;
            LoadFieldData();
        }

        public bool StoreConfig()
        {
            // Only this value is converted to a number, with 4 passed to GuiHelper.ToInt; the
            // three code texts are stored as typed, empty strings included.
            GeneralConfiguration.LengthInternalNumbers = GuiHelper.ToInt(txLengthInternalNumbers.Text, 4);
            GeneralConfiguration.PhoneCountryCode = txPhoneCountryCode.Text;
            GeneralConfiguration.PhoneAreaCode = txPhoneAreaCode.Text;
            GeneralConfiguration.PublicLinePrefix = txPublicLinePrefix.Text;
            GeneralConfiguration.IgnoreOutgoingCalls = chkIgnoreOutgoingCalls.Checked;
            GeneralConfiguration.IgnoreInternalCalls = chkIgnoreInternalCalls.Checked;

            // The defaults are added only when the rule list is empty, so an existing list, even
            // one with a single entry, is kept as is.
            if (GeneralConfiguration.HarmonizeRules.Count == 0)
            {
                // Standardeinträge schreiben
                GeneralConfiguration.HarmonizeRules.Add(new PhoneHarmonizeRule
                {
                    Priority = 1, Code = "**", Command = "ignore"
                });
                GeneralConfiguration.HarmonizeRules.Add(new PhoneHarmonizeRule
                {
                    Priority = 2, Code = "00", Command = "+"});
                GeneralConfiguration.HarmonizeRules.Add(new PhoneHarmonizeRule
                {
                    Priority = 3, Code = "0", Command = "+{Param.PhoneCountryCode}"});
            }

            return true;
        }

        #endregion

        #region Eigenschaften & Methoden

        /// <summary>
        /// Konfigurationsdaten initialisieren
        /// </summary>
        protected void LoadFieldData()
        {
            // With no General section, ?. makes each expression null, so the fields fall back to
            // empty text, country code "49" and both boxes checked, the same values the designer
            // sets.
            txLengthInternalNumbers.Text = GeneralConfiguration?.LengthInternalNumbers.ToString() ?? string.Empty;
            txPhoneCountryCode.Text = GeneralConfiguration?.PhoneCountryCode ?? "49";
            txPhoneAreaCode.Text = GeneralConfiguration?.PhoneAreaCode ?? string.Empty;
            txPublicLinePrefix.Text = GeneralConfiguration?.PublicLinePrefix ?? string.Empty;
            chkIgnoreInternalCalls.Checked = GeneralConfiguration?.IgnoreInternalCalls ?? true;
            chkIgnoreOutgoingCalls.Checked = GeneralConfiguration?.IgnoreOutgoingCalls ?? true;
        }

        #endregion

    }
}
