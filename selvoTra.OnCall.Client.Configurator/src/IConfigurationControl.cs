using selvoTra.Shared.Configuration.Interfaces;

namespace selvoTra.OnCall.Client.Configurator
{
    #region Schnittstelle IConfigurationControl

    /// <summary>
    /// Contract for each settings panel. Initialize must run before StoreConfig. Both panels shown
    /// always return false from HasModifications and true from StoreConfig.
    /// </summary>
    public interface IConfigurationControl
    {
        /// <summary>
        /// Daten verändert?
        /// </summary>
        bool HasModifications { get; }

        /// <summary>
        /// Eingaben auf Gültigkeit prüfen
        /// </summary>
        /// <returns></returns>
        bool CheckValues();

        /// <summary>
        /// Eingaben gültig?
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Konfigurationsdaten initialisieren.
        /// </summary>
        void Initialize(IClientConfiguration configuration);

        /// <summary>
        /// Änderungen übernehmen.
        /// </summary>
        /// <returns></returns>
        bool StoreConfig();
    }

    #endregion
}
