/*
 * Starts two local Python services once per test process through StandIns, then checks the OnCall
 * proxy and Veact adapters against them. The service addresses reach the adapters through
 * environment variables, which the tests expect the adapters to read. The test that points those
 * variables at an unused port restores them in finally, so later tests see the running services
 * again. The data service keeps its state in a per-run temporary directory, which the error-report
 * test reads back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using selvoTra.Data.Shared;
using selvoTra.Data.Shared.OnCall;
using selvoTra.Shared;
using selvoTra.Shared.Adapter;
using selvoTra.Shared.Adapter.OnCallProxy;
using selvoTra.Shared.Adapter.Veact;
using Xunit;

namespace selvoTra.Tests
{
    /// <summary>
    /// Starts the data service and Veact stand-ins once and points the service address settings at
    /// them.
    /// </summary>
    public static class StandIns
    {
        /// <summary>
        /// A Guid makes the directory unique per test process. It is handed to dataservice.py as
        /// its state location.
        /// </summary>
        public static readonly string StateDirectory = Path.Combine(Path.GetTempPath(), "selvotra-state-" + Guid.NewGuid().ToString("N"));
        private static bool _started;

        /// <summary>
        /// The flag is set before any process starts, so a later call never starts the services a
        /// second time, even if the first start failed to reach them.
        /// </summary>
        public static void Start()
        {
            if (_started)
                return;
            _started = true;
            int dataPort = ClientTests.FreePort(), veactPort = ClientTests.FreePort();
            Run("dataservice.py", $"--port {dataPort} --state {StateDirectory}", dataPort);
            Run("veact.py", $"--port {veactPort}", veactPort);
            // The OnCall proxy and the SMS service share the single data service. The Veact token
            // endpoint is its /v1/oauth2/token path.
            Environment.SetEnvironmentVariable("SELVOTRA_ONCALLPROXY_URL", $"http://127.0.0.1:{dataPort}");
            Environment.SetEnvironmentVariable("SELVOTRA_SMSSERVICE_URL", $"http://127.0.0.1:{dataPort}");
            Environment.SetEnvironmentVariable("SELVOTRA_VEACT_AUTH_URL", $"http://127.0.0.1:{veactPort}/v1/oauth2/token");
            Environment.SetEnvironmentVariable("SELVOTRA_VEACT_DATA_URL", $"http://127.0.0.1:{veactPort}");
        }

        /// <summary>
        /// Starts the script from stubs/services with python3 and registers a kill for when the
        /// test process exits. It then tries a TCP connect up to 100 times, 50 ms apart (about 5
        /// s), and returns on the first success. If none succeeds, it returns without error after
        /// the loop.
        /// </summary>
        private static void Run(string script, string arguments, int port)
        {
            var process = Process.Start(new ProcessStartInfo("python3", $"{Path.Combine(SipChannelTests.Stubs(), "services", script)} {arguments}")
            { UseShellExecute = false });
            // Exceptions from Kill are swallowed, for instance when the process has already
            // exited.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { process.Kill(); } catch (Exception) { } };
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }

    public class ServiceTests
    {
        public ServiceTests()
        {
            StandIns.Start();
        }

        [Fact]
        public void OnCallProxyRefusesTheLicenceAndKeepsErrorReports()
        {
            var proxy = new OnCallProxyAdapter();
            // The data service refuses this licence. That is INVALID for verification and
            // AccessDenied for customer data, not a transport error.
            Assert.Equal(VerifyResultStatus.INVALID, proxy.VerifyAccount("4711", "DEMO-LICENSE"));
            Assert.Equal(RequestResultStatus.AccessDenied, proxy.RequestCustomerData(new ProxyDataRequest { OnCallID = "4711:x", CallFrom = "+4930123456" }).Status);
            Assert.True(proxy.SendErrorReport(new ClientErrorRequest { ID = "report-1", ErrorCodes = new System.Collections.Generic.List<int> { 1012 } }));
            // The report is expected to be appended to errorreports.jsonl in the state directory.
            Assert.Contains("report-1", File.ReadAllText(Path.Combine(StandIns.StateDirectory, "errorreports.jsonl")));
            Assert.True(proxy.CheckServerAccessibility().Success);

            // Nothing listens on a fresh free port. The same calls then give ERROR, RequestFailed
            // and failure, which tells refusal apart from an unreachable service.
            var nobody = new OnCallProxyAdapter("http://127.0.0.1:" + ClientTests.FreePort());
            Assert.Equal(VerifyResultStatus.ERROR, nobody.VerifyAccount("4711", "DEMO-LICENSE"));
            Assert.Equal(RequestResultStatus.RequestFailed, nobody.RequestCustomerData(new ProxyDataRequest()).Status);
            Assert.False(nobody.CheckServerAccessibility().Success);
        }

        [Fact]
        public void VeactAcceptsOnlyItsOwnCredentials()
        {
            // veact.py accepts this client ID and secret. The adapter becomes ACTIVE and stays
            // ACTIVE after both accessibility checks.
            var veact = new VeactAdapter { VeactClientID = "oncall-demo.ORG1", VeactClientSecret = "demo-secret", VeactOrganizationID = "ORG1" };
            Assert.True(veact.VerifyAccountData().CheckAccountResult);
            Assert.Equal(AdapterStatus.ACTIVE, veact.Status);
            Assert.True(veact.CheckDatahubAccessability().Success);
            Assert.True(veact.CheckAccountServerAccessability().Success);
            Assert.Equal(AdapterStatus.ACTIVE, veact.Status);

            var wrong = new VeactAdapter { VeactClientID = "oncall-demo.ORG1", VeactClientSecret = "guessed", VeactOrganizationID = "ORG1" };
            Assert.False(wrong.VerifyAccountData().CheckAccountResult);
            // A wrong secret records the unauthorized code in TokenErrors. Fixing the secret on
            // the same instance then verifies, so a failed attempt does not block later ones.
            Assert.Contains(ErrorCodesEnum.VEACT_GETTOKENRESPONSE_UNAUTHORIZED, wrong.TokenErrors.Codes);
            wrong.VeactClientSecret = "demo-secret";
            Assert.True(wrong.VerifyAccountData().CheckAccountResult);
        }

        [Fact]
        public void VeactChecksReportAnUnreachableServer()
        {
            string auth = Environment.GetEnvironmentVariable("SELVOTRA_VEACT_AUTH_URL");
            string data = Environment.GetEnvironmentVariable("SELVOTRA_VEACT_DATA_URL");
            var veact = new VeactAdapter { VeactClientID = "oncall-demo.ORG1", VeactClientSecret = "demo-secret", VeactOrganizationID = "ORG1" };
            Assert.True(veact.VerifyAccountData().CheckAccountResult);
            try
            {
                string nowhere = "http://127.0.0.1:" + ClientTests.FreePort();
                // The adapter was created before this change, so the checks are expected to read
                // the variables at call time.
                Environment.SetEnvironmentVariable("SELVOTRA_VEACT_AUTH_URL", nowhere);
                Environment.SetEnvironmentVariable("SELVOTRA_VEACT_DATA_URL", nowhere);
                Assert.False(veact.CheckDatahubAccessability().Success);
                Assert.False(veact.CheckAccountServerAccessability().Success);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SELVOTRA_VEACT_AUTH_URL", auth);
                Environment.SetEnvironmentVariable("SELVOTRA_VEACT_DATA_URL", data);
            }
        }
    }
}
