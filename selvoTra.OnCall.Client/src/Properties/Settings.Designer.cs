namespace selvoTra.OnCall.Client.Properties
{
    using System.Configuration;

    /// <summary>
    /// User settings of the client.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The message window's place, size and kept messages as JSON.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MessageFormSettings
        {
            get { return (string)this[nameof(MessageFormSettings)]; }
            set { this[nameof(MessageFormSettings)] = value; }
        }
    }
}
