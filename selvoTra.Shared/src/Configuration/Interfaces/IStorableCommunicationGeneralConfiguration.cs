/*
 * Declares a read-write contract for general communication settings: a list of stored harmonize
 * rules plus numeric, boolean and string settings that implementers store and reload.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableCommunicationGeneralConfiguration
	{
		List<StoredPhoneHarmonizeRule> HarmonizeRules { get; set; }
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
