/*
 * Holds three lists of channel info: all channels, active channels and inactive channels. The
 * constructor creates each list empty, so callers can add without null checks. Nothing here keeps
 * the three lists consistent with each other.
 */
using selvoTra.OnCall.Adapter.Communication;
using System.Collections.Generic;

namespace selvoTra.OnCall.Client
{
    public class CommChannelStatusResult
    {
        public CommChannelStatusResult()
        {
            AllChannels = new List<ChannelInfoData>();
            ActiveChannels = new List<ChannelInfoData>();
            InactiveChannels = new List<ChannelInfoData>();
        }

        public List<ChannelInfoData> AllChannels { get; set; }
        public List<ChannelInfoData> ActiveChannels { get; set; }
        public List<ChannelInfoData> InactiveChannels { get; set; }
        
    }
}
