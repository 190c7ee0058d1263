/*
 * Watches a TAPI line picked by its permanent ID and turns its call state changes into call
 * events. OpenChannel finds and opens the line and attaches Line_CallStateChanged; CloseChannel
 * detaches the handler and closes the line. The handler maps each state to a call status and
 * raises an incoming or updated event plus a log event. _connectedCalls, kept across events, lets
 * a disconnect tell a finished call from a missed or abandoned one.
 */
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Traysoft.AddTapi;

namespace selvoTra.OnCall.Adapter.Communication
{
    /// <summary>
    /// A TAPI line as a channel. Extension holds the line's PermanentID, as GetAllTapiLines
    /// stores it; TapiApp must be initialized before the channel is opened.
    /// </summary>
    public class TapiCommunicationChannel : CommunicationChannelBase, ICommunicationChannel
    {
        public event EventHandler<ICallStatusData> OnIncomingCall;
        public event EventHandler<ICallStatusData> OnCallUpdated;
        public event EventHandler<IChannelInfoData> OnChannelStateChanged;
        public event EventHandler<ILoggingCallEventData> OnLogCallEvent;

        private TapiLine _line;
        /// <summary>
        /// Calls of this line that were connected at some time, by call ID.
        /// </summary>
        private readonly HashSet<int> _connectedCalls = new HashSet<int>();

        public TapiCommunicationChannel(ICommunicationChannelConfiguration configuration)
        {
            InitializeConfiguration(CommunicationChannelTypeEnum.TAPI, configuration);
        }

        public ChannelStatusEnum OpenChannel()
        {
            // The ID is compared as text with Extension; when no line matches, including when
            // TapiApp lists none, the channel fails without opening anything.
            _line = TapiApp.Lines.FirstOrDefault(l => l.PermanentID.ToString() == Extension);
            if (_line == null)
            {
                ChannelStatus = ChannelStatusEnum.FailureConnectingOrOpening;
                return ChannelStatus;
            }
            // Removing before adding keeps a re-open from attaching the handler twice to the same
            // line.
            _line.CallStateChanged -= Line_CallStateChanged;
            _line.CallStateChanged += Line_CallStateChanged;
            _line.Open();
            ChannelStatus = ChannelStatusEnum.Connected;
            return ChannelStatus;
        }

        public ChannelStatusEnum CloseChannel()
        {
            if (_line != null)
            {
                _line.CallStateChanged -= Line_CallStateChanged;
                _line.Close();
            }
            ChannelStatus = ChannelStatusEnum.Closed;
            return ChannelStatus;
        }

        protected override void ChannelStateChanged()
        {
            OnChannelStateChanged?.Invoke(this, ChannelInfoData.Of(this));
        }

        private void Line_CallStateChanged(object sender, TapiEventArgs e)
        {
            TapiCall call = e.Call;
            // Read before the switch changes the set, so a disconnect still sees whether the call
            // was connected.
            bool wasConnected = _connectedCalls.Contains(call.ID);
            CallStatusTypeEnum status;
            switch (call.State)
            {
                case CallState.Offering:
                case CallState.Dialing:
                    status = CallStatusTypeEnum.RINGING;
                    break;
                case CallState.Connected:
                    _connectedCalls.Add(call.ID);
                    status = CallStatusTypeEnum.CONNECTED;
                    break;
                // Example: an incoming call going Offering, Connected, Disconnected yields
                // RINGING, CONNECTED, DISCONNECTED; Offering then Disconnected yields RINGING,
                // MISSED; an outgoing call that never connects ends as OutgoingAbandoned.
                case CallState.Disconnected:
                    _connectedCalls.Remove(call.ID);
                    if (call.IsOutgoing)
                        status = wasConnected ? CallStatusTypeEnum.OutgoingFinished : CallStatusTypeEnum.OutgoingAbandoned;
                    else
                        status = wasConnected ? CallStatusTypeEnum.DISCONNECTED : CallStatusTypeEnum.MISSED;
                    break;
                // Other states raise no event and write no log record.
                default:
                    return;
            }

            var data = new CallStatusData
            {
                CallID = call.ID.ToString(),
                EventType = status,
                CallDirection = call.IsOutgoing ? CallDirectionEnum.Outgoing : CallDirectionEnum.Incoming,
                CallFrom = new CommunicationAddress { Type = CommunicationChannelTypeEnum.TAPI, Address = call.CallerID, Number = call.CallerID },
                CallTo = new CommunicationAddress { Type = CommunicationChannelTypeEnum.TAPI, Address = call.CalledID, Number = call.CalledID },
                LineName = _line?.Name ?? Name
            };

            // A Dialing outgoing call is RINGING too, so it also goes to OnIncomingCall, with its
            // direction set to Outgoing in the data.
            if (status == CallStatusTypeEnum.RINGING)
                OnIncomingCall?.Invoke(this, data);
            else
                OnCallUpdated?.Invoke(this, data);

            OnLogCallEvent?.Invoke(this, LoggingCallEventData.Of(data));
        }
    }
}
