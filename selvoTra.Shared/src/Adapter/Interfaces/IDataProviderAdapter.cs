using selvoTra.Shared.Internal;

namespace selvoTra.Shared.Adapter.Interfaces
{
    /// <summary>
    /// Name must stay unchanged because it has to match part of the provider name on the service
    /// side.
    /// </summary>
    public interface IDataProviderAdapter
    {
        /// <summary>
        /// Name des Dienstes (muss unverändert, ein Teil von databehub.VeactProvider ist)
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Legitimationsdaten
        /// </summary>
        IDataProviderCredentials Credentials { get; set; }
    }

}
