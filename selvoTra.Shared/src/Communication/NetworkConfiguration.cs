/*
 * Network settings for a channel: a domain, the UDP or TCP protocol, a remote port and an optional
 * proxy address.
 */
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class NetworkConfiguration : INetworkConfiguration
    {
        public string Domain
        {
            get; set;
        }

        public NetworkProtocolEnum Protocol
        {
            get; set;
        }

        public int RemotePort
        {
            get; set;
        }

        public bool UseProxy
        {
            get; set;
        }
        
        public string ProxyAddress
        {
            get; set;
        }

        /// <summary>
        /// Defaults are an empty domain and proxy address (not null), UDP on port 5060, and no
        /// proxy. ToStoredNetworkConfiguration writes the protocol as "TCP" or else "UDP".
        /// </summary>
        public NetworkConfiguration()
        {
            this.Domain = string.Empty;
            this.Protocol = NetworkProtocolEnum.UDP;
            this.RemotePort = 5060;
            this.UseProxy = false;
            this.ProxyAddress = string.Empty;
        }
    }
}
