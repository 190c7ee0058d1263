/*
 * Runs SIP channel registration and call handling against the sipp tool, started from XML
 * scenarios under the stubs directory, each test on a fresh free port. Channel builds an
 * extension-202 VOIP channel that varies only in registrar port and auth secret. This lets tests
 * compare the right password, a wrong one, and a registrar that has gone away. Every test kills
 * its sipp process in finally. Tests that wait on the channel poll its status with short sleeps
 * and a bounded count.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using Xunit;

namespace selvoTra.Tests
{
    public class SipChannelTests
    {
        /// <summary>
        /// Walks up from the test binary's directory to the first ancestor that holds a stubs
        /// folder; StandIns also uses it. If no ancestor has one, dir becomes null and dir.FullName
        /// throws NullReferenceException.
        /// </summary>
        internal static string Stubs()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs");
        }

        private static Process StartSipp(string scenario, int port)
        {
            var sipp = Process.Start(new ProcessStartInfo("sipp",
                $"-sf {Path.Combine(Stubs(), "sipp", scenario)} -i 127.0.0.1 -p {port} -nostdin")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            Thread.Sleep(500);
            return sipp;
        }

        private static SIPCommunicationChannel Channel(int port, string secret) =>
            new SIPCommunicationChannel(new CommunicationChannelConfiguration
            {
                ID = 2, ChannelType = CommunicationChannelTypeEnum.VOIP, Name = "SIP 202", Extension = "202",
                Credentials = new CommunicationChannelCredentials { AuthID = "202", AuthSecret = secret },
                Network = new NetworkConfiguration { Domain = "127.0.0.1", RemotePort = port, Protocol = NetworkProtocolEnum.UDP }
            });

        [Fact]
        public void RegistrationSucceedsOnlyWithTheRightPassword()
        {
            int port = ClientTests.FreePort();
            var sipp = StartSipp("registrar.xml", port);
            try
            {
                var channel = Channel(port, "secret202");
                // A direct OpenChannel returns only after registration, with Connected, and
                // CloseChannel returns Closed.
                Assert.Equal(ChannelStatusEnum.Connected, channel.OpenChannel());
                Assert.Equal(ChannelStatusEnum.Closed, channel.CloseChannel());
                // Through the controller, a reopen and a close are done when they return.
                var controller = new CommunicationChannelController();
                controller.AddChannel(channel);
                controller.ReOpenChannels();
                // Polls up to 50 times at 20 ms, about one second, for the controller's reopen to
                // reach Connected.
                for (int i = 0; i < 50 && channel.ChannelStatus != ChannelStatusEnum.Connected; i++)
                    Thread.Sleep(20);
                Assert.Equal(ChannelStatusEnum.Connected, channel.ChannelStatus);
                controller.CloseChannels();
                Assert.Equal(ChannelStatusEnum.Closed, channel.ChannelStatus);
                // The registrar rejects the wrong secret, which gives FailureRegistration rather
                // than a connection failure.
                Assert.Equal(ChannelStatusEnum.FailureRegistration, Channel(port, "wrong").OpenChannel());
            }
            finally
            {
                sipp.Kill();
            }
            // With sipp killed, nothing answers on the port, so opening fails with
            // FailureConnectingOrOpening.
            Assert.Equal(ChannelStatusEnum.FailureConnectingOrOpening, Channel(port, "secret202").OpenChannel());
        }

        [Fact]
        public void TheRegistrationIsRenewedAndItsLossFailsTheChannel()
        {
            int port = ClientTests.FreePort();
            var sipp = StartSipp("registrar.xml", port);
            var channel = Channel(port, "secret202");
            try
            {
                Assert.Equal(ChannelStatusEnum.Connected, channel.OpenChannel());
                Thread.Sleep(9000);   // the registrar grants 10 s; the renewal after 5 s went through
                Assert.Equal(ChannelStatusEnum.Connected, channel.ChannelStatus);
            }
            finally
            {
                sipp.Kill();
            }
            // After the kill, the next renewal cannot succeed. This waits up to 100 times 100 ms,
            // about 10 s, for the status to leave Connected.
            for (int i = 0; i < 100 && channel.ChannelStatus == ChannelStatusEnum.Connected; i++)
                Thread.Sleep(100);
            Assert.Equal(ChannelStatusEnum.FailureConnectingOrOpening, channel.ChannelStatus);
            channel.CloseChannel();
        }

        [Fact]
        public void InviteAndCancelReachTheChannelEvents()
        {
            int port = ClientTests.FreePort();
            // The registrar-call scenario registers the channel and then sends a call to it, which
            // the test expects to end unanswered.
            var sipp = StartSipp("registrar-call.xml", port);
            try
            {
                var channel = Channel(port, "secret202");
                var incoming = new List<ICallStatusData>();
                var updated = new List<ICallStatusData>();
                channel.OnIncomingCall += (s, e) => incoming.Add(e);
                channel.OnCallUpdated += (s, e) => updated.Add(e);
                Assert.Equal(ChannelStatusEnum.Connected, channel.OpenChannel());
                // Waits up to about 10 s for the first call update after registration.
                for (int i = 0; i < 100 && updated.Count == 0; i++)
                    Thread.Sleep(100);
                // Exactly one incoming call is expected, from 030123456 to 202, followed by
                // exactly one update of type MISSED.
                Assert.Equal("030123456", Assert.Single(incoming).CallFrom.Number);
                Assert.Equal("202", incoming[0].CallTo.Number);
                Assert.Equal(CallStatusTypeEnum.MISSED, Assert.Single(updated).EventType);
                channel.CloseChannel();
            }
            finally
            {
                sipp.Kill();
            }
        }
    }
}
