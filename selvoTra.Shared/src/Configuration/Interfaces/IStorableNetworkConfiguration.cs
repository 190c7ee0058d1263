/*
 * Declares read-write network settings: domain, protocol, remote port, and a proxy switch with its
 * address.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
	public interface IStorableNetworkConfiguration
	{
		string Domain { get; set; }
		string Protocol { get; set; }
		int RemotePort { get; set; }
		bool UseProxy { get; set; }
		string ProxyAddress { get; set; }

	}
}
