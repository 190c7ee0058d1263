/*
 * Network settings for a channel: domain, protocol, remote port and an optional proxy.
 */
using selvoTra.Shared.Communication;

namespace selvoTra.Shared.Communication.Interfaces
{
    public interface INetworkConfiguration
    {
        string Domain { get; set; }
        NetworkProtocolEnum Protocol { get; set; }
        int RemotePort { get; set; }
        bool UseProxy { get; set; }
        string ProxyAddress { get; set; }

    }
}
