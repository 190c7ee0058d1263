/*
 * Kinds of communication channel, each in its own hundreds band.
 */
namespace selvoTra.Shared.Communication
{
    public enum CommunicationChannelTypeEnum
    {
        UNDEFINED = 0,

        TAPI = 100,
        VOIP = 200,
        MAIL = 300
    }
}
