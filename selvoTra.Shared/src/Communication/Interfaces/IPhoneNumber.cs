using System;

namespace selvoTra.Shared.Communication.Interfaces
{
    /// <summary>
    /// Replaced by IAddress.
    /// </summary>
    [Obsolete("Bitte um IAddress umstellen")]
    public interface IPhoneNumber
    {
        /// <summary>
        /// Vom Telefonsystem gelieferte Rufnummer (Zielsystemabängig)
        /// </summary>
        string Value { get; set; }
        
        /// <summary>
        /// Maskierte Telefonnummer
        /// </summary>
        string ValueMasked { get; set; }

        
        /// <summary>
        /// Harmonisierte Rufnummer für die Suche in Systemen
        /// </summary>
        string Harmonized { get; set; }
        
        /// <summary>
        /// Harmonisierte-Maskierte Telefonnummer
        /// </summary>
        string HarmonizedMasked { get; set; }
        
        /// <summary>
        /// Boolscher Verweiß, ob der Anruf intern war
        /// </summary>
        bool IsInternalCall { get; set; }
    }
}
