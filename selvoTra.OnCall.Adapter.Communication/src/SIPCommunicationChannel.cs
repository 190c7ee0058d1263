/*
 * Registers a SIP extension with a registrar and turns the user agent's incoming, cancelled and
 * ended calls into call events. OpenChannel builds the agent, registers it and arms a one-shot
 * renewal timer. RenewRegistration re-registers and re-arms the timer while the agent it was armed
 * for is still current. CloseChannel stops the timer and unregisters. _agent and _renewal are the
 * state these three share, and each call event also produces a log record.
 */
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Interfaces;
using SipStack;
using System;
using System.Threading;

namespace selvoTra.OnCall.Adapter.Communication
{
    /// <summary>
    /// A VoIP extension as a channel: registers Extension with the registrar named by Network
    /// (or its proxy) and reports the calls offered to it.
    /// </summary>
    public class SIPCommunicationChannel : CommunicationChannelBase, ICommunicationChannel
    {
        /// <summary>
        /// Expiry requested in seconds at each registration; the renewal delay uses the agent's
        /// Expires value, not this constant.
        /// </summary>
        private const int REGISTRATION_EXPIRES = 3600;

        public event EventHandler<ICallStatusData> OnIncomingCall;
        public event EventHandler<ICallStatusData> OnCallUpdated;
        public event EventHandler<IChannelInfoData> OnChannelStateChanged;
        public event EventHandler<ILoggingCallEventData> OnLogCallEvent;

        private SipUserAgent _agent;
        private Timer _renewal;

        public SIPCommunicationChannel(ICommunicationChannelConfiguration configuration)
        {
            InitializeConfiguration(CommunicationChannelTypeEnum.VOIP, configuration);
        }

        public ChannelStatusEnum OpenChannel()
        {
            // Without network, credentials, domain or extension nothing can register, so the
            // channel fails before any agent is created.
            if (Network == null || Credentials == null || string.IsNullOrEmpty(Network.Domain) || string.IsNullOrEmpty(Extension))
            {
                ChannelStatus = ChannelStatusEnum.FailureNoConfiguration;
                return ChannelStatus;
            }
            ChannelStatus = ChannelStatusEnum.WaitingRegistration;
            try
            {
                // With a proxy enabled and given, requests go to the proxy while the registration
                // still names the domain; the port defaults to 5060, the standard SIP port.
                string host = Network.UseProxy && !string.IsNullOrEmpty(Network.ProxyAddress) ? Network.ProxyAddress : Network.Domain;
                _agent = new SipUserAgent(host, Network.RemotePort > 0 ? Network.RemotePort : 5060, Network.Protocol == NetworkProtocolEnum.TCP);
                // Handlers are attached before registering so a call offered as soon as the
                // registration is accepted is still reported.
                _agent.IncomingCall += call => RaiseCall(call, CallStatusTypeEnum.RINGING);
                _agent.CallCancelled += call => RaiseCall(call, CallStatusTypeEnum.MISSED);
                _agent.CallEnded += call => RaiseCall(call, CallStatusTypeEnum.DISCONNECTED);
                int code = _agent.Register(Extension, Network.Domain, Credentials.AuthID, Credentials.AuthSecret, REGISTRATION_EXPIRES);
                if (code == 200)
                {
                    ChannelStatus = ChannelStatusEnum.Connected;
                    // Disposing an old timer keeps a re-open from leaving two renewals running.
                    // The timer fires once after Expires * 500 ms, half the granted time: 3600 s
                    // gives 1,800,000 ms, i.e. 30 minutes.
                    _renewal?.Dispose();
                    _renewal = new Timer(RenewRegistration, _agent, _agent.Expires * 500, Timeout.Infinite);
                    return ChannelStatus;
                }
                // A code of 0 counts as a failure to connect, any other non-200 answer as a
                // refused registration; both fall through to dispose the agent.
                ChannelStatus = code == 0 ? ChannelStatusEnum.FailureConnectingOrOpening : ChannelStatusEnum.FailureRegistration;
            }
            catch (Exception)
            {
                ChannelStatus = ChannelStatusEnum.FailureConnectingOrOpening;
            }
            _agent?.Dispose();
            _agent = null;
            return ChannelStatus;
        }

        public ChannelStatusEnum CloseChannel()
        {
            _renewal?.Dispose();
            if (_agent != null)
            {
                // An expiry of 0 asks the registrar to drop the binding before the agent is
                // disposed.
                _agent.Register(Extension, Network.Domain, Credentials.AuthID, Credentials.AuthSecret, 0);
                _agent.Dispose();
                _agent = null;
            }
            ChannelStatus = ChannelStatusEnum.Closed;
            return ChannelStatus;
        }

        /// <summary>
        /// Renews the registration at half the time the registrar granted. A refused or unanswered
        /// renewal fails the channel as OpenChannel does, so the client's state check re-opens it.
        /// </summary>
        private void RenewRegistration(object state)
        {
            var agent = (SipUserAgent)state;
            int code;
            try
            {
                code = agent.Register(Extension, Network.Domain, Credentials.AuthID, Credentials.AuthSecret, REGISTRATION_EXPIRES);
            }
            catch (Exception)
            {
                code = 0;
            }
            if (agent != _agent)
                return;   // closed or re-opened meanwhile
            if (code == 200)
            {
                // The timer's period is Infinite, so only this Change keeps renewals going; after
                // a failure none is armed again.
                _renewal.Change(agent.Expires * 500, Timeout.Infinite);
                return;
            }
            ChannelStatus = code == 0 ? ChannelStatusEnum.FailureConnectingOrOpening : ChannelStatusEnum.FailureRegistration;
            // Clearing _agent first makes a later CloseChannel skip the unregister and dispose of
            // this agent.
            _agent = null;
            agent.Dispose();
        }

        protected override void ChannelStateChanged()
        {
            OnChannelStateChanged?.Invoke(this, ChannelInfoData.Of(this));
        }

        private void RaiseCall(SipCall call, CallStatusTypeEnum status)
        {
            var data = new CallStatusData
            {
                CallID = call.CallId,
                EventType = status,
                CallDirection = CallDirectionEnum.Incoming,
                CallFrom = new CommunicationAddress { Type = CommunicationChannelTypeEnum.VOIP, Address = call.From, Number = call.From, Domain = Network.Domain },
                CallTo = new CommunicationAddress { Type = CommunicationChannelTypeEnum.VOIP, Address = call.To, Number = call.To, Domain = Network.Domain },
                LineName = Title
            };
            // Only RINGING goes to OnIncomingCall; MISSED and DISCONNECTED go to OnCallUpdated,
            // and every event is logged afterwards.
            if (status == CallStatusTypeEnum.RINGING)
                OnIncomingCall?.Invoke(this, data);
            else
                OnCallUpdated?.Invoke(this, data);

            OnLogCallEvent?.Invoke(this, LoggingCallEventData.Of(data));
        }
    }
}
