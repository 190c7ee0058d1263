/*
 * Declares a user account with blocked and all-channels flags, a read-only default-user marker and
 * a list of channel numbers.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Users.Interfaces
{
    public interface IUser
    {
		string AccountName { get; set; }
		bool Blocked { get; set; }
		bool AllChannels { get; set; }
		bool IsDefaultUser { get; }

		List<int> Channels { get; set; }

	}
}
