/*
 * Contract for keeping a set of communication channels: looking them up by ID, name or type,
 * adding and removing them, opening or closing them all at once, and reporting their info.
 */
using System.Collections.Generic;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.OnCall.Adapter.Communication.Interfaces
{
    /// <summary>
    /// Controller of the communication channels
    /// </summary>
    public interface ICommunicationChannelController
    {
        ICommunicationChannel GetChannel(int channelID);

        ICommunicationChannel GetChannel(string channelName);

        List<ICommunicationChannel> GetChannels();

        List<ICommunicationChannel> GetChannels(CommunicationChannelTypeEnum channelType);

        /// <summary>
        /// Returns a channel, so callers can keep the result.
        /// </summary>
        ICommunicationChannel AddChannel(ICommunicationChannel channel);

        bool RemoveChannel(int channelID);

        bool RemoveChannel(string channelName);

        bool RemoveChannel(ICommunicationChannel channel);

        void OpenChannels();
        void ReOpenChannels();

        void CloseChannels();

        /// <summary>
        /// Meant to supply an ID for a channel before it is added.
        /// </summary>
        int GetNewID();
        int Count { get; }

        List<ChannelInfoData> GetChannelInfo();

    }
}
