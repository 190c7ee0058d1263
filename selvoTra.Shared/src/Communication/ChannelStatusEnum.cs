/*
 * Channel states grouped by tens: setup and ignored, open and close transitions, calls, listening
 * and registration, an active call and media negotiation, and in the 90s failures including a
 * missing license.
 */
namespace selvoTra.Shared.Communication
{
    public enum ChannelStatusEnum
    {
        Undefined = 0,
        Initialized = 1,
        Connected = 2,
        Ignored = 3,
        Open = 10,
        Closed = 11,
        Opening = 12,
        Closing = 13,
        IncomingCall = 20,
        OutgoingCall = 21,
        Listening = 30,
        ListeningAfterDisconnect = 31,
        WaitingRegistration = 32,
        CallConnected = 40,
        NegotiatingMedia = 41,
        Failure = 90,
        FailureNoConfiguration = 91,
        FailureConnectingOrOpening = 92,
        FailureRegistration = 93,
        LicenseMissing = 94
    }
}
