using System;

namespace selvoTra.Shared.Communication.Interfaces
{
    /// <summary>
    /// Definiert den Ablender bzw. den Empfänger einer Nachricht.
    /// Welche Informationen wo zur Verfügung stehen ist abhängig vom CommunicationChannelType.
    /// So hellt beispielsweise der SPRACHkanal (Telefon) alle Daten im Feld "RawAddress" ab. Mailbasiedre Kanäle hingegen nutzen entpsrechende Felder.
    /// "TelephoneNumber" liefer i.d.R. eine +49er oder 0xxx Telefonnummer, während "Number" auch die Nebenstellenkennungen liefert (z.B. 52).
    /// </summary>
    public interface IAddress
    {
        /// <summary>
        /// Decides which of the following fields carry data for this address.
        /// </summary>
        CommunicationChannelTypeEnum Type { get; set; }
        /// <summary>
        /// Die eigentliche Empfängeradresse (z.B. TAPI: 0xxxx)
        /// </summary>
        string Address { get; set; }
        /// <summary>
        /// Anzuwählende ggf. formatierte Nummer (z.B. TAPI: +49xxxx)
        /// </summary>
        string Number { get; set; }
        /// <summary>
        /// Host- bzw. Mail-Domäne (ggf. abhängig vom Kanaltyp)
        /// </summary>
        string Domain { get; set; }

        string Name { get; set; }

    }
}
