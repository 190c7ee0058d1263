/*
 * UI tests of the configurator forms. Most tests delete Client.Configuration.json beside the
 * shared assembly, open ConfiguratorForm, set fields and click private handlers through the Ui
 * helpers, then compare Ui.MessageBoxTexts with the configurator's resource strings and check the
 * stored file. The constructor sets Yes as the message box answer, and some tests switch it to No
 * before closing. One test also starts the TAPI line service and sipp as a SIP registrar to import
 * and check channels.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.OnCall.Client.Configurator;
using selvoTra.OnCall.Client.Configurator.Properties;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Configuration;
using Xunit;

namespace selvoTra.Tests
{
    public class ConfiguratorTests
    {
        /// <summary>
        /// This is the same path WriteClientConfiguration writes to.
        /// </summary>
        private static readonly string ConfigurationFile = Path.Combine(Path.GetDirectoryName(typeof(ConfigurationManager).Assembly.Location), "Client.Configuration.json");

        public ConfiguratorTests()
        {
            StandIns.Start();
            Ui.AnswerMessageBoxes(DialogResult.Yes);
        }

        private static string Resource(string name) => Properties_Resources(name);

        /// <summary>
        /// Reads a non-public static property of the configurator's Resources class by reflection,
        /// so assertions use the same text the form shows.
        /// </summary>
        private static string Properties_Resources(string name) =>
            (string)typeof(ConfiguratorForm).Assembly.GetType("selvoTra.OnCall.Client.Configurator.Properties.Resources")
                .GetProperty(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        private static void WaitForMessage(string text) => ClientTests.WaitFor(() => { lock (Ui.MessageBoxTexts) return Ui.MessageBoxTexts.Contains(text); });

        [Fact]
        public void SavesWhatTheClientReadsAndReloadDropsUnsavedEdits()
        {
            // With no file, the form starts from an empty customer ID.
            File.Delete(ConfigurationFile);
            using (var form = new ConfiguratorForm())
            {
                var general = Ui.Field<UserControl>(form, "ucClientConfig");
                Assert.Equal("", Ui.Field<TextBox>(general, "txOnCallCustomerID").Text);
                Ui.SetText(general, "txOnCallCustomerID", "4711");
                Ui.SetText(general, "txOnCallLicenseCode", "LIC-SECRET");
                Ui.SetText(general, "txVeactClientSecret", "veact-secret");
                Ui.SetText(general, "txLogDirectory", Path.GetTempPath());

                var telephony = Ui.Field<UserControl>(form, "ucCommGeneralConfig");
                Ui.SetText(telephony, "txPhoneCountryCode", "41");
                Ui.SetText(telephony, "txPhoneAreaCode", "44");
                Ui.SetText(telephony, "txLengthInternalNumbers", "3");

                // "abc" is not a valid port. The save warns with MSG_WARN_CONFIGFAILURE and still
                // completes with MSG_INFO_CONFIGSAVED.
                Ui.SetText(general, "txServerPort", "abc");
                Ui.Click(form, "SaveConfigButton_Click");
                Assert.Contains(Resource("MSG_WARN_CONFIGFAILURE"), Ui.MessageBoxTexts);
                Assert.Contains(Resource("MSG_INFO_CONFIGSAVED"), Ui.MessageBoxTexts);
                // The licence code and the secret never appear as plain text in the file, yet
                // LoadConfigurationFromFile returns them as entered.
                string text = File.ReadAllText(ConfigurationFile);
                Assert.DoesNotContain("LIC-SECRET", text);
                Assert.DoesNotContain("veact-secret", text);

                var stored = ConfigurationManager.LoadConfigurationFromFile(ConfigurationFile);
                Assert.Equal("LIC-SECRET", stored.OnCallData.LicenseCode);
                Assert.Equal("veact-secret", stored.VeactData.ClientSecret);
                Assert.Equal("41", stored.Communication.General.PhoneCountryCode);
                Assert.Equal(3, stored.Communication.General.LengthInternalNumbers);
                // 0044201234567 comes out as +44201234567: the leading 00 becomes +, and neither
                // country 41 nor area 44 is added.
                Assert.Equal("+44201234567", new PhoneNumber().Parse("0044201234567", stored.Communication.General).Harmonized);
                // A save with no users configured stores exactly one user, DEFAULTUSER.
                Assert.Equal("DEFAULTUSER", stored.Users.UserList.Single().AccountName);

                Ui.SetText(general, "txOnCallCustomerID", "unsaved");
                // Reload replaces the unsaved "unsaved" with the stored 4711.
                Ui.Click(form, "ReloadConfigButton_Click");
                Assert.Equal("4711", Ui.Field<TextBox>(Ui.Field<UserControl>(form, "ucClientConfig"), "txOnCallCustomerID").Text);

                Ui.SetText(Ui.Field<UserControl>(form, "ucClientConfig"), "txServerID", "unsaved");
                // With an unsaved edit, closing asks MSG_QUEST_CANCELCHANGES. Answering No keeps
                // the form open and undisposed.
                Ui.AnswerMessageBoxes(DialogResult.No);
                form.Show();
                form.Close();
                Assert.Contains(Resource("MSG_QUEST_CANCELCHANGES"), Ui.MessageBoxTexts);
                Assert.False(form.IsDisposed);

                Ui.Click(form, "ReloadConfigButton_Click");
                var users = Ui.Field<UserControl>(form, "ucUserConfig");
                // A user saved in the user panel but not written to the file also counts as an
                // unsaved change when the form closes.
                Ui.Click(users, "CreateUserButton_Click");
                Ui.SetText(users, "txUsername", @"PRAXIS\carla");
                Ui.Click(users, "SaveButton_Click");
                Ui.AnswerMessageBoxes(DialogResult.No);
                form.Close();
                Assert.Contains(Resource("MSG_QUEST_CANCELCHANGES"), Ui.MessageBoxTexts);
                Assert.False(form.IsDisposed);
            }
        }

        [Fact]
        public void LicenceAndVeactChecksAnswerAsTheServicesDo()
        {
            File.Delete(ConfigurationFile);
            using (var form = new ConfiguratorForm())
            {
                var general = Ui.Field<UserControl>(form, "ucClientConfig");
                Ui.SetText(general, "txOnCallCustomerID", "4711");
                Ui.SetText(general, "txOnCallLicenseCode", "DEMO-LICENSE");
                // Customer 4711 with DEMO-LICENSE is reported invalid.
                Ui.Click(general, "CheckOnCallAccount_Click");
                Assert.Contains(Resource("LICENSECHECK_INVALID"), Ui.MessageBoxTexts);

                Ui.SetText(general, "txVeactClientID", "oncall-demo.ORG1");
                // Entering the client ID fills the organization ID with the part after the dot:
                // "oncall-demo.ORG1" becomes "ORG1".
                Assert.Equal("ORG1", Ui.Field<TextBox>(general, "txVeactOrganizationID").Text);
                Ui.SetText(general, "txVeactClientSecret", "demo-secret");
                // demo-secret is the same secret StartClient uses and passes the check; "wrong"
                // fails it.
                Ui.Click(general, "CheckVeactAccount_Click");
                Assert.Contains(Resource("VEACTCHECK_SUCCESS"), Ui.MessageBoxTexts);
                Ui.SetText(general, "txVeactClientSecret", "wrong");
                Ui.Click(general, "CheckVeactAccount_Click");
                Assert.Contains(Resource("VEACTCHECK_FAILURE"), Ui.MessageBoxTexts);
            }
        }

        [Fact]
        public void ChannelsAreImportedCreatedCheckedAndGivenToUsers()
        {
            File.Delete(ConfigurationFile);
            // TapiApp is shut down before the line service starts and again in finally.
            Traysoft.AddTapi.TapiApp.Shutdown();
            ChannelTests.StartTapiStandIn("7;Leitung 201;201\n8;Leitung 202;202\n");
            int sipPort = ClientTests.FreePort();
            // sipp runs the registrar.xml scenario on a free port. The 500 ms sleep is a fixed
            // pause with no readiness check.
            var sipp = Process.Start(new ProcessStartInfo("sipp", $"-sf {Path.Combine(SipChannelTests.Stubs(), "sipp", "registrar.xml")} -i 127.0.0.1 -p {sipPort} -nostdin") { UseShellExecute = false, RedirectStandardOutput = true });
            Thread.Sleep(500);
            try
            {
                using (var form = new ConfiguratorForm())
                {
                    var channels = Ui.Field<UserControl>(form, "ucCommChannels");
                    Ui.Click(channels, "ImportTapiLines_Click");
                    var list = Ui.Field<List<selvoTra.Shared.Communication.Interfaces.ICommunicationChannelConfiguration>>(channels, "_channelList");
                    // The import makes one channel for each listed line, with extensions 7 and 8.
                    Assert.Equal(new[] { "7", "8" }, list.Select(c => c.Extension).ToArray());

                    Ui.Click(channels, "CreateChannelButton_Click");
                    var type = Ui.Field<ComboBox>(channels, "cmbChannelType");
                    type.SelectedIndex = type.Items.IndexOf(Resource("TEXT_CHANNELTYPE_VOIP"));
                    // A new channel gets ID 3, the next after the imported 1 and 2.
                    Assert.Equal("3", Ui.Field<TextBox>(channels, "txID").Text);
                    Ui.SetText(channels, "txChannelName", "SIP 202");
                    Ui.SetText(channels, "txChannelExtension", "202");
                    Ui.SetText(channels, "txCredentialUsername", "202");
                    Ui.SetText(channels, "txCredentialPassword", "secret202");
                    Ui.SetText(channels, "txNetworkDomain", "127.0.0.1");
                    Ui.SetText(channels, "txNetworkPort", sipPort.ToString());
                    Ui.Click(channels, "CheckCredentialsButton_Click");
                    Assert.Contains(Resource("MSG_CHANNEL_LOGONSUCCESS"), Ui.MessageBoxTexts);
                    Ui.SetText(channels, "txCredentialPassword", "wrong");
                    Ui.Click(channels, "CheckCredentialsButton_Click");
                    Assert.Contains(Resource("MSG_CHANNEL_LOGONFAILURE"), Ui.MessageBoxTexts);
                    Ui.SetText(channels, "txCredentialPassword", "secret202");
                    Ui.Click(channels, "SaveChannelButton_Click");
                    Assert.Equal(CommunicationChannelTypeEnum.VOIP, list.Single(c => c.ID == 3).ChannelType);

                    var loadData = channels.GetType().GetMethod("LoadData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Reloads channel 1 into the fields. Saving it as MAIL keeps ID 1 and the
                    // count at 3, so saving an existing ID replaces that channel instead of adding
                    // one.
                    loadData.Invoke(channels, new object[] { list.Single(c => c.ID == 1) });
                    type.SelectedIndex = type.Items.IndexOf(Resource("TEXT_CHANNELTYPE_MAIL"));
                    Assert.Equal("1", Ui.Field<TextBox>(channels, "txID").Text);
                    Ui.Click(channels, "SaveChannelButton_Click");
                    Assert.Equal(3, list.Count);
                    loadData.Invoke(channels, new object[] { list.Single(c => c.ID == 1) });
                    Assert.Equal(Resource("TEXT_CHANNELTYPE_MAIL"), type.Text);

                    var users = Ui.Field<UserControl>(form, "ucUserConfig");
                    Ui.Click(users, "CreateUserButton_Click");
                    Ui.SetText(users, "txUsername", @"PRAXIS\anna");
                    Ui.Click(users, "RefreshChannelListButton_Click");
                    var channelBox = Ui.Field<ListView>(users, "lvChannels");
                    // Finds the channel by its item text or by any subitem text, since the name
                    // may sit in either.
                    channelBox.Items.Cast<ListViewItem>().First(i => i.Text.Contains("SIP 202") || i.SubItems.Cast<ListViewItem.ListViewSubItem>().Any(s => s.Text == "SIP 202")).Checked = true;
                    Ui.Click(users, "SaveButton_Click");
                    // After a save, no channels stay checked for the next user.
                    Assert.Empty(channelBox.CheckedItems);
                    Ui.Click(users, "CreateUserButton_Click");
                    Ui.SetText(users, "txUsername", @"PRAXIS\bernd");
                    Ui.Click(users, "RefreshChannelListButton_Click");
                    // The second user is saved with no channel checked, and the stored file shows
                    // it with AllChannels set.
                    Ui.Click(users, "SaveButton_Click");
                    Ui.Click(users, "CreateUserButton_Click");
                    Ui.SetText(users, "txUsername", "DEFAULTUSER");
                    Ui.Click(users, "SaveButton_Click");

                    // Loading an existing user locks the user name box. Cancel discards the
                    // blocked flag, clears and unlocks the name box and disables Save.
                    users.GetType().GetMethod("LoadFieldData", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(users, new object[] { "DEFAULTUSER" });
                    Assert.False(Ui.Field<TextBox>(users, "txUsername").Enabled);
                    Ui.Field<CheckBox>(users, "chkBlocked").Checked = true;
                    Ui.Click(users, "CancelButton_Click");
                    Assert.Equal("", Ui.Field<TextBox>(users, "txUsername").Text);
                    Assert.True(Ui.Field<TextBox>(users, "txUsername").Enabled);
                    Assert.False(Ui.Field<Button>(users, "SaveButton").Enabled);

                    Ui.Click(form, "SaveConfigButton_Click");
                }
                // The file is read after the form is disposed, so only what SaveConfigButton wrote
                // is checked.
                var stored = ConfigurationManager.LoadConfigurationFromFile(ConfigurationFile);
                var sip = stored.Communication.Channels.Single(c => c.ID == 3);
                // The SIP secret is stored as entered, and the remote port is the registrar's
                // port.
                Assert.Equal("secret202", sip.Credentials.AuthSecret);
                Assert.Equal(sipPort, sip.Network.RemotePort);
                var anna = stored.Users.UserList.Single(u => u.AccountName == @"PRAXIS\anna");
                Assert.False(anna.AllChannels);
                Assert.Equal(new List<int> { 3 }, anna.Channels);
                Assert.True(stored.Users.UserList.Single(u => u.AccountName == @"PRAXIS\bernd").AllChannels);
                Assert.False(stored.Users.UserList.Single(u => u.AccountName == "DEFAULTUSER").Blocked);
            }
            finally
            {
                sipp.Kill();
                Traysoft.AddTapi.TapiApp.Shutdown();
            }
        }

        [Fact]
        public void DirectoryImportReportsThatNoDirectoryIsReachable()
        {
            using (var dialog = new ADUserImportForm())
            {
                dialog.Show();
                // No directory is reachable, so opening the import dialog must report that the
                // root directory could not be determined.
                WaitForMessage("Das Root-Verzeichnis konnte nicht ermittelt werden.");
            }
        }
    }
}
