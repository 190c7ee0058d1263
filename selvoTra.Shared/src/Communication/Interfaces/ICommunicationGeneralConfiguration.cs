/*
 * Channel-wide phone handling: harmonize rules, internal number length, flags for skipping
 * internal and outgoing calls, country and area code, public line prefix, automatic reopening and
 * the channel state check interval.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Communication.Interfaces
{
    public interface ICommunicationGeneralConfiguration
    {
        List<IPhoneHarmonizeRule> HarmonizeRules { get; set; }
        int LengthInternalNumbers { get; set; }
        bool IgnoreInternalCalls { get; set; }
        bool IgnoreOutgoingCalls { get; set; }

        string PhoneCountryCode { get; set; }

        string PhoneAreaCode { get; set; }

        string PublicLinePrefix { get; set; }

        bool AutomaticReOpenChannels { get; set; }

        int ChannelStateCheckInterval { get; set; }
    }
}
