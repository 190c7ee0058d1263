/*
 * Turns a raw phone number into a masked copy and a harmonized form by applying prefix rules from
 * a configuration. Parse overwrites all five properties of the instance it is called on and
 * returns that same instance, so one object can be parsed again. It first decides from the length
 * whether the call is internal, then strips the public line prefix from external numbers, then
 * runs the harmonize rules. When no configuration is given, or the given one has no rules, the
 * defaults are used.
 */
using log4net;
using log4net.Config;

using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;

using System;
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.OnCall.Adapter.Communication
{
    public class PhoneNumber : IPhoneNumber
    {
        #region public properties
        public string Value { get; set; }
        public string ValueMasked { get; set; }
        public string Harmonized { get; set; }
        public string HarmonizedMasked { get; set; }
        public bool IsInternalCall { get; set; }
        #endregion

        static readonly ILog _logger;
        static PhoneNumber()
        {
            _logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            // Loads the log4net settings from the application configuration the first time the
            // type is used.
            XmlConfigurator.Configure();
        }
        public PhoneNumber()
        {
        }

        public PhoneNumber Parse(string phoneNumber)
        {
            return Parse(phoneNumber, null);
        }
        public PhoneNumber Parse(string phoneNumber, ICommunicationGeneralConfiguration configuration)
        {
            Value = phoneNumber;
            ValueMasked = MaskValue(phoneNumber);
            if (configuration == null)
            {
                configuration = GetDefaultConfiguration();
            }
            else
            {
                if (configuration.HarmonizeRules == null || configuration.HarmonizeRules.Count == 0)
                {
                    // The default rules are written into the caller's configuration object, so
                    // later calls with that object find them there.
                    configuration.HarmonizeRules = GetDefaultHarmonizeRules();
                }
            }
            // With LengthInternalNumbers 4, "1234" counts as internal and "01234" does not.
            IsInternalCall = phoneNumber.Length <= configuration.LengthInternalNumbers;

            // remove internal (0) with public lines
            string value = (IsInternalCall == false &&
                            configuration.PublicLinePrefix.Length > 0 &&
                            phoneNumber.StartsWith(configuration.PublicLinePrefix)) 
                            ? phoneNumber.Substring(configuration.PublicLinePrefix.Length) : phoneNumber;

            // For an external "00301234" with PublicLinePrefix "0", value is now "0301234".
            // Internal numbers keep their prefix.
            _logger?.Debug($"PhoneNumber.Parse > IsInternalCall: {IsInternalCall}, value after PublicLinePrefix: {value}");

            // Rules are applied in ascending Priority, and each later rule tests the value the
            // earlier rules left. With the defaults, "0049..." matches "00" and becomes
            // "+49...". The "0" rule then no longer matches, because the value now starts with
            // "+".
            var rules = configuration.HarmonizeRules.OrderBy(e => e.Priority);
            // OrderBy is stable, so rules with equal Priority run in list order.
            foreach (IPhoneHarmonizeRule rule in rules)
            {
                // A rule applies only when its Code is a prefix of the current value.
                if (!value.StartsWith(rule.Code)) continue;

                // Special codes !
                if (rule.Command.ToLower().Equals("ignore"))
                {
                    _logger?.Debug("HarmonizeRule 'ignore' processed");
                    // ignore resets value to the raw input, including any public line prefix, and
                    // lets later rules test it again. With the defaults, "**12" matches "**", and
                    // after that neither "00" nor "0" matches.
                    value = phoneNumber;
                    continue;
                }

                // remove prefix
                if (rule.Command.ToLower().Equals("remove"))
                {
                    _logger?.Debug("HarmonizeRule 'remove' processed > harmonized : " + value + " -> " + value.Substring(rule.Code.Length));
                    value = value.Substring(rule.Code.Length);
                    continue;
                }

                // Parameters
                if (rule.Command.ToUpper().Contains("PARAM"))
                {
                    _logger?.Debug("HarmonizeRule 'Param' processing...");
                    // A valid command has exactly one dot, as in "+{Param.PhoneCountryCode}",
                    // which splits into "+{Param" and "PhoneCountryCode}".
                    string[] cmdSplit = rule.Command.Split(new char[] { '.' });
                    if (cmdSplit.Length != 2)
                    {
                        _logger?.Warn("HarmoizeRule '" + rule.Command + "' > Command not valid");
                        // An invalid or unsupported parameter command resets value to the raw
                        // input, as ignore does.
                        value = phoneNumber;
                        continue;
                    }

                    if (cmdSplit[1].Replace("}", "").ToUpper() == "PHONECOUNTRYCODE")
                    {
                        // The command is upper-cased before the placeholder is replaced, so any
                        // other letters in it end up upper-case. With PhoneCountryCode "49",
                        // "0301234" becomes "+49" plus "301234".
                        string hValue = rule.Command.ToUpper().Replace("{PARAM.PHONECOUNTRYCODE}", configuration.PhoneCountryCode);
                        _logger?.Debug("HarmonizeRule 'Param' processed > harmonized : " + value + " -> " + hValue + value.Substring(rule.Code.Length));
                        value = hValue + value.Substring(rule.Code.Length);
                        continue;
                    }

                    _logger?.Warn("HarmoizeRule '" + rule.Command + "' > Parameter not supported");
                    value = phoneNumber;
                    continue;
                }

                _logger?.Debug("HarmonizeRule 'else' processed > harmonized : " + value + " -> " + rule.Command + value.Substring(rule.Code.Length));
                // Any other command is literal text that replaces the matched code, so "00" with
                // "+" turns "0049301234" into "+49301234".
                value = rule.Command + value.Substring(rule.Code.Length);
            }

            Harmonized = value;
            HarmonizedMasked = MaskValue(value);
            _logger?.Debug("PhoneNumber.Parse > HarmonizedNumber: " + value);

            return this;
        }

        #region protected methods
        protected string MaskValue(string value)
        {
            return MaskValue(value, 4);
        }
        protected string MaskValue(string value, int maskLength)
        {
            // Replaces the last maskLength characters with a fixed "xxxx", so "0301234" becomes
            // "030xxxx". Values no longer than maskLength come back unmasked.
            if (value.Length > maskLength)
            {
                return value.Substring(0, value.Length - maskLength) + "xxxx";
            }
            return value;
        }

        protected ICommunicationGeneralConfiguration GetDefaultConfiguration()
        {
            // Parse reads only LengthInternalNumbers, PublicLinePrefix, PhoneCountryCode and
            // HarmonizeRules from this object. The two ignore flags are not read here.
            return new CommunicationGeneralConfiguration
            {
                IgnoreInternalCalls = true,
                IgnoreOutgoingCalls = true,
                LengthInternalNumbers = 4,
                HarmonizeRules = GetDefaultHarmonizeRules()
            };
        }

        protected List<IPhoneHarmonizeRule> GetDefaultHarmonizeRules()
        {
            return new List<IPhoneHarmonizeRule>
            {
                new PhoneHarmonizeRule
                {
                    Priority = 2,
                    Code = "**",
                    Command = "ignore"
                },
                new PhoneHarmonizeRule
                {
                    Priority = 3,
                    Code = "00",
                    Command = "+"
                },
                new PhoneHarmonizeRule
                {
                    Priority = 4,
                    Code = "0",
                    Command = "+{Param.PhoneCountryCode}"
                }
            };
        }
        #endregion
    }
}
