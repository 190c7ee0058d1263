using selvoTra.Shared.Interfaces;
using System;

namespace selvoTra.Shared.Communication.Interfaces
{
    /// <summary>
    /// A phone line source; raises call and channel events and is opened and closed by the caller.
    /// </summary>
    public interface ICommunicationChannel
    {
        event EventHandler<ICallStatusData> OnIncomingCall;
        event EventHandler<ICallStatusData> OnCallUpdated;

        event EventHandler<IChannelInfoData> OnChannelStateChanged;

        event EventHandler<ILoggingCallEventData> OnLogCallEvent;
        int ID { get; set; }
        /// <summary>
        /// Typ der Telefonanlage (Via TAPI, via WinRT etc.)
        /// </summary>
        CommunicationChannelTypeEnum ChannelType { get; set; }

        /// <summary>
        /// Bezeichnung des Telefonkanals
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Eindeutiger Name (Verbindungsname)
        /// TAPI - Provider/TSPLinename
        /// WS   - TSPLinename uns also die WebID
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Nebenstelle (Leer, wenn nicht vorhanden)
        /// </summary>
        string Extension { get; set; }

        /// <summary>
        /// Set when the channel is configured to be skipped.
        /// </summary>
        bool Ignore { get; set; }
        ICommunicationChannelCredentials Credentials { get; set; }

        /// <summary>
        /// Netzwerkkonfiguration (netzwerkferne Telefonanlagen)
        /// </summary>
        INetworkConfiguration Network { get; set; }

        /// <summary>
        /// Status des Telefonkanals
        /// </summary>
        ChannelStatusEnum ChannelStatus { get; set; }

        /// <summary>
        /// False means opening should not be attempted; FailureNoConfiguration covers that state.
        /// </summary>
        bool HasConfiguration { get; }

        ChannelStatusEnum OpenChannel();

        ChannelStatusEnum CloseChannel();
    }
}
