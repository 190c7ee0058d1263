/*
 * Loads and saves the client settings as one indented JSON file, converting between the runtime
 * ClientConfiguration graph and the StoredConfiguration shape written to disk. Loading reads and
 * deserializes the file, decrypts the on-call section and converts the communication, adapter and
 * call-info sections into their runtime types. Storing does the reverse: it encrypts the on-call
 * section and wraps the adapter data in a one-item list. The overloads without a file name resolve
 * the same default path, so a load and a store without a name work on the same file. The other
 * classes are settings holders whose constructors supply defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using selvoTra.Data.Shared;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration.Interfaces;
using ILog = log4net.ILog;

namespace selvoTra.Shared.Configuration
{
    /// <summary>
    /// Holds no state apart from the logger. Each overload forwards to the two-argument load or
    /// store. createDefaultIfNotExist is false unless passed, so the shorter load overloads return
    /// null, not a default, when the file is missing.
    /// </summary>
    public static class ConfigurationManager
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection. Every log call uses
        /// ?., so logging is skipped if this lookup yields null.
        /// </summary>
        private static readonly ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static IClientConfiguration LoadConfigurationFromFile()
        {
            return LoadConfigurationFromFile(GetConfigurationFileName());
        }

        public static IClientConfiguration LoadConfigurationFromFile(bool createDefaultIfNotExist)
        {
            return LoadConfigurationFromFile(GetConfigurationFileName(), createDefaultIfNotExist);
        }

        public static IClientConfiguration LoadConfigurationFromFile(string fileName)
        {
            return LoadConfigurationFromFile(fileName, false);
        }

        /// <summary>
        /// Returns null in two cases: the file is missing or deserializes to null while
        /// createDefaultIfNotExist is false, or any exception is thrown while reading,
        /// deserializing, decrypting or converting. Callers must check for null. Once the file
        /// deserializes to an object, a failure in a later step still yields null, not a default.
        /// </summary>
        public static IClientConfiguration LoadConfigurationFromFile(string fileName, bool createDefaultIfNotExist)
        {
            _logger?.Info("LoadConfiguration >>>");

            IClientConfiguration configuration = null;

            try
            {
                _logger?.Debug("LoadConfiguration > Loading content from file");

                // A missing file is read as empty, so with createDefaultIfNotExist a default is
                // built for it.
                var storedConfig = JsonConvert.DeserializeObject<StoredConfiguration>(File.Exists(fileName) ? File.ReadAllText(fileName) : string.Empty);

                // A missing file or one whose content deserializes to null reaches this branch,
                // for example an empty file.
                if (storedConfig == null)
                {
                    _logger?.Warn($"LoadConfiguration > Cannot deserialize configuration! Create default configuration = {createDefaultIfNotExist}");

                    if (createDefaultIfNotExist)
                    {
                        // The default is built in memory only and nothing is written to disk here;
                        // the caller must call StoreConfigurationToFile to create the file. The
                        // logging level is set to DEBUG, unlike the INFO default of
                        // LoggingConfiguration.
                        configuration = new ClientConfiguration
                        {
                            OnCallData = new SecuredOnCallConfigurationData(),
                            LocalServer = new LocalServerConfiguration(),
                            VeactData = new SecuredVeactConfigurationData(),
                            Logging = new LoggingConfiguration { Level = "DEBUG" },
                            Communication = new CommunicationConfiguration(),
                            Users = new UsersConfiguration(),
                            CallInfoPopup = new CallInfoConfiguration()
                        };
                    }
                }
                else
                {
                    // The on-call section is stored as an encrypted JSON string, so it is
                    // decrypted first and then deserialized, which reverses the order used when
                    // storing. Logging, LocalServer and User are taken as deserialized. The
                    // communication, adapter and call-info sections go through conversion helpers
                    // into their runtime types.
                    configuration = new ClientConfiguration
                    {
                        OnCallData = JsonConvert.DeserializeObject<SecuredOnCallConfigurationData>(SecurityHelper.Decrypt(storedConfig.OnCall)),
                        LocalServer = storedConfig.LocalServer,
                        VeactData = ConfigurationHelper.GetVeactAdapterData(storedConfig.Adapter),

                        Logging = storedConfig.Logging,

                        Communication = storedConfig.Communication.ToCommunicationConfiguration(),
                        Users = storedConfig.User,
                        CallInfoPopup = storedConfig.CallInfoPopup.ToCallInfoConfiguration()
                    };

                    _logger?.Info("LoadConfiguration > configuration loaded and initialized");
                }
            }
            catch (Exception e)
            {
                _logger?.Error($"LoadConfiguration > Cannot load configuration from file. Reason: {e.Message}");
                System.Console.WriteLine(e.Message ?? "");
            }

            _logger?.Info("LoadConfiguration <<<");

            return configuration;
        }

        /// <summary>
        /// This extension method writes to the default file beside the executing assembly, the same
        /// path the parameterless load reads.
        /// </summary>
        public static bool StoreConfigurationToFile(this IClientConfiguration configuration)
        {
            return StoreConfigurationToFile(configuration, GetConfigurationFileName());
        }

        /// <summary>
        /// Returns false only when writing the file fails. The stored form is built outside the try
        /// block, so exceptions there reach the caller instead of producing false. One example is
        /// an InvalidCastException when Communication.LocalCache is not a LocalCacheConfiguration.
        /// </summary>
        public static bool StoreConfigurationToFile(this IClientConfiguration configuration, string fileName)
        {
            bool result = true;

            _logger?.Info("StoreConfiguration >>>");

            // The on-call data is serialized to JSON and then passed through
            // SecurityHelper.Encrypt, so the file holds only that returned string;
            // LoadConfigurationFromFile decrypts before it deserializes. The adapter data becomes
            // a list with exactly one entry.
            IStorableConfiguration storableConfiguration = new StoredConfiguration
            {
                OnCall = SecurityHelper.Encrypt(JsonConvert.SerializeObject(configuration.OnCallData)),

                Communication = new StoredCommunicationConfiguration
                {
                    General = configuration.Communication.General.ToStorableGeneralConfiguration(),
                    LocalCache = (LocalCacheConfiguration)configuration.Communication.LocalCache,
                    Channels = configuration.Communication.Channels.ToStorableCommunicationChannelConfigurations()
                },

                Logging = configuration.Logging,
                LocalServer = configuration.LocalServer,
                Adapter = new List<StoredAdapterConfiguration>
                {
                    configuration.VeactData.ToStoringAdapterConfiguration()
                },
                User = configuration.Users,

                CallInfoPopup = configuration.CallInfoPopup.ToStorableCallInfoConfiguration()
            };

            try
            {
                // WriteAllText creates the file or replaces its whole content with the indented
                // JSON.
                File.WriteAllText(fileName, JsonConvert.SerializeObject(storableConfiguration, Formatting.Indented));
                _logger?.Info("StoreConfiguration > Konfiguration gespeichert.");
            }
            catch (Exception e)
            {
                _logger?.Error($"StoreConfiguration > Die Konfigurationsdatei konnte nicht "
                              + $"gespeichert werden. Grund: {e.Message}");
                result = false;
            }

            _logger?.Info("StoreConfiguration <<<");

            return result;
        }

        private static string GetConfigurationFileName()
        {
            // Uses the directory of the executing assembly, not the current directory. If
            // GetDirectoryName returns null, combining with an empty string leaves just the file
            // name, which is then resolved against the current directory.
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty , "Client.Configuration.json");
        }

    }

    /// <summary>
    /// Runtime form of the configuration. The constructor gives every section a non-null default
    /// instance.
    /// </summary>
    public class ClientConfiguration : IClientConfiguration
    {
        public ICommunicationConfiguration Communication { get; set; }

        public SecuredOnCallConfigurationData OnCallData { get; set; }

        public SecuredVeactConfigurationData VeactData { get; set; }

        public LocalServerConfiguration LocalServer { get; set; }

        public LoggingConfiguration Logging { get; set; }

        public UsersConfiguration Users { get; set; }

        public CallInfoConfiguration CallInfoPopup { get; set; }

        public ClientConfiguration()
        {
            Communication = new CommunicationConfiguration();

            OnCallData = new SecuredOnCallConfigurationData();
            VeactData = new SecuredVeactConfigurationData();
            LocalServer = new LocalServerConfiguration();
            Logging = new LoggingConfiguration();

            Users = new UsersConfiguration();

            CallInfoPopup = new CallInfoConfiguration();
        }
    }

    /// <summary>
    /// Marked obsolete with error set to true, so any code that references this type fails to
    /// compile.
    /// </summary>
    [Obsolete("Auf ClientConfiguration umstellen", true)]
    public class ClientConfigurationFile
    {
        public ClientConfigurationFile()
        {
            Communication = new CommunicationConfiguration();
            LocalServer = new LocalServerConfiguration();
            Logging = new LoggingConfiguration();
        }

        public LocalServerConfiguration LocalServer { get; set; }

        public ICommunicationConfiguration Communication { get; set; }

        public string OnCallData { get; set; }

        public string VeactData { get; set; }

        public LoggingConfiguration Logging { get; set; }
    }

    /// <summary>
    /// Cache settings that default to Enabled true and MaxItems 15. StoreConfigurationToFile casts
    /// the runtime cache settings to this concrete class.
    /// </summary>
    public class LocalCacheConfiguration : ILocalCacheConfiguration
    {
        public bool Enabled { get; set; }

        public int MaxItems { get; set; }

        public LocalCacheConfiguration()
        {
            Enabled = true;
            MaxItems = 15;
        }
    }

    /// <summary>
    /// Local server section, disabled by default. The address and ID strings start as null and
    /// ServerPort as 0 until set.
    /// </summary>
    public class LocalServerConfiguration
    {
        public bool Enabled { get; set; }

        public string ServerID { get; set; }

        public string ServerIPAddress { get; set; }

        public int ServerPort { get; set; }

        public string ClientIPAddress { get; set; }

        public LocalServerConfiguration()
        {
            Enabled = false;
        }
    }

    /// <summary>
    /// Copied unchanged between the stored and runtime forms. Defaults to an empty directory, level
    /// INFO and non-null error-report settings.
    /// </summary>
    public class LoggingConfiguration
    {
        public string Directory { get; set; }

        public string Level { get; set; }

        public ReportErrorConfiguration ReportErrors { get; set; }

        public LoggingConfiguration()
        {
            Directory = string.Empty;
            Level = "INFO";
            ReportErrors = new ReportErrorConfiguration();
        }
    }

    /// <summary>
    /// Both switches start false and the response address starts empty rather than null.
    /// </summary>
    public class ReportErrorConfiguration
    {
        public bool DisableReportByUser { get; set; }

        public bool DisableAutomaticReport { get; set; }

        public string SupportResponseEmail { get; set; }

        public ReportErrorConfiguration()
        {
            DisableAutomaticReport = false;
            DisableReportByUser = false;
            SupportResponseEmail = string.Empty;
        }
    }

    /// <summary>
    /// Held in memory in plain form; in the file it appears only inside the encrypted OnCall
    /// string.
    /// </summary>
    public class SecuredOnCallConfigurationData
    {
        public string CustomerID { get; set; }

        public string LicenseCode { get; set; }
        /// <summary>
        /// Marked obsolete without the error flag, so any use gives only a compiler warning.
        /// </summary>
        [Obsolete("Bitte auf LicenseCode umstellen")]
        public string LicenseCode1 { get; set; }

        public SecuredOnCallConfigurationData()
        {
            LicenseCode = String.Empty;
        }
    }

    /// <summary>
    /// GrantType is preset. DefaultPortalUrl starts as a template that contains an {ORGANIZATIONID}
    /// placeholder in braces.
    /// </summary>
    public class SecuredVeactConfigurationData
    {
        public string OrganizationID { get; set; }

        public string ClientID { get; set; }

        public string ClientSecret { get; set; }

        public string GrantType { get; set; }

        public string DefaultPortalUrl { get; set; }

        public SecuredVeactConfigurationData()
        {
            GrantType = "client_credentials";
            DefaultPortalUrl = "https://asmc.veact.net/organisation/{ORGANIZATIONID}";
        }

    }

    /// <summary>
    /// The constructor sets nothing, so the strings start null, RemotePort 0 and UseProxy false.
    /// </summary>
    public class StoredNetworkConfiguration : IStorableNetworkConfiguration
    {
        public string Domain { get; set; }

        public string Protocol { get; set; }

        public int RemotePort { get; set; }

        public bool UseProxy { get; set; }

        public string ProxyAddress { get; set; }

        public StoredNetworkConfiguration()
        {

        }
    }

    /// <summary>
    /// Name and Data start empty rather than null.
    /// </summary>
    public class StoredAdapterConfiguration : IStorableAdapterConfiguration
    {
        public string Name { get; set; }

        public string Data { get; set; }

        public StoredAdapterConfiguration()
        {
            Name = string.Empty;
            Data = string.Empty;
        }
    }

    /// <summary>
    /// Timeouts uses the same type as the runtime form, while Layout keeps colours as strings.
    /// </summary>
    public class StoredCallInfoConfiguration : IStorableCallInfoConfiguration
    {
        public CallInfoBehaviorConfiguration Timeouts { get; set; }

        public StoredCallInfoLayoutConfiguration Layout { get; set; }

        public StoredCallInfoConfiguration()
        {
            Timeouts = new CallInfoBehaviorConfiguration();
            Layout = new StoredCallInfoLayoutConfiguration();
        }
    }

    /// <summary>
    /// Defaults are TimeOut 45, TimeOutOnMissing 10 and the other three 5; the unit is not set in
    /// this class.
    /// </summary>
    public class CallInfoBehaviorConfiguration : ICallInfoBehaviorConfiguration
    {
        public int TimeOut { get; set; }

        public int TimeOutOnVeact { get; set; }

        public int TimeOutOnMute { get; set; }

        public int TimeOutOnConnected { get; set; }

        public int TimeOutOnMissing { get; set; }

        public CallInfoBehaviorConfiguration()
        {
            TimeOut = 45;
            TimeOutOnVeact = 5;
            TimeOutOnMute = 5;
            TimeOutOnConnected = 5;
            TimeOutOnMissing = 10;
        }
    }

    /// <summary>
    /// The colour strings start null; only the two offsets are set, both to 0.
    /// </summary>
    public class StoredCallInfoLayoutConfiguration : IStorableCallInfoLayoutConfiguration
    {
        public string BackColor { get; set; }

        public string BackColorAlternate { get; set; }

        public string BackColorOnConnected { get; set; }

        public string BackColorOnDisconnected { get; set; }

        public string BackColorOnMissing { get; set; }

        public int OffsetVertical { get; set; }

        public int OffsetHorizontal { get; set; }

        public StoredCallInfoLayoutConfiguration()
        {
            OffsetVertical = 0;
            OffsetHorizontal = 0;
        }
    }

    /// <summary>
    /// Runtime layout that holds parsed colours, which ColorTranslator.FromHtml builds from HTML
    /// hex strings. The offsets are named top and left here, but vertical and horizontal in the
    /// stored form.
    /// </summary>
    public class CallInfoLayoutConfiguration : ICallInfoLayoutConfiguration
    {
        public Color BackColor { get; set; }

        public Color BackColorAlternate { get; set; }

        public Color BackColorOnConnected { get; set; }

        public Color BackColorOnDisconnected { get; set; }

        public Color BackColorOnMissing { get; set; }

        public int OffsetTop { get; set; }

        public int OffsetLeft { get; set; }

        public CallInfoLayoutConfiguration()
        {
            BackColor = ColorTranslator.FromHtml("#FFE5CC");
            BackColorAlternate = ColorTranslator.FromHtml("#DDC5AA");
            BackColorOnConnected = ColorTranslator.FromHtml("#CCCCCC");
            BackColorOnDisconnected = ColorTranslator.FromHtml("#CCCCCC");
            BackColorOnMissing = ColorTranslator.FromHtml("#CCCCCC");
            // OffsetLeft is not assigned, so it keeps the int default of 0.
            OffsetTop = 0;
        }
    }

    /// <summary>
    /// Runtime call-info section that pairs the shared timeout type with the Color-based layout.
    /// </summary>
    public class CallInfoConfiguration : ICallInfoConfiguration
    {
        public CallInfoBehaviorConfiguration Timeouts { get; set; }

        public CallInfoLayoutConfiguration Layout { get; set; }

        public CallInfoConfiguration()
        {
            Timeouts = new CallInfoBehaviorConfiguration();
            Layout = new CallInfoLayoutConfiguration();
        }
    }

    /// <summary>
    /// One channel entry in the stored communication section. Network stays null unless set and is
    /// then written to the JSON as null.
    /// </summary>
    public class StoredCommunicationChannelConfiguration : IStorableCommunicationChannelConfiguration
    {
        public int ID { get; set; }

        public string ChannelType { get; set; }

        public string Title { get; set; }

        public string Name { get; set; }

        public string Extension { get; set; }

        public bool IgnoreChannel { get; set; }

        public string ProcessCode { get; set; }

        public string CredentialData { get; set; }

        public StoredNetworkConfiguration Network { get; set; }

        public StoredCommunicationChannelConfiguration()
        {
            IgnoreChannel = false;
            ProcessCode = string.Empty;
            CredentialData = string.Empty;
            Network = null;
        }
    }

    /// <summary>
    /// All three parts start non-null, so a stored section that lacks any of them keeps these
    /// defaults after deserialization.
    /// </summary>
    public class StoredCommunicationConfiguration : IStorableCommunicationConfiguration
    {
        public StoredCommunicationGeneralConfiguration General { get; set; }

        public LocalCacheConfiguration LocalCache { get; set; }

        public List<StoredCommunicationChannelConfiguration> Channels { get; set; }

        public StoredCommunicationConfiguration()
        {
            General = new StoredCommunicationGeneralConfiguration();
            LocalCache = new LocalCacheConfiguration();
            Channels = new List<StoredCommunicationChannelConfiguration>();
        }
    }

    /// <summary>
    /// Only HarmonizeRules is initialized; the numbers start at 0, the flags false and the strings
    /// null.
    /// </summary>
    public class StoredCommunicationGeneralConfiguration : IStorableCommunicationGeneralConfiguration
    {
        public List<StoredPhoneHarmonizeRule> HarmonizeRules { get; set; }

        public int LengthInternalNumbers { get; set; }

        public bool IgnoreInternalCalls { get; set; }

        public bool IgnoreOutgoingCalls { get; set; }

        public string PhoneCountryCode { get; set; }

        public string PhoneAreaCode { get; set; }

        public string PublicLinePrefix { get; set; }

        public bool AutomaticReOpenChannels { get; set; }

        public int ChannelStateCheckInterval { get; set; }

        public StoredCommunicationGeneralConfiguration()
        {
            HarmonizeRules = new List<StoredPhoneHarmonizeRule>();
        }
    }

    /// <summary>
    /// Shape of the JSON file. Every section starts non-null, so a section missing from the file
    /// keeps its default after deserialization, while an explicit null in the file replaces it.
    /// </summary>
    public class StoredConfiguration : IStorableConfiguration
    {
        /// <summary>
        /// Holds the encrypted JSON of the on-call data, not plain values.
        /// </summary>
        public string OnCall { get; set; }

        public LoggingConfiguration Logging { get; set; }

        public LocalServerConfiguration LocalServer { get; set; }

        public StoredCommunicationConfiguration Communication { get; set; }

        /// <summary>
        /// StoreConfigurationToFile always puts exactly one entry in this list.
        /// </summary>
        public List<StoredAdapterConfiguration> Adapter { get; set; }

        public UsersConfiguration User { get; set; }

        public StoredCallInfoConfiguration CallInfoPopup { get; set; }

        public StoredConfiguration()
        {
            OnCall = string.Empty;
            LocalServer = new LocalServerConfiguration();
            Logging = new LoggingConfiguration();
            Communication = new StoredCommunicationConfiguration();
            Adapter = new List<StoredAdapterConfiguration>();
            User = new UsersConfiguration();
            CallInfoPopup = new StoredCallInfoConfiguration();
        }
    }

    /// <summary>
    /// The constructor sets nothing, so Priority starts at 0 and Code and Command start null.
    /// </summary>
    public class StoredPhoneHarmonizeRule : IPhoneHarmonizeRule
    {
        public int Priority { get; set; }

        public string Code { get; set; }

        public string Command { get; set; }

        public StoredPhoneHarmonizeRule()
        {
        }
    }

    /// <summary>
    /// Per-user entry. Channels starts as an empty list of IDs, and Blocked and AllChannels start
    /// false.
    /// </summary>
    public class UserConfiguration : IStorableUserConfiguration
    {
        public string AccountName { get; set; }

        public bool Blocked { get; set; }

        public bool AllChannels { get; set; }

        public List<int> Channels { get; set; }

        public UserConfiguration()
        {
            AccountName = string.Empty;
            Blocked = false;
            AllChannels = false;
            Channels = new List<int>();
        }
    }

    /// <summary>
    /// Copied unchanged between the stored and runtime forms; both parts start non-null.
    /// </summary>
    public class UsersConfiguration : IStorableUsersConfiguration
    {
        public UsersGeneralConfiguration General { get; set; }

        public List<UserConfiguration> UserList { get; set; }

        public UsersConfiguration()
        {
            General = new UsersGeneralConfiguration();
            UserList = new List<UserConfiguration>();
        }
    }

    /// <summary>
    /// IgnoreUnknownUser starts false.
    /// </summary>
    public class UsersGeneralConfiguration : IStorableUsersGeneralConfiguration
    {
        public bool IgnoreUnknownUser { get; set; }

        public UsersGeneralConfiguration()
        {
            IgnoreUnknownUser = false;
        }
    }

}
