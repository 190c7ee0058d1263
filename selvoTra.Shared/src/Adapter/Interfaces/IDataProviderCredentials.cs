namespace selvoTra.Shared.Adapter.Interfaces
{
    /// <summary>
    /// Login data for a data provider; derived types may add organisation-specific values.
    /// </summary>
    public interface IDataProviderCredentials
    {
        /// <summary>
        /// Generelle OrganisationsID 
        /// ggf In Ableitungen mit Organisations-spezifischen werten ergänzen
        /// </summary>
        string OrganizationID { get; set; }

        /// <summary>
        /// Anmelde-ID
        /// </summary>
        string AuthID { get; set; }
        /// <summary>
        /// Anmelde-Secret
        /// </summary>
        string AuthSecret { get; set; }
        /// <summary>
        /// Genereller Anmeldetyp (falls zutreffend)
        /// </summary>
        string GrantType { get; set; }

        /// <summary>
        /// Vorbelegung-Column (so gewünscht?)
        /// </summary>
        string DefaultPortalUrl { get; set; }

    }
}
