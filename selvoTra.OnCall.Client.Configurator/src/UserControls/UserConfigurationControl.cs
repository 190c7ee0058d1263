/*
 * Maintains a list of user accounts, each either blocked or not and allowed all channels or a set
 * of channel IDs. Initialize points _userList at the configuration's own UserList, so every edit
 * made in the handlers changes that list directly; StoreConfig assigns it back and adds a default
 * user if it is empty. Picking a row loads the user into the edit fields, and Save writes them
 * into the entry with the same name, matched case-insensitively, or a new one. Import adds only
 * unknown names. Channel rows carry the channel ID in Tag, and the refresh button raises
 * OnChannelsNeeded so the host can supply channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using selvoTra.OnCall.Client.Configurator.Users;
using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;

namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    public partial class UserConfigurationControl : UserControl, IConfigurationControl
    {
        #region Events

        /// <summary>
        /// Event für Datenanforderung
        /// </summary>
        public event EventHandler<EventArgs> OnChannelsNeeded;

        #endregion

        public UserConfigurationControl()
        {
            InitializeComponent();
            // Starts as an empty list until Initialize replaces it with the configuration's list.
            _userList = new List<UserConfiguration>();
        }

        #region Eigenschaften

        protected List<UserConfiguration> _userList { get; set; }
        public UsersConfiguration UserConfiguration { get; set; }
        protected List<ICommunicationChannelConfiguration> _channelConfigurations { get; set; }
        /// <summary>
        /// Set by a saved or imported user, cleared when the list is loaded or stored.
        /// </summary>
        protected bool _userListModified { get; set; }

        /// <summary>
        /// Kanäle, die durch die Konfiguration bekannt gemacht werden
        /// </summary>
        public List<ICommunicationChannelConfiguration> ChannelsConfiguration
        {
            get { return _channelConfigurations; }
            set
            {
                _channelConfigurations = value;
                // Only lvChannels is rebuilt; channel names already shown in lvUsers stay as they
                // were until RefreshUserList runs again.
                RefreshChannelList();
            }
        }

        #endregion

        #region IConfigurationControl Members

        public bool HasModifications
        {
            // True after a save or an import that added a name, until Initialize or StoreConfig
            // resets it.
            get { return _userListModified; }
        }

        public bool IsValid
        {
            // No checks are made on users, so this control never blocks storing.
            get { return true; }
        }

        public bool CheckValues()
        {
            return true;
        }


        public void Initialize(IClientConfiguration configuration)
        {
            _userListModified = false;
            UserConfiguration = configuration.Users;
            // Same list object as configuration.Users.UserList, not a copy.
            _userList = configuration.Users.UserList;
            // Must be set before RefreshUserList, because building the channel column looks up
            // names in _channelConfigurations.
            _channelConfigurations = configuration.Communication.Channels;

            RefreshUserList();
            RefreshChannelList();
        }

        public bool StoreConfig()
        {

            // Guarantees the stored list is never empty: with no users, DEFAULTUSER with all
            // channels is added.
            if (_userList.Count == 0)
            {
                // Standardbenutzer anlegen - alternativ gibt es eben keine Datensicherung
                _userList.Add(new UserConfiguration { AccountName = "DEFAULTUSER", Blocked = false, AllChannels = true, Channels = new List<int>() });
            }

            UserConfiguration.UserList = _userList;
            _userListModified = false;

            return true;
        }

        #endregion

        #region Eventhandling

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // Name muss belegt sein
            if (string.IsNullOrEmpty(txUsername.Text))
            {
                MessageBox.Show("Bitte geben Sie den Benutzernamen an.\r\rFormat:\r Domäne\\Benutzername oder\r Rechnername\\Benutzername", @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var user = _userList.FirstOrDefault(u => u.AccountName.ToUpper().Equals(txUsername.Text.ToUpper()));

            if (user == null)
            {
                // Neuer Eintrag
                user = new UserConfiguration { AccountName = txUsername.Text };
                _userList.Add(user);
            }

            user.AllChannels = chkAllChannels.Checked;
            user.Blocked = chkBlocked.Checked;
            // Checked channels are read only when "all channels" is off; if none is checked,
            // Channels is empty and the next step switches AllChannels back to true.
            user.Channels = (!chkAllChannels.Checked ? GetSelectedChannels() : new List<int>());

            // Schutz: wenn keine Kanäle für Benutzer ausgewählt werden, Einstellung alle Kanäle
            if (user.Channels.Count == 0)
                user.AllChannels = true;
            _userListModified = true;

            // The list is rebuilt before the fields are cleared, so the saved values show at once.
            RefreshUserList();
            ClearFields();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            ClearFields();
            // Edits reach _userList only on Save, so cancelling just empties the form.
            SaveButton.Enabled = false;
            CancelButton.Enabled = false;
        }

        private void CreateUserButton_Click(object sender, EventArgs e)
        {
            ClearFields();
            txUsername.Focus();
            // Save on a typed name then creates a new entry or updates one with the same name.
            SaveButton.Enabled = true;
            CancelButton.Enabled = true;
        }

        private void ImportUserButton_Click(object sender, EventArgs e)
        {
            var dlg = new ADUserImportForm();

            // Only Cancel aborts; any other dialog result imports.
            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                return;

            // Daten übernehmen -> nur neue Einträge
            foreach (var importUser in dlg.UserList)
            {
                // Names already present, compared case-insensitively, are skipped. New entries get
                // the dialog defaults and no channels, so with all channels off such a user shows
                // "Keine" in the channel column.
                if (_userList.FirstOrDefault(u => u.AccountName.ToUpper().Equals(importUser?.AccountName.ToUpper())) == null)
                {
                    _userList.Add(new UserConfiguration
                    {
                        AccountName = importUser.AccountName,
                        AllChannels = dlg.DefaultAllowAllChannels,
                        Blocked = dlg.DefaultBlocked,
                        Channels = new List<int>()
                    });
                    // Set only when at least one name was actually added.
                    _userListModified = true;
                }
            }

            RefreshUserList();
        }

        private void RefreshChannelListButton_Click(object sender, EventArgs e)
        {
            // A handler can deliver channels by setting ChannelsConfiguration, whose setter
            // refills lvChannels.
            OnChannelsNeeded?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Methoden

        /// <summary>
        /// UserListe neu laden
        /// </summary>
        protected void RefreshUserList()
        {
            // Cleared first so repeated refreshes do not duplicate rows.
            lvUsers.Items.Clear();

            if ((_userList == null) || (_userList.Count == 0))
                return;

            foreach (var userConfiguration in _userList)
            {
                // The row text is the account name, which lvUsers_SelectedIndexChanged uses to
                // look the user up again.
                lvUsers.Items.Add(new ListViewItem
                {
                    Name = userConfiguration.AccountName,
                    Text = userConfiguration.AccountName,
                    SubItems =
                        {
                            (userConfiguration.Blocked ? "Ja" : "Nein"),
                            (userConfiguration.AllChannels? "Alle" : GetChannelsListAsString(userConfiguration.Channels)) 
                        }
                });
            }

        }

        /// <summary>
        /// Channelliste neu laden
        /// </summary>
        protected void RefreshChannelList()
        {
            lvChannels.Items.Clear();

            if (_channelConfigurations == null)
                return;

            // Rows are sorted by extension; the text joins extension, name and type display name,
            // while Tag holds the ID read back by GetSelectedChannels and LoadFieldData.
            foreach (var channelConfiguration in _channelConfigurations.OrderBy(c => c.Extension))
            {
                var name = channelConfiguration.Extension + " - " + channelConfiguration.Name + " (" +
                           ChannelTypeHelper.DisplayName(channelConfiguration.ChannelType) + ")";
                lvChannels.Items.Add(new ListViewItem(name)
                {
                    Tag = channelConfiguration.ID
                });
            }
        }

        /// <summary>
        /// Channel der Channelliste als String zurückgeben
        /// </summary>
        /// <param name="channelList"></param>
        /// <returns></returns>
        protected string GetChannelsListAsString(List<int> channelList)
        {
            var channelNames = string.Empty;

            // Needs _channelConfigurations to be set. IDs without a matching channel are left out
            // of the text but stay in the user's list.
            foreach (var itemId in channelList)
            {
                var channel = _channelConfigurations.FirstOrDefault(c => c.ID.Equals(itemId));
                if (channel != null)
                    channelNames = channelNames + ", " + channel.Extension + "-" + channel.Name + " (" +
                                   ChannelTypeHelper.DisplayName(channel.ChannelType) + ")";
            }

            // Each match is prefixed with ", ", so Substring(2) drops the first separator: two
            // matches give ", A, B", shown as "A, B". An empty list or no matches gives "Keine".
            return (!string.IsNullOrEmpty(channelNames) ? channelNames.Substring(2) : "Keine");
        }

        /// <summary>
        /// Formulardaten löschen
        /// </summary>
        protected void ClearFields()
        {
            txUsername.Text = string.Empty;
            // LoadFieldData locks the name of DEFAULTUSER; a cleared form takes a new name again.
            txUsername.Enabled = true;
            chkBlocked.Checked = false;
            // Unchecking fires chkAllChannels_CheckedChanged, which enables lvChannels again.
            chkAllChannels.Checked = false;
            foreach (ListViewItem item in lvChannels.Items)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Feldinhalte mit den interne MAP-Daten setzen
        /// </summary>
        protected void LoadFieldData(string userName)
        {

            var user = _userList.FirstOrDefault(u => u.AccountName.ToUpper().Equals(userName.ToUpper()));

            if (user == null)
            {
                // Reached when no entry with that name exists, compared case-insensitively.
                MessageBox.Show($@"Der Benutzer '{userName}' konnte nicht geladen werden.", @"Fehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            txUsername.Text = user.AccountName;
            chkAllChannels.Checked = user.AllChannels;
            chkBlocked.Checked = user.Blocked;

            // Both branches uncheck all channel rows first; only users without all channels get
            // their rows rechecked.
            if (!user.AllChannels)
            {
                foreach (ListViewItem item in lvChannels.CheckedItems)
                {
                    item.Checked = false;
                }

                foreach (var channel in user.Channels)
                {
                    foreach (ListViewItem item in lvChannels.Items)
                    {
                        // Tag and ID are compared as strings, so an ID with no row in lvChannels
                        // checks nothing.
                        if (item.Tag.ToString().Equals(channel.ToString()))
                            item.Checked = true;
                    }
                }
            }
            else
            {
                foreach (ListViewItem item in lvChannels.CheckedItems)
                {
                    item.Checked = false;
                }
            }

            // The name field is locked for DEFAULTUSER in any casing.
            txUsername.Enabled = !txUsername.Text.ToUpper().Equals("DEFAULTUSER");

        }

        /// <summary>
        /// Kanäle laden
        /// </summary>
        protected List<int> GetSelectedChannels()
        {
            var channelIds = new List<int>();

            foreach (ListViewItem item in lvChannels.CheckedItems)
            {
                // Tag was set from the channel ID in RefreshChannelList and is parsed back from
                // its text.
                channelIds.Add(int.Parse(item.Tag.ToString()));
            }

            return channelIds;
        }

        #endregion

        private void lvUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when a selection is removed; with nothing selected there is no
            // user to load.
            if (lvUsers.SelectedItems.Count == 0)
                return;

            LoadFieldData(lvUsers.SelectedItems[0].Text);
            SaveButton.Enabled = true;
            CancelButton.Enabled = true;
        }

        private void chkAllChannels_CheckedChanged(object sender, EventArgs e)
        {
            // While "all channels" is checked, no single channel can be picked.
            lvChannels.Enabled = !chkAllChannels.Checked;
        }
    }
}
