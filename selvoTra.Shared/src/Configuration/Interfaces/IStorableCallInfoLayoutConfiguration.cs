/*
 * Storable popup layout: the colors are strings where ICallInfoLayoutConfiguration uses Color, and
 * the offsets are named vertical and horizontal.
 */
namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IStorableCallInfoLayoutConfiguration
    {
        string BackColor { get; set; }
        string BackColorAlternate { get; set; }
        string BackColorOnConnected { get; set; }
        string BackColorOnDisconnected { get; set; }
        string BackColorOnMissing { get; set; }
        int OffsetVertical { get; set; }
        int OffsetHorizontal { get; set; }
    }

}
