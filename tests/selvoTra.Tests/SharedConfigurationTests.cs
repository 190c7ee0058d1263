/*
 * Checks three things: the shared configuration's file round trip, the loader on missing and empty
 * files, and two helpers, the ToColor string extension and VeactToken's parsing of token
 * responses. The round-trip test fills every section and stores it. It then asserts that the three
 * secrets do not appear as plain text in the file and reads every value back through a fresh load.
 * TempFile supplies the scratch files.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using selvoTra.Shared.Adapter.Veact;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration;
using Xunit;

namespace selvoTra.Tests
{
    public class SharedConfigurationTests
    {
        [Fact]
        public void StoredConfigurationReadsBackWithSecuredPartsEncrypted()
        {
            // Loading an empty file with true gives a new configuration rather than null, as the
            // next test also shows.
            var configuration = ConfigurationManager.LoadConfigurationFromFile(TempFile(""), true);
            configuration.OnCallData.CustomerID = "C-4711";
            configuration.OnCallData.LicenseCode = "LIC-SECRET";
            configuration.VeactData.ClientID = "veact-client";
            configuration.VeactData.ClientSecret = "veact-secret";
            configuration.Communication.General.HarmonizeRules.Add(new PhoneHarmonizeRule { Priority = 1, Code = "0049", Command = "remove" });
            configuration.Communication.Channels.Add(new CommunicationChannelConfiguration
            {
                ID = 2, ChannelType = CommunicationChannelTypeEnum.VOIP, Name = "sip", Extension = "201",
                Credentials = new CommunicationChannelCredentials { AuthID = "201", AuthSecret = "sip-secret" },
                Network = new NetworkConfiguration { Domain = "127.0.0.1", RemotePort = 5060 }
            });
            // The channels are added with IDs 2 then 1, and read back by ID through Find, so the
            // assertions do not depend on list order.
            configuration.Communication.Channels.Add(new CommunicationChannelConfiguration { ID = 1, ChannelType = CommunicationChannelTypeEnum.TAPI, Name = "line", Extension = "7" });
            configuration.Users.UserList.Add(new UserConfiguration { AccountName = "anna", Channels = new List<int> { 2 } });
            configuration.CallInfoPopup.Timeouts.TimeOutOnMissing = 17;

            string file = TempFile("");
            Assert.True(configuration.StoreConfigurationToFile(file));
            string text = File.ReadAllText(file);
            // Only the licence code, the Veact client secret and the SIP auth secret are required
            // to be absent. The customer ID and client ID may appear.
            foreach (var secret in new[] { "LIC-SECRET", "veact-secret", "sip-secret" })
                Assert.DoesNotContain(secret, text);

            var loaded = ConfigurationManager.LoadConfigurationFromFile(file);
            Assert.Equal("C-4711", loaded.OnCallData.CustomerID);
            Assert.Equal("LIC-SECRET", loaded.OnCallData.LicenseCode);
            Assert.Equal("veact-secret", loaded.VeactData.ClientSecret);
            var sip = loaded.Communication.Channels.Find(c => c.ID == 2);
            Assert.Equal(CommunicationChannelTypeEnum.VOIP, sip.ChannelType);
            Assert.Equal("sip-secret", sip.Credentials.AuthSecret);
            Assert.Equal(5060, sip.Network.RemotePort);
            Assert.Equal(CommunicationChannelTypeEnum.TAPI, loaded.Communication.Channels.Find(c => c.ID == 1).ChannelType);
            Assert.Contains(loaded.Communication.General.HarmonizeRules, r => r.Code == "0049" && r.Command == "remove");
            Assert.Equal(new List<int> { 2 }, loaded.Users.UserList.Find(u => u.AccountName == "anna").Channels);
            Assert.Equal(17, loaded.CallInfoPopup.Timeouts.TimeOutOnMissing);
        }

        [Fact]
        public void MissingOrEmptyFileGivesWhatTheLoaderPromises()
        {
            // A path in a missing directory, loaded with true, still gives a configuration with a
            // Communication section.
            Assert.NotNull(ConfigurationManager.LoadConfigurationFromFile(Path.Combine(Path.GetTempPath(), "none", "x.json"), true).Communication);
            // An empty file without the flag yields null, while the same file with true yields a
            // new configuration.
            Assert.Null(ConfigurationManager.LoadConfigurationFromFile(TempFile("")));
            Assert.NotNull(ConfigurationManager.LoadConfigurationFromFile(TempFile(""), true).Communication);
        }

        [Fact]
        public void ToColorFallsBackOnInvalidValues()
        {
            // A value without '#' is still read as an HTML colour. An unparsable value or a null
            // string falls back to the default, and a default without '#' is read the same way.
            Assert.Equal(ColorTranslator.FromHtml("#112233"), "112233".ToColor("#FFFFFF"));
            Assert.Equal(ColorTranslator.FromHtml("#DDC5AA"), "not-a-colour".ToColor("#DDC5AA"));
            Assert.Equal(ColorTranslator.FromHtml("#FFE5CC"), ((string)null).ToColor("FFE5CC"));
        }

        [Fact]
        public void VeactTokenReadsTokenErrorAndEmptyBodies()
        {
            var token = new VeactToken();
            // AuthorizationString joins token_type and access_token with a space: "Bearer" and
            // "abc" give "Bearer abc".
            token.InitializeFromResponse("{\"token_type\":\"Bearer\",\"access_token\":\"abc\",\"expires_in\":3600}");
            Assert.False(token.HasError);
            Assert.Equal("Bearer abc", token.AuthorizationString);
            Assert.Equal(3600, token.ExpiresIn);

            var refused = new VeactToken();
            refused.InitializeFromResponse("{\"error\":\"invalid_client\"}");
            // An error body is reported as code 1001 and an empty body as 1005.
            Assert.Equal("1001", refused.ErrorsAsList);

            var empty = new VeactToken();
            empty.InitializeFromResponse("");
            Assert.Equal("1005", empty.ErrorsAsList);
        }

        /// <summary>
        /// GetTempFileName creates the file, and WriteAllText overwrites it, so content "" leaves
        /// an existing, empty file.
        /// </summary>
        internal static string TempFile(string content)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, content);
            return file;
        }
    }
}
