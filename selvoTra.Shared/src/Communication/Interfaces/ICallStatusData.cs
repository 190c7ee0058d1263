using System;

namespace selvoTra.Shared.Communication.Interfaces
{
    /// <summary>
    /// Definiert alle Infos rund um ein aktives oder abgeschlossenes Telefonat/PhoneCall/Anruf.
    /// Es bildet das Pedant zu TSP-CallstateEvent (Daten wie für TAPI üblich).
    /// </summary>
    public interface ICallStatusData
    {
        /// <summary>
        /// Verbindungsbezogene eindeutige ID (Von in selvoTra erzeugt) -> routing
        /// </summary>
        Guid ID { get; set; }

        /// <summary>
        /// Verbindungsbezogene eindeutige ID (vom Telefonsystem gelieferte) -> Systemabhängig
        /// </summary>
        string CallID { get; set; }

        /// <summary>
        /// Beschreibende Info des Anruf-Ereignisses (ggf. auch nur Callstate)
        /// </summary>
        CallStatusTypeEnum EventType { get; set; }


        /// <summary>
        /// Beginn und Ende im Zusammenhang mit EventType und CallState inerpretieren
        /// </summary>
        /// <example>
        /// EventType = RING            -> CallState = offered
        /// EventType = DISCONNECT      -> CallState = idle, wobei der Grund immer auf onhold gesetzt wird -> Grund aus reason entnehmen
        /// EventType = CONNECT         -> CallState = Connections (accept, connected, proceeding, ringback, etc.) -> CallState genauer auswerten (accept/connected)
        /// </example>
        CallCancelReasonEnum CancelReason { get; set; }

        /// <summary>
        /// Telefonnummer des Anrufers
        /// </summary>
        IAddress CallFrom { get; set; }

        /// <summary>
        /// Telefonnummer des Angerufenen
        /// </summary>
        IAddress CallTo { get; set; }

        /// <summary>
        /// Richtung des Gesprächs
        /// </summary>
        CallDirectionEnum CallDirection { get; set; }

        /// <summary>
        /// Gibt an, über welche Leitung der Anruf signalisiert oder ausgeführt wurde
        /// </summary>
        string LineName { get; set; }
    }
}
