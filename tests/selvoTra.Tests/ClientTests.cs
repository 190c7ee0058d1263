/*
 * Shared helpers for the client tests, plus two MainForm tests. WriteClientConfiguration builds a
 * configuration with three TAPI channels and fixed number settings, applies the caller's change
 * last and stores it. WaitFor polls a condition while pumping the Windows Forms message queue, and
 * FreePort picks an unused loopback port. The tests check that a user's channel list limits which
 * channels MainForm opens, and that a JSON message sent over TCP to the client's local server port
 * reaches the message window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using selvoTra.OnCall.Client;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.TransferObjects;
using Xunit;

namespace selvoTra.Tests
{
    public class ClientTests
    {
        /// <summary>
        /// Writes Client.Configuration.json where the programs look for it: beside selvoTra.Shared.dll.
        /// </summary>
        internal static IClientConfiguration WriteClientConfiguration(Action<IClientConfiguration> change)
        {
            // Disposes every open form except MainForm, so lookups such as Cards().Single() only
            // see the current test's windows. ToList copies the list first, because disposing
            // changes OpenForms.
            foreach (var old in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToList())
                old.Dispose();
            var configuration = ConfigurationManager.LoadConfigurationFromFile(SharedConfigurationTests.TempFile(""), true);
            // Gives channel id the name "Leitung id" and extension 6 + id, so channels 1, 2 and 3
            // get extensions 7, 8 and 9.
            for (int id = 1; id <= 3; id++)
                configuration.Communication.Channels.Add(new CommunicationChannelConfiguration
                {
                    ID = id, ChannelType = CommunicationChannelTypeEnum.TAPI, Name = "Leitung " + id, Extension = (6 + id).ToString()
                });
            // An empty line prefix and country code 49 give +49 numbers such as +4930123456 in the
            // call tests. Reopening is off unless a test turns it on.
            configuration.Communication.General.PublicLinePrefix = "";
            configuration.Communication.General.PhoneCountryCode = "49";
            configuration.Communication.General.AutomaticReOpenChannels = false;
            configuration.VeactData.DefaultPortalUrl = "http://127.0.0.1/{ORGANIZATIONID}";
            // The caller's change runs after the defaults, so it can override any of them.
            change(configuration);
            configuration.StoreConfigurationToFile(Path.Combine(Path.GetDirectoryName(typeof(ConfigurationManager).Assembly.Location), "Client.Configuration.json"));
            return configuration;
        }

        /// <summary>
        /// Up to 200 rounds of DoEvents plus a 20 ms sleep, so UI events and timers keep running
        /// while this thread waits. The final Assert evaluates the condition once more, so success
        /// on the last check still passes.
        /// </summary>
        internal static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose an unused port. The listener is stopped and only
        /// the number is returned.
        /// </summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void MainFormOpensOnlyTheChannelsTheUserMayUse()
        {
            // The current Windows account may use only channel 2 and does not set AllChannels, so
            // MainForm must open channel 2 alone.
            WriteClientConfiguration(c => c.Users.UserList.Add(new UserConfiguration
            {
                AccountName = WindowsIdentity.GetCurrent().Name, Channels = new List<int> { 2 }
            }));
            using (var form = new MainForm())
            {
                var channels = form.IncomingCallManager.GetChannelsInfo().AllChannels;
                Assert.Equal(new[] { 2 }, channels.Select(c => c.ChannelID).ToArray());
                form.IncomingCallManager.StopListenChannels();
            }
        }

        [Fact]
        public void InfoMessageFromTheLocalServerReachesTheMessageWindow()
        {
            int port = FreePort();
            WriteClientConfiguration(c =>
            {
                c.Users.UserList.Add(new UserConfiguration { AccountName = "DEFAULTUSER", AllChannels = true, Channels = new List<int>() });
                c.LocalServer.Enabled = true;
                c.LocalServer.ClientIPAddress = "127.0.0.1";
                c.LocalServer.ServerPort = port;
            });
            using (var form = new MainForm())
            {
                // Waits until an item with the text exists, then Single requires exactly one such
                // item.
                MessageItemControl Shown(string text)
                {
                    WaitFor(() => Application.OpenForms.OfType<MessageForm>()
                        .Any(f => f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>())
                            .OfType<MessageItemControl>().Any(m => m.MessageData.MessageText == text)));
                    return Application.OpenForms.OfType<MessageForm>().SelectMany(f => f.Controls.Cast<Control>()).SelectMany(c => c.Controls.Cast<Control>())
                        .OfType<MessageItemControl>().Single(m => m.MessageData.MessageText == text);
                }
                // The Guid keeps the text unique to this run.
                string text = "Werkstatt ruft zurück " + Guid.NewGuid();
                var message = new MessageObject { ID = Guid.NewGuid(), MessageType = MessageTypes.MessageInfo, Data = text };
                System.Threading.Thread.Sleep(300);
                MessageItemControl first;
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    // The message is sent as ISO-8859-1 JSON ending with "<EOF>".
                    byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(JsonConvert.SerializeObject(message) + "<EOF>");
                    client.GetStream().Write(data, 0, data.Length);
                    first = Shown(text);
                    // a message without an answer ends its connection
                    client.GetStream().ReadTimeout = 2000;
                    // Read returning 0 means the client closed the connection. The 2000 ms timeout
                    // makes Read throw rather than hang if the client keeps it open.
                    Assert.Equal(0, client.GetStream().Read(data, 0, data.Length));
                }
                // the next message rebuilds the list and disposes the old items
                string next = "Teile sind da " + Guid.NewGuid();
                // Shown(next) passing and first being disposed prove the list was rebuilt.
                form.ShowMessage(new MessageItemData { ID = Guid.NewGuid(), MessageType = FormMessageTypes.INFORMATION, MessageText = next, TimeStamp = DateTime.Now });
                Shown(next);
                Assert.True(first.IsDisposed);
                var window = Application.OpenForms.OfType<MessageForm>().Single(f => f.Visible);
                Assert.True(window.Visible);
                // ToList copies the items first, since each button click changes the controls.
                // Once every item's only button has been pressed, the window must be hidden.
                foreach (var item in window.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<MessageItemControl>().ToList())
                    item.Controls.OfType<Button>().Single().PerformClick();
                Assert.False(window.Visible);
                form.IncomingCallManager.StopListenChannels();
            }
        }
    }
}
