/*
 * Keeps a list of watched callers and shows the details of the one the user picks.
 * AddDataItem(WatchlistDataItem) stores each entry under its upper-cased harmonized number and
 * puts a clickable label for it in the header. Clicking a label finds the entry by the key in the
 * label's Tag, and ShowItemData rebuilds the detail rows. Each row copies its value to the
 * clipboard when clicked. Ticking rows shows the copy button, which copies all ticked values at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using selvoTra.OnCall.Client.UserControls;
using selvoTra.Shared.DataObjects.OnCall;

namespace selvoTra.OnCall.Client
{
    public partial class WatchlistDialog : Form
    {
        /// <summary>
        /// Keyed by the upper-cased harmonized number. Header labels carry the same key in their
        /// Tag, which links each label back to its entry.
        /// </summary>
        public Dictionary<string, WatchlistDataItem> Items { get; }
        public WatchlistDialog()
        {
            InitializeComponent();
            Items = new Dictionary<string, WatchlistDataItem>();
        }
        
        /// <summary>
        /// Only the first entry for a key is stored and labelled. A later entry whose number
        /// differs only in letter case maps to the same key and is ignored.
        /// </summary>
        public void AddDataItem(WatchlistDataItem itemData)
        {
            var key = itemData.PhoneNumber.Harmonized.ToUpper();
            if (Items.ContainsKey(key))
            {
                return;
            }

            Items.Add(itemData.PhoneNumber.Harmonized.ToUpper(), itemData);
            // The label shows the raw key when there is no customer data, and "first last"
            // otherwise.
            var itemText = itemData.CustomerData == null
                               ? key
                               : itemData.CustomerData.FirstName + " " + itemData.CustomerData.LastName;
            var item = new RoundLabel
                           {
                               TagColor = Color.BurlyWood,
                               Padding = new Padding(3),
                               Margin = new Padding(2),
                               Text = "  " + itemText + "  ",
                               Visible = true,
                               AutoSize = true,
                               Tag = key
                           };
            item.Click += Item_OnClick;
            panelHeader.Controls.Add(item);
        }

        [SuppressMessage("ReSharper", "UseNullPropagation")]
        private void Item_OnClick(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            // The Tag was set to the dictionary key in AddDataItem, so converting it to a string
            // gives the lookup key again.
            var key = (sender as Label)?.Tag.ToString();
            var item = this.Items[key ?? string.Empty];
            if (item == null)
                return;
            ShowItemData(item);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Old rows are removed first, so rows from the previous entry never mix with the new ones.
        /// Each vehicle adds up to four rows, in the order of VehicleList.
        /// </summary>
        protected void ShowItemData(WatchlistDataItem data)
        {
            ClearFields();
            if (data == null)
                return;

            AddDataItem("Rufnummer", data.PhoneNumber.Value);
            AddDataItem("Vorname", data.CustomerData?.FirstName);
            AddDataItem("Nachname", data.CustomerData?.LastName);
            // With no customer data, null + " " + null yields " ", which trims to empty, so the
            // row overload adds no Name row.
            AddDataItem("Name", data.CustomerData?.FirstName + " " + data.CustomerData?.LastName);
            AddDataItem("Firma", data.CustomerData?.CompanyName);
            if (data.VehiclesData != null)
            {
                foreach (var vehicle in data.VehiclesData?.VehicleList)
                {
                    AddDataItem("Kennzeichen", vehicle?.LicencePlate);
                    AddDataItem("Hersteller", vehicle?.Make);
                    AddDataItem("Modell", vehicle?.Model);
                    AddDataItem("Fahrzeug", vehicle?.Make + " " + vehicle?.Model);
                }
            }
        }

        protected void ClearFields()
        {
            // The rows go with their ticks, so the copy button goes too.
            foreach (Control item in panelData.Controls.Cast<Control>().ToList())
                item.Dispose();
            panelData.Controls.Clear();
            CopyDataButton.Visible = false;
        }

        /// <summary>
        /// Returns null and adds nothing when the value is null, empty or only whitespace. The
        /// width of panel width minus 6 leaves a 3-pixel margin on each side, matching Left = 3.
        /// </summary>
        protected WatchlistItemControl AddDataItem(string title, string value)
        {
            if (string.IsNullOrEmpty(value?.Trim()))
                return null;

            var dataLabel = new WatchlistItemControl
                                {
                                    AutoSize = false,
                                    Height = 25,
                                    Left = 3,
                                    Width = panelData.Width - 6,
                                    TitleWidth = 75,
                                    Margin = new Padding(2),
                                    Padding = new Padding(2),
                                    Value = value,
                                    Title = title,
                                    CheckBoxEnabled = true,
                                    Anchor = AnchorStyles.Left | AnchorStyles.Right
                                };
            dataLabel.ItemClicked += DataLabel_OnClick;
            dataLabel.ItemCheckedChanged += DataLabel_OnItemCheckedChanged;
            panelData.Controls.Add(dataLabel);
            return dataLabel;
        }

        private void DataLabel_OnItemCheckedChanged(object sender, EventArgs e)
        {
            var visible = false;
            // Only this row overload adds controls to panelData, so every child is a row. The loop
            // stops at the first ticked row, so the button shows exactly when at least one row is
            // ticked.
            foreach (WatchlistItemControl item in panelData.Controls)
            {
                visible |= item.Checked;
                if (visible)
                    break;
            }
            CopyDataButton.Visible = visible;
        }
        private void DataLabel_OnClick(object sender, EventArgs e)
        {
            var item = sender as WatchlistItemControl;
            item.BackColor = Color.BurlyWood;
            Clipboard.SetText(item.Value);
            // This is the Windows Forms timer, so Tick runs on the UI thread. The first tick,
            // after 600 ms, disables and disposes the timer, so the highlight resets only once.
            var highlightTimer = new Timer();
            highlightTimer.Interval = 600;
            highlightTimer.Enabled = true;
            highlightTimer.Tick += (o, args) =>
                                   {
                                       highlightTimer.Enabled = false;
                                       highlightTimer.Dispose();
                                       item.BackColor = SystemColors.Control;
                                   };
        }

        private void CopyDataButton_Click(object sender, EventArgs e)
        {
            var text = new StringBuilder();
            // Values are copied in panel order, each followed by a line break.
            foreach (WatchlistItemControl item in panelData.Controls)
            {
                if (item.Checked)
                {
                    text.AppendLine(item.Value);
                }
            }
            Clipboard.SetText(text.ToString());
        }

        private void panelData_Resize(object sender, EventArgs e)
        {
            foreach (WatchlistItemControl item in panelData.Controls)
            {
                // Keeps the margin equal on both sides. For example, a 224-pixel panel with Left 3
                // gives rows 218 pixels wide.
                item.Width = panelData.Width - 2 * item.Left;
            }
        }
    }
}
