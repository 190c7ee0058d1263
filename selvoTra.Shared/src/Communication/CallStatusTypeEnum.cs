/*
 * Call event kinds in bands: 110 to 130 for call progress, 140s for outgoing outcomes, 190 for
 * missed.
 */
namespace selvoTra.Shared.Communication
{
    public enum CallStatusTypeEnum
    {
        Undefined = 0,

        RINGING = 110,
        CONNECTED = 120,
        DISCONNECTED = 130,

        OutgoingFinished = 140,
        OutgoingAbandoned = 141,
        OutgoingFailed = 142,

        MISSED = 190
    }
}
