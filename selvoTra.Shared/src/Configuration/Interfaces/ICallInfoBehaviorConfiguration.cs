using selvoTra.Shared.Configuration;

namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface ICallInfoBehaviorConfiguration
    {
        /// <summary>
        /// Values are times for the popup; the unit is not fixed here.
        /// </summary>
        int TimeOut { get; set; }                                //Die verwendete Standardzeit
        int TimeOutOnVeact { get; set; }                         //Zeit des Timeouts, wenn Veact-Adresssen am Client aufgerufen werden
        int TimeOutOnMute { get; set; }                          //Zeit des Timeouts, wenn für diesen Anruf die Anzeige (Fenster) unterdrückt werden soll
        int TimeOutOnConnected { get; set; }                        //Zeit des Timeouts, wenn Anruf angenommen wurde
        int TimeOutOnMissing { get; set; }                       //Zeit des Timeouts, wenn Anruf ausgelaufen ist
    }
}
