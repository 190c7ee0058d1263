/*
 * Root configuration seen by the client; it has the same sections as IServerConfiguration, from
 * communication through to the call popup.
 */
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IClientConfiguration
    {
        ICommunicationConfiguration Communication { get; set; }
        SecuredOnCallConfigurationData OnCallData { get; set; }
        SecuredVeactConfigurationData VeactData { get; set; }
        LocalServerConfiguration LocalServer { get; set; }
        LoggingConfiguration Logging { get; set; }
        UsersConfiguration Users { get; set; }
        CallInfoConfiguration CallInfoPopup { get; set; }
    }
}
