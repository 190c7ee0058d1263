using System.Windows.Forms;

namespace selvoTra.OnCall.Client.UserControls
{
    /// <summary>
    /// The head of the watchlist: tells how to use the tags.
    /// </summary>
    public class WatchlistItemTextControl : UserControl
    {
        public WatchlistItemTextControl()
        {
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                Text = "Anrufer über die Stecknadel der Anrufkarte merken. Ein Klick auf einen Eintrag zeigt die Daten, ein Klick auf einen Wert kopiert ihn."
            });
        }
    }
}
