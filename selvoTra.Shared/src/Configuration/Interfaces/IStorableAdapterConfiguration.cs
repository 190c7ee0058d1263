/*
 * One adapter's settings saved by name, with the data held as a single string.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IStorableAdapterConfiguration
    {
        string Name { get; set; }
        
        /// <summary>
        /// Serialisierte Daten (JSON)
        /// </summary>
        string Data { get; set; }
    }
}
