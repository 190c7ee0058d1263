/*
 * Declares the storable users settings: one general settings object and the list of per-user
 * entries.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableUsersConfiguration
	{
		UsersGeneralConfiguration General { get; set; }
		List<UserConfiguration> UserList { get; set; }
	}
}
