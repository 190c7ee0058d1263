using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using Xunit;

namespace selvoTra.Tests
{
    public class PhoneNumberTests
    {
        /// <summary>
        /// Only the public line prefix varies between tests; country code and internal length stay
        /// fixed.
        /// </summary>
        private static CommunicationGeneralConfiguration General(string prefix) =>
            new CommunicationGeneralConfiguration { PhoneCountryCode = "49", PublicLinePrefix = prefix, LengthInternalNumbers = 4 };

        [Fact]
        public void DefaultRulesHarmonizeNationalInternationalAndStarCodes()
        {
            // National numbers are expected to lose the leading 0 and gain +49 (030123456 becomes
            // +4930123456), a 00 prefix becomes + (0041… becomes +41…), and star codes stay as
            // dialled.
            Assert.Equal("+4930123456", new PhoneNumber().Parse("030123456", General("")).Harmonized);
            Assert.Equal("+41791234567", new PhoneNumber().Parse("0041791234567", General("")).Harmonized);
            Assert.Equal("**12345", new PhoneNumber().Parse("**12345", General("")).Harmonized);
            var internalCall = new PhoneNumber().Parse("123", General(""));
            Assert.True(internalCall.IsInternalCall);
            Assert.Equal("123", internalCall.Harmonized);
            // The masked value is expected to hide the last four digits: 030123456 becomes 03012
            // plus four x.
            Assert.Equal("03012xxxx", new PhoneNumber().Parse("030123456", General("")).ValueMasked);
        }

        [Fact]
        public void PublicLinePrefixIsStrippedFromExternalNumbersOnly()
        {
            // With prefix 0, 0030123456 is expected to lose one 0 and then harmonize as 030123456.
            // A short 0123 is expected to become +49123, so dialling the prefix is expected to
            // mark a number external even when it is short.
            Assert.Equal("+4930123456", new PhoneNumber().Parse("0030123456", General("0")).Harmonized);
            Assert.Equal("+49123", new PhoneNumber().Parse("0123", General("0")).Harmonized);
            // One instance parsed twice is expected to drop IsInternalCall from the earlier
            // internal parse.
            var reused = new PhoneNumber();
            Assert.True(reused.Parse("123", General("0")).IsInternalCall);
            Assert.Equal("+4930123456", reused.Parse("0030123456", General("0")).Harmonized);
            Assert.False(reused.IsInternalCall);
        }

        [Fact]
        public void ConfiguredCommandsRemoveReplaceOrAreRejected()
        {
            var general = General("");
            general.HarmonizeRules = new List<IPhoneHarmonizeRule>
            {
                new selvoTra.Shared.Communication.PhoneHarmonizeRule { Priority = 1, Code = "0800", Command = "remove" },
                new selvoTra.Shared.Communication.PhoneHarmonizeRule { Priority = 2, Code = "0900", Command = "{Param.Other}" },
                new selvoTra.Shared.Communication.PhoneHarmonizeRule { Priority = 3, Code = "0700", Command = "{Param.a.b}" },
                new selvoTra.Shared.Communication.PhoneHarmonizeRule { Priority = 4, Code = "01", Command = "+491" },
            };
            // remove drops the matched code (0800123456 becomes 123456), and commands with
            // placeholders are expected to leave the number unchanged. A plain command replaces
            // the code: 01 in 0171234567 becomes +491, giving +49171234567.
            Assert.Equal("123456", new PhoneNumber().Parse("0800123456", general).Harmonized);
            Assert.Equal("0900123456", new PhoneNumber().Parse("0900123456", general).Harmonized);
            Assert.Equal("0700123456", new PhoneNumber().Parse("0700123456", general).Harmonized);
            Assert.Equal("+49171234567", new PhoneNumber().Parse("0171234567", general).Harmonized);
        }
    }

    public class ChannelTests
    {
        private static TapiCommunicationChannel Tapi(int id, string name, string extension, bool ignore = false) =>
            new TapiCommunicationChannel(new CommunicationChannelConfiguration
            {
                ID = id, Name = name, Extension = extension, ChannelType = CommunicationChannelTypeEnum.TAPI, IgnoreChannel = ignore
            });

        /// <summary>
        /// Binding port 0 lets the system pick a free loopback port, which is released at once so
        /// that TapiApp can bind it later. Both variables are read only when TapiApp initializes,
        /// so an already initialized TapiApp keeps its old lines and port.
        /// </summary>
        internal static int StartTapiStandIn(string lines)
        {
            string file = SharedConfigurationTests.TempFile(lines);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("ADDTAPI_LINES", file);
            Environment.SetEnvironmentVariable("ADDTAPI_PORT", port.ToString());
            return port;
        }

        internal static string Drive(int port, string command)
        {
            using (var client = new TcpClient("127.0.0.1", port))
            using (var stream = client.GetStream())
            using (var writer = new StreamWriter(stream) { AutoFlush = true })
            using (var reader = new StreamReader(stream))
            {
                writer.WriteLine(command);
                return reader.ReadLine();
            }
        }

        [Fact]
        public void ControllerKeepsNamesUniqueRemovesAndNumbersChannels()
        {
            var controller = new CommunicationChannelController();
            // An empty controller is expected to hand out 1.
            Assert.Equal(1, controller.GetNewID());
            controller.AddChannel(Tapi(3, "line", "7"));
            controller.AddChannel(Tapi(5, "line", "8"));
            // A second channel named line is expected to be refused, leaving one channel.
            Assert.Equal(1, controller.Count);
            controller.AddChannel(Tapi(5, "other", "8"));
            // With IDs 3 and 5 present, the next ID is expected to be 6, one above the highest.
            // After 5 is removed it drops to 4, and removing by an unknown name is expected to
            // fail.
            Assert.Equal(6, controller.GetNewID());
            Assert.True(controller.RemoveChannel(5));
            Assert.False(controller.RemoveChannel("missing"));
            Assert.Equal(4, controller.GetNewID());
        }

        [Fact]
        public void OpenChannelsSkipsIgnoredChannels()
        {
            StartTapiStandIn("7;Line 7;201\n8;Line 8;202\n");
            var controller = new CommunicationChannelController();
            var ignored = Tapi(1, "ignored", "7", ignore: true);
            var used = Tapi(2, "used", "8");
            controller.AddChannel(ignored);
            controller.AddChannel(used);
            controller.OpenChannels();
            // Polls up to 50 times at 20 ms, about one second, since the test allows the status to
            // change after OpenChannels returns.
            for (int i = 0; i < 50 && used.ChannelStatus != ChannelStatusEnum.Connected; i++)
                Thread.Sleep(20);
            Assert.Equal(ChannelStatusEnum.Connected, used.ChannelStatus);
            Assert.Equal(ChannelStatusEnum.Closed, ignored.ChannelStatus);
            controller.CloseChannels();
        }

        [Fact]
        public void TapiStandInLinesAndCallsReachTheChannel()
        {
            int port = StartTapiStandIn("7;Line 7;201\n");
            // The single line from the file is expected to appear with its PermanentID as
            // extension and its name.
            var lines = CommunicationService.GetAllTapiLines();
            Assert.Single(lines);
            Assert.Equal("7", lines[0].Extension);
            Assert.Equal("Line 7", lines[0].Name);

            Traysoft.AddTapi.TapiApp.Initialize("test");
            var channel = Tapi(1, "Line 7", "7");
            var incoming = new List<ICallStatusData>();
            var updated = new List<ICallStatusData>();
            channel.OnIncomingCall += (s, e) => incoming.Add(e);
            channel.OnCallUpdated += (s, e) => updated.Add(e);
            Assert.Equal(ChannelStatusEnum.Connected, channel.OpenChannel());
            try
            {
                // The reply is OK followed by the call ID, so Substring(3) leaves the ID alone.
                string call = Drive(port, "RING 7 030123456").Substring(3);
                Assert.Equal("OK", Drive(port, "HANGUP " + call));
                Assert.Equal("030123456", Assert.Single(incoming).CallFrom.Number);
                Assert.Equal("201", incoming[0].CallTo.Number);
                Assert.Equal("Line 7", incoming[0].LineName);
                Assert.Equal(CallStatusTypeEnum.MISSED, Assert.Single(updated).EventType);

                // The second call is answered before it ends. The updates are expected to gain
                // CONNECTED then DISCONNECTED, with no update for the ringing state, which shows
                // up only as an incoming call.
                call = Drive(port, "RING 7 030999").Substring(3);
                Drive(port, "ANSWER " + call);
                Drive(port, "HANGUP " + call);
                Assert.Equal(new[] { CallStatusTypeEnum.MISSED, CallStatusTypeEnum.CONNECTED, CallStatusTypeEnum.DISCONNECTED },
                    updated.ConvertAll(u => u.EventType).ToArray());
            }
            finally
            {
                // Shutdown lets a later test initialize TapiApp again with its own lines file and
                // port.
                channel.CloseChannel();
                Traysoft.AddTapi.TapiApp.Shutdown();
            }
            // After Shutdown, a channel for extension 99, which names no line, is expected to fail
            // to open.
            Assert.Equal(ChannelStatusEnum.FailureConnectingOrOpening, Tapi(2, "gone", "99").OpenChannel());
        }
    }
}
