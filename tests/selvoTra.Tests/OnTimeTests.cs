/*
 * Exercises the OnTime main form end to end. Every test starts with the settings file deleted and
 * Ui answering message boxes with Yes. Tests that expect dialogs during MainForm's construction
 * install a FormHandler that clicks or closes them; those tests put a no-op handler back
 * afterwards, so one test's handler cannot act on the next test's forms. Popups and panels are
 * driven through private handlers and fields found by reflection. Expected texts come from the
 * assembly's resource class, so assertions follow the resource strings rather than literal text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using selvoTra.OnTime;
using selvoTra.OnTime.Configuration;
using Xunit;

namespace selvoTra.Tests
{
    public class OnTimeTests
    {
        /// <summary>
        /// The settings file under common application data. The tests expect ConfigurationManager
        /// to write it here, and the first test asserts it exists once the demo choice is made.
        /// </summary>
        private static readonly string SettingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "selvoTra.OnTime", "OnTime.config");

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test.
        /// StandIns.Start does nothing after its first call, and AnswerMessageBoxes clears the
        /// texts recorded by earlier tests.
        /// </summary>
        public OnTimeTests()
        {
            StandIns.Start();
            Ui.AnswerMessageBoxes(DialogResult.Yes);
            File.Delete(SettingsFile);
        }

        /// <summary>
        /// Reads a static non-public property of the generated Resources class, hence
        /// GetValue(null). The cast means it only serves string resources.
        /// </summary>
        internal static string Resource(string name) =>
            (string)typeof(MainForm).Assembly.GetType("selvoTra.OnTime.Properties.Resources")
                .GetProperty(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>
        /// Invokes the private ShowMessagePopup and takes the last MessagePopup in OpenForms, the
        /// newest one. If no popup was opened, Last throws InvalidOperationException.
        /// </summary>
        internal static MessagePopup OpenPopup(MainForm form)
        {
            typeof(MainForm).GetMethod("ShowMessagePopup", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
            return Application.OpenForms.OfType<MessagePopup>().Last();
        }

        [Fact]
        public void WithoutSettingsTheChoiceOfTestingStartsInDemoMode()
        {
            // BeginInvoke queues the click on the dialog's own message loop instead of running it
            // inside the timer tick that found the dialog.
            Ui.FormHandler = f => { if (f is NoConfigDialog && f.Visible) f.BeginInvoke((Action)(() => Ui.Click(f, "TestingButton_Click"))); };
            try
            {
                using (var form = new MainForm())
                {
                    // The no-config dialog is answered while MainForm's constructor runs, so demo
                    // mode is already set when the constructor returns.
                    Assert.True(form.ConfigManager.RunDemoMode);
                    Assert.True(File.Exists(SettingsFile));
                    var popup = OpenPopup(form);
                    Assert.Equal(Resource("DEMO_SHORTTEXT"), Ui.Field<TextBox>(popup, "txMessage").Text);
                    // An empty recipient must produce the no-recipient message box, which Ui
                    // records rather than showing.
                    Ui.SetText(popup, "txReceipient", "");
                    Ui.Click(popup, "SendButton_Click");
                    Assert.Contains(Resource("MSG_ERROR_NORECEIPIENT"), Ui.MessageBoxTexts);
                    // With a number present, demo mode reports in the length label that the
                    // message was not sent, and the popup then closes by itself.
                    Ui.SetText(popup, "txReceipient", "01711234567");
                    Ui.Click(popup, "SendButton_Click");
                    Assert.Equal(Resource("DEMO_MESSAGENOTSEND"), Ui.Field<Label>(popup, "lbMessageLength").Text);
                    ClientTests.WaitFor(() => popup.IsDisposed);
                }
            }
            finally
            {
                Ui.FormHandler = f => { };
            }
        }

        [Fact]
        public void TheChoiceToRegisterOpensTheSettingsOnTheRegistrationTab()
        {
            // Records the mode of the first settings window only. The null check keeps later
            // ConfigurationForm ticks from overwriting it or closing the window twice.
            DialogModusEnum? opened = null;
            Ui.FormHandler = f =>
            {
                if (f is NoConfigDialog && f.Visible)
                    f.BeginInvoke((Action)(() => Ui.Click(f, "RegisterButton_Click")));
                if (f is ConfigurationForm settings && settings.Visible && opened == null)
                {
                    opened = settings.DialogModus;
                    settings.BeginInvoke((Action)settings.Close);
                }
            };
            try
            {
                // Both dialogs are handled during construction, so opened is already set when the
                // constructor returns.
                using (new MainForm())
                    Assert.Equal(DialogModusEnum.Registration, opened);
            }
            finally
            {
                Ui.FormHandler = f => { };
            }
        }

        [Fact]
        public void AnUnverifiedStartWarnsAndThenOpensTheSettingsOnce()
        {
            // The data service refuses these credentials (ServiceTests asserts INVALID for them),
            // so MainForm starts unverified.
            var settings = new ConfigurationManager();
            settings.Settings.CustomerID = "4711";
            settings.Settings.LicenseCode = "DEMO-LICENSE";
            settings.StoreSettings();
            var opened = new System.Collections.Generic.HashSet<Form>();
            // HashSet.Add returns false for a form already seen, so each settings window is closed
            // once and the set counts distinct windows.
            Ui.FormHandler = f => { if (f is ConfigurationForm && f.Visible && opened.Add(f)) f.BeginInvoke((Action)f.Close); };
            try
            {
                using (new MainForm())
                {
                    Assert.Single(opened);
                    // The same warning appears twice even though only one settings window opens.
                    Assert.Equal(2, Ui.MessageBoxTexts.Count(t => t == Resource("MSG_WARN_NOCONFIGURATION")));
                }
            }
            finally
            {
                Ui.FormHandler = f => { };
            }
        }

        [Fact]
        public void SendingResolvesSmartTagsChecksTheRecipientAndShowsTheServicesRefusal()
        {
            var settings = new ConfigurationManager();
            settings.Settings.CustomerID = "4711";
            settings.Settings.LicenseCode = "DEMO-LICENSE";
            // {ZEIT:30} and {DATUM} are tags the popup resolves. The second template's {MORGEN} is
            // expected to be rejected.
            settings.Settings.Messages.Items.Add(new MessageItem { ID = 1, DisplayName = "Termin", MessageText = "Bitte um {ZEIT:30} am {DATUM}" });
            settings.Settings.Messages.Items.Add(new MessageItem { ID = 2, DisplayName = "Kaputt", MessageText = "Bis {MORGEN}" });
            Assert.True(settings.StoreSettings());

            // The unverified start opens the settings; they are closed as they come.
            Ui.FormHandler = f => { if (f is ConfigurationForm && f.Visible) f.BeginInvoke((Action)f.Close); };
            using (var form = new MainForm())
            {
                Ui.FormHandler = f => { };
                // Stored credentials take the form out of demo mode, so sending goes to the
                // service.
                Assert.False(form.ConfigManager.RunDemoMode);
                // The clipboard text is padded. The popup is expected to take it as the recipient,
                // trimmed, and colour the box DarkOrange.
                Clipboard.SetText(" 0171 1234567 ");
                var popup = OpenPopup(form);
                var recipient = Ui.Field<TextBox>(popup, "txReceipient");
                Assert.Equal("0171 1234567", recipient.Text);
                Assert.Equal(System.Drawing.Color.DarkOrange, recipient.BackColor);

                Ui.SetText(popup, "cmbDefaultMessage", "Termin");
                // {ZEIT:30} becomes the current time plus 30 minutes as HH:mm, so at 14:50 it
                // reads "Bitte um 15:20", and {DATUM} becomes today's date as dd.MM.yyyy.
                string expected = $"Bitte um {DateTime.Now.AddMinutes(30):HH:mm} am {DateTime.Now:dd.MM.yyyy}";
                Assert.Equal(expected, Ui.Field<TextBox>(popup, "txMessage").Text);
                // TEXT_MESSAGELENGTH is formatted with the resolved text's length and 1.
                Assert.Equal(string.Format(Resource("TEXT_MESSAGELENGTH"), expected.Length, 1), Ui.Field<Label>(popup, "lbMessageLength").Text);

                Ui.SetText(popup, "cmbDefaultMessage", "Kaputt");
                // An unknown tag raises the error box and leaves the template text unresolved.
                Assert.Contains(Resource("MSG_ERROR_SMARTTAGSNOTCORRECT"), Ui.MessageBoxTexts);
                Assert.Equal("Bis {MORGEN}", Ui.Field<TextBox>(popup, "txMessage").Text);

                Ui.Click(popup, "SendButton_Click");
                // The data service refuses the licence, so sending ends in the failed status.
                Assert.Equal(Resource("STATUS_SEND_FAILED"), Ui.Field<Label>(popup, "lbMessageLength").Text);
                popup.Close();
            }
        }

        [Fact]
        public void TheConfigurationTabChecksTheLicenceAndStoresTemplatesAndSettings()
        {
            var settings = new ConfigurationManager();
            // Stores a demo configuration first so a settings file exists before MainForm is
            // built.
            settings.StoreDemoConfiguration();
            using (var form = new MainForm())
            using (var window = new ConfigurationForm { ParentMainForm = form })
            {
                window.Initialize(form.ConfigManager);
                window.DialogModus = DialogModusEnum.Configuration;
                var panel = Ui.Field<UserControl>(window, "panelConfiguration");
                Ui.SetText(panel, "txCustomerID", "4711");
                Ui.SetText(panel, "txLicenseCode", "DEMO-LICENSE");
                Ui.Click(panel, "CheckCredentialsButton_Click");
                // The service refuses these credentials, so the check reports them as not valid.
                Assert.Contains(Resource("MSG_INFO_CREDENTIALS_NOK"), Ui.MessageBoxTexts);

                // A template is added in three steps: Add opens a new entry, the two text fields
                // fill it, and Accept takes it into the list.
                Ui.Click(panel, "AddMessageButton_Click");
                Ui.SetText(panel, "txMessageDisplayName", "Abholung");
                Ui.SetText(panel, "txMessageText", "Ihr Fahrzeug ist ab {ZEIT:60} abholbereit.");
                Ui.Click(panel, "AcceptMessageButton_Click");
                Ui.SetText(panel, "txShortCut", "S");
                Ui.SetText(panel, "txPopupTimeout", "7");
                Ui.Click(panel, "SaveButton_Click");
            }
            // A fresh ConfigurationManager reads the file again, so these assertions check what
            // Save wrote to disk.
            var stored = new ConfigurationManager();
            Assert.Equal("4711", stored.Settings.CustomerID);
            Assert.Equal("DEMO-LICENSE", stored.Settings.LicenseCode);
            Assert.Equal("S", stored.Settings.HotKeyChar);
            Assert.Equal(7, stored.Settings.PopupTimeout);
            Assert.Contains(stored.Settings.Messages.Items, m => m.DisplayName == "Abholung");
        }
    }
}
