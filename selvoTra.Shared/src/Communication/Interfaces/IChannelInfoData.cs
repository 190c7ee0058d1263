/*
 * Snapshot of one channel's identity, type and current status, as passed with channel state
 * changes.
 */
namespace selvoTra.Shared.Communication.Interfaces
{
    public interface IChannelInfoData
    {
        int ChannelID { get; set; }
        string ChannelName { get; set; }

        CommunicationChannelTypeEnum ChannelType { get; set; }
        ChannelStatusEnum ChannelStatus { get; set; }
    }
}
