/*
 * End-to-end tests of the on-call client's call handling. Most tests start the TAPI line service
 * with a one-line list, write a client configuration, construct MainForm and drive calls by
 * sending text commands to the line service's port. Some tests also run oncallserver.py through
 * python3 as a local server or as a one-shot pusher. Cards() and Messages() find the call cards
 * and message items that the client shows. Every test stops the client's channel listening in a
 * finally block, and one test runs the client as a separate mono process instead of constructing
 * MainForm.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using selvoTra.Data.Shared;
using selvoTra.OnCall.Client;
using selvoTra.Shared;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Internal;
using selvoTra.Shared.TransferObjects;
using Xunit;

namespace selvoTra.Tests
{
    public class ClientJobTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so StandIns.Start runs before
        /// every test here.
        /// </summary>
        public ClientJobTests()
        {
            StandIns.Start();
        }

        /// <summary>
        /// Looks only at the grandchildren of each open StackableInfoPopup. A card nested one level
        /// deeper or shallower is not found.
        /// </summary>
        private static IEnumerable<CallInfoControl> Cards() =>
            Application.OpenForms.OfType<StackableInfoPopup>().SelectMany(p => p.Controls.Cast<Control>())
                .SelectMany(c => c.Controls.Cast<Control>()).OfType<CallInfoControl>();

        /// <summary>
        /// Uses the same two-level walk as Cards, applied to the open MessageForm windows.
        /// </summary>
        private static IEnumerable<MessageItemControl> Messages() =>
            Application.OpenForms.OfType<MessageForm>().SelectMany(f => f.Controls.Cast<Control>())
                .SelectMany(c => c.Controls.Cast<Control>()).OfType<MessageItemControl>();

        /// <summary>
        /// Adds a DEFAULTUSER entry with all channels and the VeactData credentials before the
        /// caller's change runs, so change can override any of them. Returns once at least one
        /// channel is active. WaitFor fails the test if that takes more than about 200 rounds of 20
        /// ms.
        /// </summary>
        private static MainForm StartClient(int tapiPort, Action<selvoTra.Shared.Configuration.Interfaces.IClientConfiguration> change)
        {
            ClientTests.WriteClientConfiguration(c =>
            {
                c.Users.UserList.Add(new UserConfiguration { AccountName = "DEFAULTUSER", AllChannels = true, Channels = new List<int>() });
                c.VeactData.ClientID = "oncall-demo.ORG1";
                c.VeactData.ClientSecret = "demo-secret";
                c.VeactData.OrganizationID = "ORG1";
                change(c);
            });
            var form = new MainForm();
            ClientTests.WaitFor(() => form.IncomingCallManager.GetChannelsInfo().ActiveChannels.Count > 0);
            return form;
        }

        private static Process StartLocalServer(int port)
        {
            var server = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(SipChannelTests.Stubs(), "services", "oncallserver.py")} serve --port {port}") { UseShellExecute = false });
            ClientTests.WaitFor(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } });
            return server;
        }

        [Fact]
        public void CallOnATapiLineShowsACardWithTheLocalServersDataAndItsUpdates()
        {
            // The first field of the listed line, 7, equals the extension WriteClientConfiguration
            // gives channel 1 (6 + 1).
            int tapiPort = ChannelTests.StartTapiStandIn("7;Leitung 201;201\n");
            int serverPort = ClientTests.FreePort();
            var server = StartLocalServer(serverPort);
            using (var form = StartClient(tapiPort, c =>
            {
                c.LocalServer.Enabled = true;
                c.LocalServer.ServerIPAddress = "127.0.0.1";
                c.LocalServer.ServerPort = serverPort;
                c.LocalServer.ClientIPAddress = "127.0.0.2";
                c.Communication.Channels.RemoveAll(ch => ch.ID != 1);
            }))
            {
                try
                {
                    // Drops the first three characters of Drive's reply. The rest is used as the
                    // call identifier in the later ANSWER and HANGUP commands.
                    string call = ChannelTests.Drive(tapiPort, "RING 7 030123456").Substring(3);
                    // Waits until the card carries customer data from the local server; only then
                    // is exactly one card required.
                    ClientTests.WaitFor(() => Cards().Any(c => c.CustomerDetails?.LastName == "Berger"));
                    var card = Cards().Single();
                    // With country code 49 and an empty public line prefix from
                    // WriteClientConfiguration, the dialled 030123456 loses its leading 0 and
                    // gains +49, giving +4930123456.
                    Assert.Equal("+4930123456", card.CallBaseInfo.CallFrom.Harmonized);
                    Assert.Equal("B-AB 1234", card.VehiclesDetails.VehicleList[0].LicencePlate);
                    Assert.Equal(CallStatusTypeEnum.RINGING, card.CallStatus);

                    // Each command waits for the matching status (CONNECTED, then DISCONNECTED)
                    // before the next one is sent, so the events reach the card in order.
                    ChannelTests.Drive(tapiPort, "ANSWER " + call);
                    ClientTests.WaitFor(() => card.CallStatus == CallStatusTypeEnum.CONNECTED);
                    ChannelTests.Drive(tapiPort, "HANGUP " + call);
                    ClientTests.WaitFor(() => card.CallStatus == CallStatusTypeEnum.DISCONNECTED);

                    // Invokes the private click handler by reflection with a null sender. The call
                    // must leave exactly one WatchlistDialog open, holding the item keyed by the
                    // harmonized number.
                    typeof(CallInfoControl).GetMethod("CopyDataButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(card, new object[] { null, EventArgs.Empty });
                    var watchlist = Application.OpenForms.OfType<WatchlistDialog>().Single();
                    Assert.Equal("Berger", watchlist.Items["+4930123456"].CustomerData.LastName);
                    typeof(WatchlistDialog).GetMethod("ShowItemData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(watchlist, new object[] { watchlist.Items["+4930123456"] });
                    // Finds the data row titled "Kennzeichen" among the rows ShowItemData placed
                    // in panelData.
                    var plate = Ui.Field<FlowLayoutPanel>(watchlist, "panelData").Controls.OfType<WatchlistItemControl>().Single(i => i.Title == "Kennzeichen");
                    Assert.Equal("B-AB 1234", plate.Value);
                    typeof(WatchlistDialog).GetMethod("DataLabel_OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(watchlist, new object[] { plate, EventArgs.Empty });
                    Assert.Equal("B-AB 1234", Clipboard.GetText());
                    // Checking a row shows CopyDataButton. Showing the same item again hides it,
                    // so a reload of the item data resets the button.
                    plate.Checked = true;
                    Assert.True(Ui.Field<Button>(watchlist, "CopyDataButton").Visible);
                    typeof(WatchlistDialog).GetMethod("ShowItemData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(watchlist, new object[] { watchlist.Items["+4930123456"] });
                    Assert.False(Ui.Field<Button>(watchlist, "CopyDataButton").Visible);

                    // The URL scheme has no handler, so the browser start fails. OK is set as the
                    // message box answer first, so the resulting error text can be checked
                    // afterwards.
                    card.PortalUrl = "no-handler-for-this://portal";
                    Ui.AnswerMessageBoxes(DialogResult.OK);
                    Ui.Click(card, "StartVEACTButton_Click");
                    Assert.Contains(Ui.MessageBoxTexts, t => t.StartsWith("Der Standardbrowser konnte nicht gestartet werden."));
                    // After muting, no card is left open.
                    Ui.Click(card, "MuteButton_Click");
                    Assert.Empty(Cards());
                }
                finally
                {
                    // Runs even when an assertion throws, so the server process and the listening
                    // channels end with the test.
                    server.Kill();
                    form.IncomingCallManager.StopListenChannels();
                }
            }
        }

        [Fact]
        public void UnderTheMessageLoopAMissedCallsCardClosesOnItsTimeoutAndTheNumberRingsAgain()
        {
            int tapiPort = ChannelTests.StartTapiStandIn("7;Leitung 201;201\n");
            using (var form = StartClient(tapiPort, c =>
            {
                c.Communication.Channels.RemoveAll(ch => ch.ID != 1);
                // Set to 1 so the card of the missed call closes while Await is still polling.
                c.CallInfoPopup.Timeouts.TimeOutOnMissing = 1;
            }))
            {
                var seen = new List<int>();
                // Controls belong to the UI thread, so the worker reads the card count through
                // form.Invoke while Application.Run pumps messages.
                int CardCount() => (int)form.Invoke(new Func<int>(() => Cards().Count()));
                // Polls up to 100 times at 50 ms (about 5 s), then records whatever count it sees,
                // matched or not. A timeout therefore shows up as a wrong entry in the final
                // assertion, not as an exception on the worker thread.
                void Await(int count)
                {
                    for (int i = 0; i < 100 && CardCount() != count; i++)
                        System.Threading.Thread.Sleep(50);
                    seen.Add(CardCount());
                }
                System.Threading.Tasks.Task.Run(() =>
                {
                    try
                    {
                        string call = ChannelTests.Drive(tapiPort, "RING 7 030123456").Substring(3);
                        Await(1);
                        ChannelTests.Drive(tapiPort, "HANGUP " + call);
                        Await(0);
                        ChannelTests.Drive(tapiPort, "RING 7 030123456");
                        Await(1);
                    }
                    finally
                    {
                        // Closes the form even if a step throws, so Application.Run returns and
                        // the test cannot hang.
                        form.BeginInvoke(new Action(form.Close));
                    }
                });
                // Blocks the test thread in the message loop until the worker closes the form; the
                // card timeout depends on this loop running.
                Application.Run(form);
                form.IncomingCallManager.StopListenChannels();
                // The expected counts are 1, 0, 1: a card after the first ring, none after the
                // hangup and the missing-call timeout, and a new card when the same number rings
                // again.
                Assert.Equal(new[] { 1, 0, 1 }, seen);
            }
        }

        [Fact]
        public void TheProxysRefusalIsToldAndTheLineStateFollowsTheChannels()
        {
            int tapiPort = ChannelTests.StartTapiStandIn("7;Leitung 201;201\n");
            using (var form = StartClient(tapiPort, c =>
            {
                c.Communication.Channels.RemoveAll(ch => ch.ID == 3);
                c.Communication.Channels.Find(ch => ch.ID == 2).Extension = "99";
                c.Communication.General.IgnoreInternalCalls = true;
                c.Communication.General.IgnoreOutgoingCalls = true;
                // Reopening is switched on with a check interval, so the client retries channel 2
                // after the line list changes.
                c.Communication.General.AutomaticReOpenChannels = true;
                c.Communication.General.ChannelStateCheckInterval = 300;
            }))
            {
                try
                {
                    var info = form.IncomingCallManager.GetChannelsInfo();
                    Assert.Equal(new[] { 1 }, info.ActiveChannels.Select(c => c.ChannelID).ToArray());
                    Assert.Equal(new[] { 2 }, info.InactiveChannels.Select(c => c.ChannelID).ToArray());
                    File.WriteAllText(Environment.GetEnvironmentVariable("ADDTAPI_LINES"), "7;Leitung 201;201\n99;Leitung 299;299\n");
                    ClientTests.WaitFor(() => form.IncomingCallManager.GetChannelsInfo().ActiveChannels.Count == 2);

                    // IgnoreOutgoingCalls and IgnoreInternalCalls are on, so of the dial, the ring
                    // from 123 and the ring from 030555666, only the last yields a card, and
                    // Single requires it to be the only one.
                    ChannelTests.Drive(tapiPort, "DIAL 7 030777888");
                    ChannelTests.Drive(tapiPort, "RING 7 123");
                    ChannelTests.Drive(tapiPort, "RING 7 030555666");
                    // The message text says the proxy refused the data query.
                    ClientTests.WaitFor(() => Messages().Any(m => m.MessageData.MessageText == "Datenabfrage vom Proxy abgelehnt."));
                    Assert.Equal("+4930555666", Cards().Single().CallBaseInfo.CallFrom.Harmonized);
                }
                finally
                {
                    form.IncomingCallManager.StopListenChannels();
                }
            }
        }

        [Fact]
        public void TheClientProgramOutlivesAConnectionTheServerResets()
        {
            int port = ClientTests.FreePort();
            // The program runs in its own process, so this test cannot reach its channels
            // directly.
            ChannelTests.StartTapiStandIn("7;Leitung 201;201\n");
            // The program runs from the build folder, beside its configuration.
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            ClientTests.WriteClientConfiguration(c =>
            {
                c.Users.UserList.Add(new UserConfiguration { AccountName = "DEFAULTUSER", AllChannels = true, Channels = new List<int>() });
                c.LocalServer.Enabled = true;
                c.LocalServer.ClientIPAddress = "127.0.0.1";
                c.LocalServer.ServerPort = port;
            }).StoreConfigurationToFile(Path.Combine(folder, "Client.Configuration.json"));
            var client = Process.Start(new ProcessStartInfo("mono", Path.Combine(folder, "selvoTra.OnCall.Client.exe")) { UseShellExecute = false });
            try
            {
                TcpClient reset = null;
                // Retries the connect up to 150 times, 100 ms apart, while the program starts up
                // and opens its local server port.
                for (int i = 0; i < 150 && reset == null; i++)
                {
                    try { reset = new TcpClient("127.0.0.1", port); }
                    catch (SocketException) { System.Threading.Thread.Sleep(100); }
                }
                // Sends a single '{', which starts a message but never ends it with the "<EOF>"
                // terminator used in ClientTests.
                reset.GetStream().Write(new byte[] { (byte)'{' }, 0, 1);
                System.Threading.Thread.Sleep(300);
                // A linger time of zero makes Close send a TCP reset instead of a normal shutdown.
                reset.Client.LingerState = new LingerOption(true, 0);
                reset.Client.Close();
                System.Threading.Thread.Sleep(1500);
                // The process must still be running 1.5 s after the reset.
                Assert.False(client.HasExited);
            }
            finally
            {
                // Kills the process only if it is still alive, since Kill on an exited process
                // throws.
                if (!client.HasExited)
                    client.Kill();
            }
        }

        [Fact]
        public void PushedCallsAreAnsweredWithTheResponseTypeAndErrorReportsReachTheService()
        {
            int port = ClientTests.FreePort();
            int tapiPort = ChannelTests.StartTapiStandIn("7;Leitung 201;201\n");
            using (var form = StartClient(tapiPort, c =>
            {
                c.LocalServer.Enabled = true;
                c.LocalServer.ClientIPAddress = "127.0.0.1";
                c.LocalServer.ServerPort = port;
            }))
            {
                try
                {
                    // A fixed pause before the push; no readiness check is made on the client's
                    // port.
                    System.Threading.Thread.Sleep(300);
                    // Push mode sends one incoming call to the client and prints the client's
                    // reply on standard output, which is read after the process exits.
                    var push = Process.Start(new ProcessStartInfo("python3",
                        $"{Path.Combine(SipChannelTests.Stubs(), "services", "oncallserver.py")} push 127.0.0.1:{port} incoming 0401234 Zentrale")
                    { UseShellExecute = false, RedirectStandardOutput = true });
                    ClientTests.WaitFor(() => push.HasExited);
                    // The reply's Data holds a JSON-encoded CallHandlingResponseTypes, so it is
                    // deserialized a second time.
                    var answer = JsonConvert.DeserializeObject<MessageObject>(push.StandardOutput.ReadToEnd());
                    Assert.Equal(MessageTypes.IncomingCallResponse, answer.MessageType);
                    Assert.Equal(CallHandlingResponseTypes.CallDisplayed, JsonConvert.DeserializeObject<CallHandlingResponseTypes>(answer.Data));
                    // The pushed number stays "0401234", unlike a TAPI ring, which comes out with
                    // a +49 prefix.
                    ClientTests.WaitFor(() => Cards().Any(c => c.CallBaseInfo.CallFrom.Harmonized == "0401234"));

                    var error = new ErrorData();
                    error.Codes.Add(ErrorCodesEnum.VEACT_GETTOKENFAILED);
                    ErrorReportingManager.ReportError(error, true);
                    // The report's ID must appear in errorreports.jsonl under
                    // StandIns.StateDirectory after ReportError returns.
                    Assert.Contains(error.ID.ToString(), File.ReadAllText(Path.Combine(StandIns.StateDirectory, "errorreports.jsonl")));
                }
                finally
                {
                    form.IncomingCallManager.StopListenChannels();
                }
            }
        }
    }
}
