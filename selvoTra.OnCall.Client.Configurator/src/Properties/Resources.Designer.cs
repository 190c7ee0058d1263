namespace selvoTra.OnCall.Client.Configurator.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("selvoTra.OnCall.Client.Configurator.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string APPNAME => ResourceManager.GetString(nameof(APPNAME), Culture);
        internal static string MSG_QUEST_CANCELCHANGES => ResourceManager.GetString(nameof(MSG_QUEST_CANCELCHANGES), Culture);
        internal static string MSG_WARN_CONFIGNOTOKAY => ResourceManager.GetString(nameof(MSG_WARN_CONFIGNOTOKAY), Culture);
        internal static string MSG_WARN_CONFIGFAILURE => ResourceManager.GetString(nameof(MSG_WARN_CONFIGFAILURE), Culture);
        internal static string MSG_INFO_CONFIGSAVED => ResourceManager.GetString(nameof(MSG_INFO_CONFIGSAVED), Culture);
        internal static string MSG_OPENLOGDIRECTORY_FAILED => ResourceManager.GetString(nameof(MSG_OPENLOGDIRECTORY_FAILED), Culture);
        internal static string MSG_LICENSECHECK_TITLE => ResourceManager.GetString(nameof(MSG_LICENSECHECK_TITLE), Culture);
        internal static string LICENSECHECK_VERIFIED => ResourceManager.GetString(nameof(LICENSECHECK_VERIFIED), Culture);
        internal static string LICENSECHECK_BLOCKED => ResourceManager.GetString(nameof(LICENSECHECK_BLOCKED), Culture);
        internal static string LICENSECHECK_INVALID => ResourceManager.GetString(nameof(LICENSECHECK_INVALID), Culture);
        internal static string LICENSECHECK_FAILURE => ResourceManager.GetString(nameof(LICENSECHECK_FAILURE), Culture);
        internal static string ONCALLCHECK_UNUSUALCHARS => ResourceManager.GetString(nameof(ONCALLCHECK_UNUSUALCHARS), Culture);
        internal static string MSG_VEACTCHECK_TITLE => ResourceManager.GetString(nameof(MSG_VEACTCHECK_TITLE), Culture);
        internal static string VEACTCHECK_SUCCESS => ResourceManager.GetString(nameof(VEACTCHECK_SUCCESS), Culture);
        internal static string VEACTCHECK_FAILURE => ResourceManager.GetString(nameof(VEACTCHECK_FAILURE), Culture);
        internal static string VEACTCHECK_UNUSUALCHARS => ResourceManager.GetString(nameof(VEACTCHECK_UNUSUALCHARS), Culture);
        internal static string MSG_CHANNEL_LOGONSUCCESS => ResourceManager.GetString(nameof(MSG_CHANNEL_LOGONSUCCESS), Culture);
        internal static string MSG_CHANNEL_LOGONFAILURE => ResourceManager.GetString(nameof(MSG_CHANNEL_LOGONFAILURE), Culture);
        internal static string MSG_QUEST_REMOVELINE => ResourceManager.GetString(nameof(MSG_QUEST_REMOVELINE), Culture);
        internal static string SELECT_LOGLEVEL_ERROR => ResourceManager.GetString(nameof(SELECT_LOGLEVEL_ERROR), Culture);
        internal static string SELECT_LOGLEVEL_INFO => ResourceManager.GetString(nameof(SELECT_LOGLEVEL_INFO), Culture);
        internal static string SELECT_LOGLEVEL_DEBUG => ResourceManager.GetString(nameof(SELECT_LOGLEVEL_DEBUG), Culture);
        internal static string TEXT_CHANNELTYPE_SELECT => ResourceManager.GetString(nameof(TEXT_CHANNELTYPE_SELECT), Culture);
        internal static string TEXT_CHANNELTYPE_VOIP => ResourceManager.GetString(nameof(TEXT_CHANNELTYPE_VOIP), Culture);
        internal static string TEXT_CHANNELTYPE_TAPI => ResourceManager.GetString(nameof(TEXT_CHANNELTYPE_TAPI), Culture);
        internal static string TEXT_CHANNELTYPE_MAIL => ResourceManager.GetString(nameof(TEXT_CHANNELTYPE_MAIL), Culture);
        internal static string TEXT_YES => ResourceManager.GetString(nameof(TEXT_YES), Culture);
        internal static string TEXT_NO => ResourceManager.GetString(nameof(TEXT_NO), Culture);
        internal static string TEXT_FUNC_REMOVE => ResourceManager.GetString(nameof(TEXT_FUNC_REMOVE), Culture);
        internal static string TOOLTIP_SERVERIP => ResourceManager.GetString(nameof(TOOLTIP_SERVERIP), Culture);
        internal static string TOOLTIP_SERVERPORT => ResourceManager.GetString(nameof(TOOLTIP_SERVERPORT), Culture);
        internal static string TOOLTIP_CLIENTIP => ResourceManager.GetString(nameof(TOOLTIP_CLIENTIP), Culture);
        internal static string TOOLTIP_SERVERID => ResourceManager.GetString(nameof(TOOLTIP_SERVERID), Culture);
        internal static string TOOLTIP_SERVERTAPI => ResourceManager.GetString(nameof(TOOLTIP_SERVERTAPI), Culture);
    }
}
