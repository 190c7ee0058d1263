/*
 * Turns a channel type into a display label. ConfigurationHelper.ToNamedString writes uppercase
 * names for storage, while these labels are mixed case.
 */
namespace selvoTra.Shared.Communication
{
    public static class ChannelTypeHelper
    {
        public static string DisplayName(this CommunicationChannelTypeEnum channelType)
        {
            switch (channelType)
            {
                case CommunicationChannelTypeEnum.TAPI:
                    return "Tapi";
                case CommunicationChannelTypeEnum.VOIP:
                    return "VoIP";
                case CommunicationChannelTypeEnum.MAIL:
                    return "EMail";
                default:
                    // UNDEFINED and every other unlisted value get this fallback label.
                    return "unbekannt";
            }
        }
    }
}
