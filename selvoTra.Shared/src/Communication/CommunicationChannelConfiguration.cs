/*
 * Describes one communication channel: its type, title, name, extension, an ignore flag, a process
 * code, credentials and network settings. ConfigurationHelper maps it to and from
 * StoredCommunicationChannelConfiguration and encrypts the credentials for every type but TAPI.
 */
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class CommunicationChannelConfiguration : ICommunicationChannelConfiguration
    {
        public int ID
        {
            get; set;
        }

        public CommunicationChannelTypeEnum ChannelType
        {
            get; set;
        }

        public string Title
        {
            get; set;
        }

        public string Name
        {
            get; set;
        }

        public string Extension
        {
            get; set;
        }

        public bool IgnoreChannel
        {
            get; set;
        }
        public ICommunicationChannelCredentials Credentials
        {
            get; set;
        }

        public INetworkConfiguration Network
        {
            get; set;
        }

        public string ProcessCode
        {
            get; set;
        }

        /// <summary>
        /// Gives new instances non-null Credentials and Network. The initializer sets the same
        /// empty domain, UDP and port 5060 that NetworkConfiguration's constructor already sets, so
        /// the proxy stays off.
        /// </summary>
        public CommunicationChannelConfiguration()
        {
            this.Credentials = new CommunicationChannelCredentials();

            this.Network = new NetworkConfiguration
            {
                Domain = string.Empty,
                Protocol = NetworkProtocolEnum.UDP,
                RemotePort = 5060
            };
        }
    }
}
