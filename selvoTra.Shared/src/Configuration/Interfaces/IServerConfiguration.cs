using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Configuration.Interfaces
{
    /// <summary>
    /// Mirrors IClientConfiguration; a section added to one usually belongs in the other.
    /// </summary>
    public interface IServerConfiguration
    {
        //General Settings (Plus Local + Services)
        /// <summary>
        /// Telefonkanalkonfiguration
        /// </summary>
        ICommunicationConfiguration Communication { get; set; }

        /// <summary>
        /// Secured sections wrap credentials for the vendor service and the CRM service.
        /// </summary>
        SecuredOnCallConfigurationData OnCallData { get; set; }
        SecuredVeactConfigurationData VeactData { get; set; }

        /// <summary>
        /// Konfiguration des Lokalen Cachs
        /// </summary>
        LocalServerConfiguration LocalServer { get; set; }

        /// <summary>
        /// Genereller Loggingkoinfiguration
        /// </summary>
        LoggingConfiguration Logging { get; set; }

        /// <summary>
        /// Benutzerberechtigungen
        /// </summary>
        UsersConfiguration Users { get; set; }

        CallInfoConfiguration CallInfoPopup { get; set; }
    }
}
