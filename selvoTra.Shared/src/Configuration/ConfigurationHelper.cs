/*
 * Converts between the in-memory configuration objects and their stored forms as pairs of
 * extension methods: channels, network, general settings with their phone rules, users, call-info
 * layout, and the VEACT adapter entry. Channel credentials and adapter data are serialized to JSON
 * and encrypted by SecurityHelper on the way out, then decrypted and deserialized on the way back,
 * so both directions rely on the same helper. Enums become uppercase strings and colors become
 * HTML strings, and each is parsed back with a fallback. The log4net logger set up in the static
 * constructor is used only when a color fails to parse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

using log4net;
using log4net.Config;
using Newtonsoft.Json;
using selvoTra.Data.Shared;

using selvoTra.Shared.Adapter;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.Shared.Users;
using selvoTra.Shared.Users.Interfaces;

namespace selvoTra.Shared.Configuration
{
    public static class ConfigurationHelper
    {
        private static readonly ILog _logger;

        /// <summary>
        /// Runs once before first use of any member. It fetches a logger named after this class and
        /// loads log4net settings from the application configuration through XmlConfigurator.
        /// </summary>
        static ConfigurationHelper()
        {
            _logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Copies the channel field by field into its stored form. ChannelType goes through
        /// ToNamedString, so UNDEFINED is stored as an empty string. A TAPI channel stores empty
        /// credential data, while every other type stores its Credentials as JSON encrypted by
        /// SecurityHelper. A null channelConfig throws at the first property read.
        /// </summary>
        public static StoredCommunicationChannelConfiguration ToStorableChannelConfiguration(this ICommunicationChannelConfiguration channelConfig)
        {
            return new StoredCommunicationChannelConfiguration
            {
                ID = channelConfig.ID,
                ChannelType = channelConfig.ChannelType.ToNamedString(),
                Name = channelConfig.Name,
                Title = channelConfig.Title,
                Extension = channelConfig.Extension,
                IgnoreChannel = channelConfig.IgnoreChannel,
                ProcessCode = channelConfig.ProcessCode,
                CredentialData = channelConfig.ChannelType == CommunicationChannelTypeEnum.TAPI ?
                                    string.Empty :
                                    SecurityHelper.Encrypt(JsonConvert.SerializeObject(channelConfig.Credentials)),
                Network = channelConfig.Network.ToStoredNetworkConfiguration()
            };
        }

        /// <summary>
        /// Reverses ToStorableChannelConfiguration: it decrypts CredentialData and then
        /// deserializes it into CommunicationChannelCredentials. The initializer runs after the
        /// constructor and replaces its defaults, so a stored Network of null leaves Network null
        /// rather than the UDP/5060 default.
        /// </summary>
        public static ICommunicationChannelConfiguration ToChannelConfiguration(this StoredCommunicationChannelConfiguration storedConfig)
        {
            return new CommunicationChannelConfiguration
            {
                ID = storedConfig.ID,
                ChannelType = storedConfig.ChannelType.ToChannelType(),
                Name = storedConfig.Name,
                Title = storedConfig.Title,
                Extension = storedConfig.Extension,
                IgnoreChannel = storedConfig.IgnoreChannel,
                ProcessCode = storedConfig.ProcessCode,
                Credentials = JsonConvert.DeserializeObject<CommunicationChannelCredentials>
                                (SecurityHelper.Decrypt(storedConfig.CredentialData)),
                Network = storedConfig.Network.ToNetworkConfiguration()
            };
        }

        /// <summary>
        /// Returns null for null, so a missing network round-trips as null. Protocol is written as
        /// "TCP" only for TCP, and any other enum value is stored as "UDP".
        /// </summary>
        public static StoredNetworkConfiguration ToStoredNetworkConfiguration(this INetworkConfiguration network)
        {
            if (network == null)
                return null;

            return new StoredNetworkConfiguration
            {
                Domain = network.Domain,
                RemotePort = network.RemotePort,
                Protocol =network.Protocol == NetworkProtocolEnum.TCP? "TCP":"UDP",
                UseProxy = network.UseProxy,
                ProxyAddress = network.ProxyAddress
            };
        }

        /// <summary>
        /// Null in, null out. Protocol is matched after ToUpper, so "tcp" and "TCP" both give TCP
        /// and any other string, such as "udp" or "SCTP", gives UDP. A null Protocol string throws.
        /// </summary>
        public static INetworkConfiguration ToNetworkConfiguration(this StoredNetworkConfiguration storedNetwork)
        {
            if (storedNetwork == null)
                return null;

            return new NetworkConfiguration
            {
                Domain = storedNetwork.Domain,
                Protocol = storedNetwork.Protocol.ToUpper().Equals("TCP") ? NetworkProtocolEnum.TCP : NetworkProtocolEnum.UDP,
                RemotePort = storedNetwork.RemotePort,
                UseProxy = storedNetwork.UseProxy,
                ProxyAddress = storedNetwork.ProxyAddress
            };
        }

        /// <summary>
        /// Matches without regard to case, so "voip" gives VOIP. Any other text gives UNDEFINED,
        /// including the empty string that ToNamedString writes for UNDEFINED, so that value
        /// survives a round trip. A null string throws.
        /// </summary>
        public static CommunicationChannelTypeEnum ToChannelType(this string channelTypeString)
        {
            switch (channelTypeString.ToUpper())
            {
                case "VOIP":
                    return CommunicationChannelTypeEnum.VOIP;

                case "MAIL":
                    return CommunicationChannelTypeEnum.MAIL;

                case "TAPI":
                    return CommunicationChannelTypeEnum.TAPI;

                default:
                    return CommunicationChannelTypeEnum.UNDEFINED;
            }
        }

        /// <summary>
        /// Writes the uppercase names that ToChannelType accepts, unlike DisplayName with its
        /// labels such as "VoIP". Values without a name become an empty string.
        /// </summary>
        public static string ToNamedString(this CommunicationChannelTypeEnum channelType)
        {
            switch (channelType)
            {
                case CommunicationChannelTypeEnum.VOIP:
                    return "VOIP";

                case CommunicationChannelTypeEnum.TAPI:
                    return "TAPI";

                case CommunicationChannelTypeEnum.MAIL:
                    return "MAIL";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Converts each channel in order. A null list gives an empty list through the
        /// null-conditional call.
        /// </summary>
        public static List<StoredCommunicationChannelConfiguration> ToStorableCommunicationChannelConfigurations(this List<ICommunicationChannelConfiguration> channelList)
        {
            var resultList = new List<StoredCommunicationChannelConfiguration>();
            channelList?.ForEach((c) =>
            {
                resultList.Add(c.ToStorableChannelConfiguration());
            });
            return resultList;
        }

        /// <summary>
        /// Converts in order. channelList must not be null, since ForEach is called on it directly.
        /// </summary>
        public static List<ICommunicationChannelConfiguration> ToCommunicationChannelConfigurations(this List<StoredCommunicationChannelConfiguration> channelList)
        {
            var resultList = new List<ICommunicationChannelConfiguration>();
            channelList.ForEach((c) =>
            {
                resultList.Add(c.ToChannelConfiguration());
            });
            return resultList;
        }

        /// <summary>
        /// The null-conditional only covers a null storedConfig. In that case General and Channels
        /// fall back to new defaults, and LocalCache becomes null, overwriting the constructor's
        /// cache object. When storedConfig exists, its General and Channels must be non-null,
        /// because the converters read them without checks.
        /// </summary>
        public static ICommunicationConfiguration ToCommunicationConfiguration(this StoredCommunicationConfiguration storedConfig)
        {
            return new CommunicationConfiguration
            {
                General = storedConfig?.General.ToCommunicationGeneralConfiguration() ?? new CommunicationGeneralConfiguration(),
                LocalCache = storedConfig?.LocalCache,
                Channels = storedConfig?.Channels.ToCommunicationChannelConfigurations() ?? new List<ICommunicationChannelConfiguration>()
            };
        }

        /// <summary>
        /// Field-by-field copy of priority, code and command. A null rule throws.
        /// </summary>
        public static StoredPhoneHarmonizeRule ToStoredPhoneHarmonizeRule(this IPhoneHarmonizeRule rule)
        {
            return new StoredPhoneHarmonizeRule
            {
                Priority = rule.Priority,
                Code = rule.Code,
                Command = rule.Command
            };
        }

        /// <summary>
        /// Inverse of ToStoredPhoneHarmonizeRule: builds a PhoneHarmonizeRule with the same three
        /// values.
        /// </summary>
        public static IPhoneHarmonizeRule ToPhoneHarmonizeRule(this StoredPhoneHarmonizeRule rule)
        {
            return new PhoneHarmonizeRule
            {
                Priority = rule.Priority,
                Code = rule.Code,
                Command = rule.Command
            };
        }

        /// <summary>
        /// Keeps list order and does not sort by Priority. A null list throws.
        /// </summary>
        public static List<StoredPhoneHarmonizeRule> ToStoredPhoneHarmonizeRules(this List<IPhoneHarmonizeRule> rulesList)
        {
            var resultList = new List<StoredPhoneHarmonizeRule>();
            rulesList.ForEach((r) =>
            {
                resultList.Add(r.ToStoredPhoneHarmonizeRule());
            });
            return resultList;
        }

        /// <summary>
        /// Same order-preserving copy in the reading direction. A null list throws.
        /// </summary>
        public static List<IPhoneHarmonizeRule> ToPhoneHarmonizeRules(this List<StoredPhoneHarmonizeRule> rulesList)
        {
            var resultList = new List<IPhoneHarmonizeRule>();
            rulesList.ForEach((r) =>
            {
                resultList.Add(r.ToPhoneHarmonizeRule());
            });
            return resultList;
        }

        /// <summary>
        /// Copies every general setting. HarmonizeRules must be non-null, which the
        /// CommunicationGeneralConfiguration constructor ensures for new instances.
        /// </summary>
        public static StoredCommunicationGeneralConfiguration ToStorableGeneralConfiguration(this ICommunicationGeneralConfiguration generalConfig)
        {
            return new StoredCommunicationGeneralConfiguration
            {
                HarmonizeRules = generalConfig.HarmonizeRules.ToStoredPhoneHarmonizeRules(),
                AutomaticReOpenChannels = generalConfig.AutomaticReOpenChannels,
                ChannelStateCheckInterval = generalConfig.ChannelStateCheckInterval,
                IgnoreInternalCalls = generalConfig.IgnoreInternalCalls,
                IgnoreOutgoingCalls = generalConfig.IgnoreOutgoingCalls,
                LengthInternalNumbers = generalConfig.LengthInternalNumbers,
                PhoneAreaCode = generalConfig.PhoneAreaCode,
                PhoneCountryCode = generalConfig.PhoneCountryCode,
                PublicLinePrefix = generalConfig.PublicLinePrefix

            };
        }

        /// <summary>
        /// Replaces all constructor defaults with stored values, so a stored LengthInternalNumbers
        /// of 0 stays 0 instead of becoming 4. The stored HarmonizeRules must not be null.
        /// </summary>
        public static ICommunicationGeneralConfiguration ToCommunicationGeneralConfiguration(this StoredCommunicationGeneralConfiguration storedConfig)
        {
            return new CommunicationGeneralConfiguration
            {
                HarmonizeRules = storedConfig.HarmonizeRules.ToPhoneHarmonizeRules(),
                AutomaticReOpenChannels = storedConfig.AutomaticReOpenChannels,
                ChannelStateCheckInterval = storedConfig.ChannelStateCheckInterval,
                IgnoreInternalCalls = storedConfig.IgnoreInternalCalls,
                IgnoreOutgoingCalls = storedConfig.IgnoreOutgoingCalls,
                LengthInternalNumbers = storedConfig.LengthInternalNumbers,
                PhoneAreaCode = storedConfig.PhoneAreaCode,
                PhoneCountryCode = storedConfig.PhoneCountryCode,
                PublicLinePrefix = storedConfig.PublicLinePrefix
            };
        }

        #region adapter-configuration
        /// <summary>
        /// Decrypts the entry's Data with SecurityHelper and deserializes the JSON into
        /// SecuredVeactConfigurationData. This is the inverse of ToStoringAdapterConfiguration.
        /// </summary>
        public static SecuredVeactConfigurationData ToVeactConfigurationData(this IStorableAdapterConfiguration storedValue)
        {
            var veactData = JsonConvert.DeserializeObject<SecuredVeactConfigurationData>
                                (SecurityHelper.Decrypt(storedValue.Data));
            return veactData;
        }

        /// <summary>
        /// Serializes first, then encrypts, and names the entry "VEACT" so GetVeactAdapterData can
        /// find it.
        /// </summary>
        public static StoredAdapterConfiguration ToStoringAdapterConfiguration(this SecuredVeactConfigurationData veactData)
        {
            return new StoredAdapterConfiguration
            {
                Name = "VEACT",
                Data = SecurityHelper.Encrypt(JsonConvert.SerializeObject(veactData))
            };
        }

        /// <summary>
        /// Picks the first entry whose Name equals "VEACT" regardless of case, so with duplicates
        /// the earliest one wins, and returns null when there is none. Every entry checked before a
        /// match must have a non-null Name.
        /// </summary>
        public static SecuredVeactConfigurationData GetVeactAdapterData(this List<StoredAdapterConfiguration>  adapterList)
        {
            var veactEntry = adapterList.FirstOrDefault((a) => a.Name.ToUpper().Equals("VEACT"));
            return veactEntry == null ? null : veactEntry.ToVeactConfigurationData();
        }
        #endregion

        #region user-configuration
        /// <summary>
        /// Copies the four user fields one to one. A null storedUser throws.
        /// </summary>
        public static IUser ToUser(this UserConfiguration storedUser)
        {
            return new User
            {
                AccountName = storedUser.AccountName,
                Blocked = storedUser.Blocked,
                AllChannels = storedUser.AllChannels,
                Channels = storedUser.Channels
            };
        }

        /// <summary>
        /// Converts in order. A null list throws, unlike
        /// ToStorableCommunicationChannelConfigurations.
        /// </summary>
        public static List<IUser> ToUsers(this List<UserConfiguration> storedUsers)
        {
            var resultList = new List<IUser>();
            storedUsers.ForEach((u) => 
            {
                resultList.Add(u.ToUser());
            });
            return resultList;
        }

        /// <summary>
        /// Inverse of ToUser, with the same four fields.
        /// </summary>
        public static UserConfiguration ToStoredUserConfiguration(this IUser user)
        {
            return new UserConfiguration
            {
                AccountName = user.AccountName,
                Blocked = user.Blocked,
                AllChannels = user.AllChannels,
                Channels = user.Channels
            };
        }

        /// <summary>
        /// Order-preserving. A null list throws.
        /// </summary>
        public static List<UserConfiguration> ToStoredUsersConfigurations(this List<IUser> users)
        {
            var resultList = new List<UserConfiguration>();
            users.ForEach((u) =>
            {
                resultList.Add(u.ToStoredUserConfiguration());
            });
            return resultList;
        }
        #endregion

        #region callinfo-configuration
        /// <summary>
        /// ColorTranslator.ToHtml writes named colors by name and others as "#RRGGBB", and the
        /// ToColor overloads read both forms. OffsetTop is stored as OffsetVertical and OffsetLeft
        /// as OffsetHorizontal.
        /// </summary>
        public static StoredCallInfoLayoutConfiguration ToStorableCallInfoLayoutConfiguration(this ICallInfoLayoutConfiguration configuration)
        {
            return new StoredCallInfoLayoutConfiguration
            {
                BackColor = ColorTranslator.ToHtml(configuration.BackColor),
                BackColorAlternate = ColorTranslator.ToHtml(configuration.BackColorAlternate),
                BackColorOnConnected = ColorTranslator.ToHtml(configuration.BackColorOnConnected),
                BackColorOnDisconnected = ColorTranslator.ToHtml(configuration.BackColorOnDisconnected),
                BackColorOnMissing = ColorTranslator.ToHtml(configuration.BackColorOnMissing),
                OffsetVertical = configuration.OffsetTop,
                OffsetHorizontal = configuration.OffsetLeft
            };
        }

        /// <summary>
        /// Each color falls back to its own default code when the stored text cannot be parsed. The
        /// BackColor default lacks a '#', which ToColor(string, string) adds.
        /// </summary>
        public static CallInfoLayoutConfiguration ToCallInfoLayoutConfiguration(this IStorableCallInfoLayoutConfiguration storedConfiguration)
        {
            return new CallInfoLayoutConfiguration
            {
                BackColor = storedConfiguration.BackColor.ToColor("FFE5CC"),
                BackColorAlternate = storedConfiguration.BackColorAlternate.ToColor("#DDC5AA"),
                BackColorOnConnected = storedConfiguration.BackColorOnConnected.ToColor("#CCCCCC"),
                BackColorOnDisconnected = storedConfiguration.BackColorOnDisconnected.ToColor("#CCCCCC"),
                BackColorOnMissing = storedConfiguration.BackColorOnMissing.ToColor("#CCCCCC"),
                OffsetTop = storedConfiguration.OffsetVertical,
                OffsetLeft = storedConfiguration.OffsetHorizontal
            };
        }

        /// <summary>
        /// Timeouts are passed through as they are. A null Layout throws inside the layout
        /// converter.
        /// </summary>
        public static StoredCallInfoConfiguration ToStorableCallInfoConfiguration(this ICallInfoConfiguration configuration)
        {
            return new StoredCallInfoConfiguration
            {
                Timeouts = configuration.Timeouts,
                Layout = configuration.Layout.ToStorableCallInfoLayoutConfiguration()
            };
        }

        /// <summary>
        /// Reverse of ToStorableCallInfoConfiguration. The stored Layout must be non-null.
        /// </summary>
        public static CallInfoConfiguration ToCallInfoConfiguration(this IStorableCallInfoConfiguration storedConfiguration)
        {
            return new CallInfoConfiguration
            {
                Timeouts = storedConfiguration.Timeouts,
                Layout = storedConfiguration.Layout.ToCallInfoLayoutConfiguration()
            };
        }

        /// <summary>
        /// Falls back to Color.Empty, whose IsEmpty is true, when the value cannot be parsed.
        /// </summary>
        public static Color ToColor(this string value)
        {
            return value.ToColor(Color.Empty);
        }

        /// <summary>
        /// The default code is given a leading '#' and parsed before the value is tried, outside
        /// any try. A bad or null default code therefore throws even when the value itself is
        /// valid.
        /// </summary>
        public static Color ToColor(this string value, string defaultColorCode)
        {
            return value.ToColor(ColorTranslator.FromHtml(defaultColorCode.StartsWith("#") ? defaultColorCode : ("#" + defaultColorCode)));
        }

        /// <summary>
        /// Any parse failure is logged as a warning and answered with defaultColor. For example,
        /// "ZZZ" has no '#' and is not a known name, so "#ZZZ" is parsed, its characters are not
        /// hex, and defaultColor comes back.
        /// </summary>
        public static Color ToColor(this string value, Color defaultColor)
        {
            try
            {
                // "#" is added when missing, so "FFE5CC" and "#FFE5CC" give the same color; a color
                // name as ToHtml writes it stays as it is. A null value throws inside the try and
                // falls back to the default.
                return ColorTranslator.FromHtml(value.StartsWith("#") || Color.FromName(value).IsKnownColor ? value : ("#" + value));
            }
            catch (Exception)
            {
                _logger?.Warn($"ColorConverter > Error while converting '{value}' to type of Color. Using param defaultColor");
                return defaultColor;
            }
        }
        #endregion
    }
}
