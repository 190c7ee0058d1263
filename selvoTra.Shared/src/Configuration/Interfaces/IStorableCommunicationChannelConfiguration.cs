/*
 * Storable channel setup: the channel type and credentials are strings, and the network settings
 * use their stored class.
 */
using selvoTra.Shared.Communication;

namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IStorableCommunicationChannelConfiguration
    {
        int ID { get; set; }
        string ChannelType { get; set; }
        string Title { get; set; }
        string Name { get; set; }
        string Extension { get; set; }
        bool IgnoreChannel { get; set; }
        string ProcessCode { get; set; }

        string CredentialData { get; set; }
        StoredNetworkConfiguration Network { get; set; }
    }
}
