namespace selvoTra.OnCall.Client.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("selvoTra.OnCall.Client.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        private static string S(string name) => ResourceManager.GetString(name, Culture);

        internal static string APPNAME => S(nameof(APPNAME));
        internal static string MSG_ERROR_APPALREADYRUNNING => S(nameof(MSG_ERROR_APPALREADYRUNNING));
        internal static string TEXT_CALLSTATUS_INCOMING => S(nameof(TEXT_CALLSTATUS_INCOMING));
        internal static string TEXT_CALLSTATUS_CONNECTED => S(nameof(TEXT_CALLSTATUS_CONNECTED));
        internal static string TEXT_CALLSTATUS_DISCONNECTED => S(nameof(TEXT_CALLSTATUS_DISCONNECTED));
        internal static string TEXT_CALLSTATUS_MISSED => S(nameof(TEXT_CALLSTATUS_MISSED));
        internal static string TEXT_CUSTOMER_SEARCHING => S(nameof(TEXT_CUSTOMER_SEARCHING));
        internal static string TEXT_CUSTOMER_UNKNOWN => S(nameof(TEXT_CUSTOMER_UNKNOWN));
        internal static string TEXT_CUSTOMER_HASERROR => S(nameof(TEXT_CUSTOMER_HASERROR));
        internal static string TEXT_CUSTOMER_HASERROR_CODE => S(nameof(TEXT_CUSTOMER_HASERROR_CODE));
        internal static string TEXT_CUSTOMER_HASERROR_CODES => S(nameof(TEXT_CUSTOMER_HASERROR_CODES));

        internal static Bitmap PIN_RED_24 => (Bitmap)ResourceManager.GetObject(nameof(PIN_RED_24), Culture);
        internal static Bitmap COPY_20 => (Bitmap)ResourceManager.GetObject(nameof(COPY_20), Culture);
    }
}
