/*
 * Stored setup for a single channel: identity, type, title, extension, ignore flag, process code,
 * credentials and network settings.
 */
using selvoTra.Shared.Communication;

namespace selvoTra.Shared.Communication.Interfaces
{
    public interface ICommunicationChannelConfiguration
    {
        int ID { get; set; }
        CommunicationChannelTypeEnum ChannelType { get; set; }
        string Title { get; set; }
        string Name { get; set; }
        string Extension { get; set; }
        bool IgnoreChannel { get; set; }
        string ProcessCode { get; set; }
        ICommunicationChannelCredentials Credentials { get; set; }
        INetworkConfiguration Network { get; set; }

    }
}
