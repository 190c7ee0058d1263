/*
 * Declares the top-level storable settings contract: one string value, logging, local server,
 * communication, user and call-info objects, and a list of adapter entries.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableConfiguration
	{
		string OnCall { get; set; }

		LoggingConfiguration Logging { get; set; }

		LocalServerConfiguration LocalServer { get; set; }

		StoredCommunicationConfiguration Communication { get; set; }

		List<StoredAdapterConfiguration> Adapter { get; set; }

		UsersConfiguration User { get; set; }

		StoredCallInfoConfiguration CallInfoPopup { get; set; }

	}
}
