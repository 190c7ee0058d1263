/*
 * Popup look: a background color per call state plus an alternate one, and top and left offsets,
 * using System.Drawing.Color.
 */
using System.Drawing;

namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface ICallInfoLayoutConfiguration
    {
        Color BackColor { get; set; }
        Color BackColorAlternate { get; set; }
        Color BackColorOnConnected { get; set; }
        Color BackColorOnDisconnected { get; set; }
        Color BackColorOnMissing { get; set; }
        int OffsetTop { get; set; }
        int OffsetLeft { get; set; }
    }
}
