/*
 * A single watchlist row made of an optional checkbox, a title label, a value label and a copy
 * icon. Its properties read and write the child controls directly. Clicks on the row, either label
 * or the icon are all raised as ItemClicked, and checkbox changes are raised as
 * ItemCheckedChanged.
 */
using System;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    public partial class WatchlistItemControl : UserControl
    {

        /// <summary>
        /// Not raised by clicks on the checkbox, which raises ItemCheckedChanged instead.
        /// </summary>
        public event EventHandler ItemClicked;
        public event EventHandler ItemCheckedChanged;



        /// <summary>
        /// Only shows or hides the checkbox; Checked stays readable and settable while it is
        /// hidden.
        /// </summary>
        public bool CheckBoxEnabled
        {
            get
            {
                return chkActionRequired.Visible;
            }
            set
            {
                chkActionRequired.Visible = value;
            }
        }


        public bool Checked
        {
            get
            {
                return chkActionRequired.Checked;
            }
            set
            {
                chkActionRequired.Checked = value;
            }
        }


        public string Title
        {
            get
            {
                return lbTitle.Text;
            }
            set
            {
                lbTitle.Text = value;
            }
        }


        public string Value
        {
            get
            {
                return lbValue.Text;
            }
            set
            {
                lbValue.Text = value;
            }
        }


        /// <summary>
        /// Moves the value label to the right of the title and shrinks it to end 3 pixels before
        /// the icon; with title Left 15, Width 102 and icon Left 261, the value gets Left 120 and
        /// Width 138.
        /// </summary>
        public int TitleWidth
        {
            get
            {
                return lbTitle.Width;
            }
            set
            {
                lbTitle.Width = value;
                lbValue.Left = lbTitle.Left + lbTitle.Width + 3;
                lbValue.Width = picCopy.Left - lbValue.Left - 3;
            }
        }


        public WatchlistItemControl()
        {
            InitializeComponent();
            // Double buffering reduces flicker when the row repaints.
            this.DoubleBuffered = true;
        }



        private void picCopy_Click(object sender, EventArgs e)
        {
            ItemClicked?.Invoke(this, EventArgs.Empty);
        }

        private void lbValue_Click(object sender, EventArgs e)
        {
            ItemClicked?.Invoke(this, EventArgs.Empty);
        }

        private void lbTitle_Click(object sender, EventArgs e)
        {
            ItemClicked?.Invoke(this, EventArgs.Empty);
        }



        private void WatchlistItemControl_Click(object sender, EventArgs e)
        {
            ItemClicked?.Invoke(this, EventArgs.Empty);
        }

        private void chkActionRequired_CheckedChanged(object sender, EventArgs e)
        {
            // Passes on the checkbox's own EventArgs, with this control as sender.
            ItemCheckedChanged?.Invoke(this, e);
        }
    }
}
