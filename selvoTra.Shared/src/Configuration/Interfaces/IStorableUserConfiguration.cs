/*
 * Declares a storable per-account entry with blocked and all-channels flags plus integer channel
 * numbers.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableUserConfiguration
	{
		string AccountName { get; set; }
		bool Blocked { get; set; }
		bool AllChannels { get; set; }
		List<int> Channels { get; set; }


	}
}
