/*
 * Turns live channel and call objects into plain data objects for events. ChannelInfoData
 * snapshots a channel's id, name, type and status, and LoggingCallEventData copies a call status
 * into a log record. Both internal Of factories are used by the channel classes when they raise
 * state and log events.
 */
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Interfaces;
using System;

namespace selvoTra.OnCall.Adapter.Communication
{
    public class ChannelInfoData : IChannelInfoData
    {
        public int ChannelID { get; set; }
        public string ChannelName { get; set; }
        public CommunicationChannelTypeEnum ChannelType { get; set; }
        public ChannelStatusEnum ChannelStatus { get; set; }

        internal static ChannelInfoData Of(ICommunicationChannel channel) => new ChannelInfoData
        {
            ChannelID = channel.ID,
            ChannelName = channel.Name,
            ChannelType = channel.ChannelType,
            ChannelStatus = channel.ChannelStatus
        };
    }

    public class LoggingCallEventData : ILoggingCallEventData
    {
        /// <summary>
        /// Each record gets a fresh ID and the local creation time; Of leaves the harmonized number
        /// and the two flags at their defaults.
        /// </summary>
        public Guid ID { get; set; } = Guid.NewGuid();
        public DateTime TimeStamp { get; set; } = DateTime.Now;
        public CallStatusTypeEnum CallStatus { get; set; }
        public string LineName { get; set; }
        public string PhoneNumberCaller { get; set; }
        public string PhoneNumberCallerHarmonized { get; set; }
        public string PhoneNumberCalled { get; set; }
        public bool ElementInCache { get; set; }
        public bool HandledAsInternalCall { get; set; }

        internal static LoggingCallEventData Of(ICallStatusData call) => new LoggingCallEventData
        {
            CallStatus = call.EventType,
            LineName = call.LineName,
            PhoneNumberCaller = call.CallFrom.Number,
            PhoneNumberCalled = call.CallTo.Number
        };
    }
}
