/*
 * General communication settings: a list of phone harmonize rules, the internal number length,
 * flags for ignoring internal or outgoing calls, country and area code, public line prefix, and
 * channel reopening with its check interval. ConfigurationHelper copies every property to and from
 * StoredCommunicationGeneralConfiguration, which replaces these defaults on load.
 */
using System.Collections.Generic;

using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class CommunicationGeneralConfiguration : ICommunicationGeneralConfiguration
    {
        public List<IPhoneHarmonizeRule> HarmonizeRules
        {
            get;
            set;
        }

        public int LengthInternalNumbers
        {
            get; set;
        }

        public bool IgnoreInternalCalls
        {
            get; set;
        }

        public bool IgnoreOutgoingCalls
        {
            get; set;
        }

        public string PhoneCountryCode
        {
            get; set;
        }

        public string PhoneAreaCode
        {
            get; set;
        }

        public string PublicLinePrefix
        {
            get; set;
        }

        public bool AutomaticReOpenChannels
        {
            get; set;
        }

        public int ChannelStateCheckInterval
        {
            get; set;
        }

        /// <summary>
        /// Defaults are an empty rule list, no call kind ignored, LengthInternalNumbers 4,
        /// automatic reopening on and ChannelStateCheckInterval 5000. The country code, area code
        /// and line prefix stay null.
        /// </summary>
        public CommunicationGeneralConfiguration()
        {
            this.HarmonizeRules = new List<IPhoneHarmonizeRule>();
            this.IgnoreOutgoingCalls = false;
            this.IgnoreInternalCalls = false;
            this.LengthInternalNumbers = 4;
            this.AutomaticReOpenChannels = true;
            this.ChannelStateCheckInterval = 5000;
        }
    }
}
