/*
 * Extension methods giving fixed labels for call direction and call status values. Each switch
 * sends values without a case of their own to a default label.
 */
namespace selvoTra.Shared.Communication
{
    public static class CallDirectionEnumHelper
    {
        public static string GetDisplayName(this CallDirectionEnum value)
        {
            switch (value)
            {
                case CallDirectionEnum.Incoming:
                    return "Incoming";
                case CallDirectionEnum.Outgoing:
                    return "Outgoing";
                default:
                    // Any value other than Incoming and Outgoing lands here.
                    return "unkown";
            }
        }
    }

    public static class CallStatusTypeEnumHelper
    {
        public static string GetDisplayName(this CallStatusTypeEnum value)
        {
            switch (value)
            {
                case CallStatusTypeEnum.RINGING:
                    return "Rining";
                case CallStatusTypeEnum.DISCONNECTED:
                    return "Disconnected";
                case CallStatusTypeEnum.CONNECTED:
                    return "Connected";
                case CallStatusTypeEnum.MISSED:
                    return "Missed";
                // Undefined shares the default branch, so it gets the same label as any unlisted
                // status.
                case CallStatusTypeEnum.Undefined:
                default:
                    return "unknown";
            }
        }
    }
}
