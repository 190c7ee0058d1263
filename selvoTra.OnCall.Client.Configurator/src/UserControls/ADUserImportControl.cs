/*
 * A WinForms control that reads user accounts from a directory over LDAP, lists them with
 * checkboxes, and hands the checked ones to whoever subscribes to OnImportUser. Initialize fills
 * the domain box from the directory root. The connect button then searches that path and refills
 * the shared _importedUser list. The list view is always rebuilt from _importedUser, in default or
 * column order, and the import button maps checked rows back to it by account text. Redraws and
 * the root error report run on the UI thread even when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using selvoTra.OnCall.Client.Configurator.Users;

namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    /// <summary>
    /// Reads people from the directory, shows account and name, and passes the checked users to
    /// OnImportUser.
    /// </summary>
    public class ADUserImportControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txDomain;
        private System.Windows.Forms.Label lbDomain;
        private System.Windows.Forms.Button btnConnectAD;
        private System.Windows.Forms.ListView lvUsers;
        private System.Windows.Forms.ColumnHeader colhAccountName;
        private System.Windows.Forms.ColumnHeader colhName;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbStandards;
        private System.Windows.Forms.CheckBox chkAllChannels;
        private System.Windows.Forms.CheckBox chkBlocked;
        private System.Windows.Forms.Label lbStatus;

        public event EventHandler<EventArgs> OnCancel;
        /// <summary>
        /// The list is built fresh on each click and may be empty.
        /// </summary>
        public event EventHandler<List<ImportUser>> OnImportUser;

        /// <summary>
        /// Read at call time, so handlers of OnImportUser see the current checkbox state.
        /// </summary>
        public bool DefaultAllowAllChannels => chkAllChannels.Checked;
        /// <summary>
        /// Starts unchecked, while the all-channels box starts checked as set in
        /// InitializeComponent.
        /// </summary>
        public bool DefaultBlocked => chkBlocked.Checked;

        /// <summary>
        /// All users read so far; the list view and the import lookup both draw on this.
        /// </summary>
        protected List<ImportUser> _importedUser { get; set; }

        /// <summary>
        /// The user list is created empty here, so every method can use it without a null check.
        /// </summary>
        public ADUserImportControl()
        {
            InitializeComponent();
            _importedUser = new List<ImportUser>();
        }

        /// <summary>
        /// Both buttons are disabled during the lookup. Import stays off until RefreshUserList
        /// shows at least one user.
        /// </summary>
        public void Initialize()
        {
            lbStatus.Text = "Ermittle das AD-Root...";
            btnImport.Enabled = false;
            btnConnectAD.Enabled = false;

            try
            {
                using var adRoot = new DirectoryEntry("LDAP://RootDSE");
                string domain = "LDAP://" + adRoot.Properties["defaultNamingContext"][0].ToString();

                // Assigning the text raises TextChanged, which re-enables the connect button
                // disabled above; if the lookup fails, the button stays off until the user types a
                // path.
                txDomain.Text = domain;
                lbStatus.Text = string.Empty;
            }
            catch (Exception)
            {
                // The report is kept as a delegate so the same code can run directly or be queued
                // with BeginInvoke.
                MethodInvoker report = () =>
                {
                    lbStatus.Text = "AD-Root nicht gefunden.";
                    MessageBox.Show("Das Root-Verzeichnis konnte nicht ermittelt werden.", "Fehler",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                };
                // The label and the message may only be used on the UI thread, so off-thread calls
                // are marshalled.
                if (this.InvokeRequired)
                    this.BeginInvoke(report);
                else
                    report();
            }
        }

        /// <summary>
        /// Runs on the UI thread as a click handler, so the search blocks the control until it
        /// finishes.
        /// </summary>
        private void btnConnectAD_Click(object sender, EventArgs e)
        {
            // Disabled while the search runs so a second click cannot start another read.
            btnConnectAD.Enabled = false;

            try
            {
                // With no user name or password, the bind uses the current Windows credentials.
                using DirectoryEntry dirEntry = new DirectoryEntry(txDomain.Text,
                                                              null,
                                                              null,
                                                              AuthenticationTypes.Secure);
                using DirectorySearcher dirSearch = new DirectorySearcher(dirEntry);
                // A nonzero page size makes the searcher fetch results page by page, so more
                // entries come back than one server page holds.
                dirSearch.PageSize = 1000;
                // Requiring both person category and user class keeps computer accounts and
                // contacts out of the result.
                dirSearch.Filter = "(&(objectCategory=person)(objectClass=user))";

                // Load all User from AD with Infos; a new read replaces the users of the last one
                _importedUser.Clear();
                using SearchResultCollection results = dirSearch.FindAll();
                // Every result is turned into one ImportUser, and no check for duplicates is made.
                foreach (SearchResult item in results)
                {
                    string upn = string.Empty;
                    string displayName = string.Empty;
                    string lastname = string.Empty;
                    string firstname = string.Empty;

                    // Read without a Contains check, unlike the fields below. An entry without it
                    // throws, the catch shows the message, and the users added before it stay in
                    // the list.
                    string accountnameOpenLdap = item.Properties["samaccountname"][0].ToString();

                    // The optional attributes keep an empty string when the entry lacks them.
                    if (item.Properties.Contains("userprincipalname"))
                    {
                        upn = item.Properties["userprincipalname"][0].ToString();
                    }

                    if (item.Properties.Contains("displayname"))
                    {
                        displayName = item.Properties["displayname"][0].ToString();
                    }

                    if (item.Properties.Contains("sn"))
                    {
                        lastname = item.Properties["sn"][0].ToString();
                    }

                    if (item.Properties.Contains("givenName"))
                    {
                        firstname = item.Properties["givenName"][0].ToString();
                    }

                    // The SID is turned into an NTAccount of the form "DOMAIN\name"; this string
                    // becomes AccountName, which btnImport_Click matches against the list item
                    // text.
                    var account = new SecurityIdentifier((byte[])item.Properties["objectsid"][0],0)
                                                        .Translate(typeof(NTAccount));

                    // Formatting the NTAccount with "{0}" gives its ToString text, the
                    // "DOMAIN\name" form.
                    var userToImport = new ImportUser()
                    {
                        AccountName = string.Format("{0}", account),
                        UserPrincipalName = upn,
                        DisplayName = displayName,
                        LastName = lastname,
                        FirstName = firstname
                    };

                    _importedUser.Add(userToImport);

                    // Called once per user, so the whole view is sorted and rebuilt after each
                    // addition.
                    RefreshUserList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Das angegebene ActiveDirectory konnte nicht verbunden werden.\n" +
                                "Grund: " + ex.Message,
                                "ActiveDirectory",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }

            // Reached after both success and failure, so the button is always usable again.
            btnConnectAD.Enabled = true;
        }

        /// <summary>
        /// Collects the user behind each checked row and passes the list, with the control as
        /// sender.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            List<ImportUser> toImport = new List<ImportUser>();

            foreach (ListViewItem item in lvUsers.CheckedItems)
            {
                // Checked items are mapped back by comparing their text with AccountName, so the
                // first user with that account wins.
                toImport.Add(_importedUser.FirstOrDefault(u => u.AccountName.Equals(item.Text)));
            }

            // Raised even when nothing is checked, with an empty list.
            if (OnImportUser != null) OnImportUser(this, toImport);
        }

        /// <summary>
        /// Raises OnCancel with EventArgs.Empty. Nothing else in the control changes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (OnCancel != null) OnCancel(this, EventArgs.Empty);
        }

        /// <summary>
        /// The connect button is enabled only while the box holds text, whether typed or set by
        /// Initialize.
        /// </summary>
        private void txDomain_TextChanged(object sender, EventArgs e)
        {
            btnConnectAD.Enabled = !string.IsNullOrEmpty(txDomain.Text);
        }

        /// <summary>
        /// Sorting only reorders a copy, so _importedUser keeps its order, and the next plain
        /// RefreshUserList goes back to name order. Each click sorts ascending, so a second click
        /// on a column gives the same order.
        /// </summary>
        private void lvUsers_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var orderedUsers = new List<ImportUser>();

            // The view has two columns, 0 and 1. Any other index would leave the empty list and
            // clear the view.
            switch (e.Column)
            {
                case 0:
                    orderedUsers = _importedUser?.OrderBy(u => u.AccountName)
                                                 .ToList();
                    break;
                case 1:
                    orderedUsers = _importedUser?.OrderBy(u => u.LastName)
                                                 .ThenBy(u => u.FirstName)
                                                 .ToList();
                    break;
            }

            RefreshUserList(orderedUsers);
        }

        /// <summary>
        /// Used after each change to _importedUser, so the view always shows the full list.
        /// </summary>
        protected void RefreshUserList()
        {
            // The default order is last name, then first name.
            var orderedUser = _importedUser?.OrderBy(u => u.LastName)
                                          .ThenBy(u => u.FirstName)
                                          .ToList();

            RefreshUserList(orderedUser);
        }

        /// <summary>
        /// Rebuilds the view from the given list. Each row shows AccountName as its text and
        /// "LastName, FirstName" as a subitem, so "Muster" and "Max" show as "Muster, Max".
        /// </summary>
        protected void RefreshUserList(List<ImportUser> userList)
        {
            // Hands the call to the UI thread and returns at once; the list is rebuilt there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => {
                    // Calls itself again on the UI thread, where InvokeRequired is false and the
                    // rebuild goes ahead.
                    RefreshUserList(userList);
                }));
                return;
            }
            // Cleared before the empty check so an empty list also empties the view and disables
            // import.
            lvUsers.Items.Clear();
            if (userList == null || userList.Count == 0)
            {
                btnImport.Enabled = false;
                return;
            } 
            try
            {
                foreach (ImportUser user in userList)
                {
                    lvUsers.Items.Add(new ListViewItem
                    {
                        Text = user.AccountName,
                        SubItems =
                        {
                            user.LastName + ", " + user.FirstName
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // An error while adding rows is only written to the console. The rows added before
                // it stay.
                Console.WriteLine(ex);
            }

            // Reached after a non-empty list, even if adding rows failed part way.
            btnImport.Enabled = true;
        }

        /// <summary>
        /// Adds one fixed example user to the current list without clearing it, then redraws in
        /// default order.
        /// </summary>
        protected void LoadDummyUser()
        {
            var userToImport = new ImportUser()
            {
                AccountName = "EXAMPLE\\m.muster",
                UserPrincipalName = "m.muster",
                DisplayName = "Max Muster",
                LastName = "Muster",
                FirstName = "Max"
            };

            _importedUser.Add(userToImport);

            RefreshUserList();
        }

        /// <summary>
        /// Releases the designer's component container if one was created, then the base control
        /// and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code aus dem Designer

        /// <summary>
        /// Creates the child controls and wires the text-change, column-click and three button
        /// handlers. The list view is set to details view with checkboxes, and each row has an
        /// Account and a Name column. Lower controls are anchored bottom-left, and the list view is
        /// anchored on all sides so it grows with the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.txDomain = new System.Windows.Forms.TextBox();
            this.lbDomain = new System.Windows.Forms.Label();
            this.btnConnectAD = new System.Windows.Forms.Button();
            this.lvUsers = new System.Windows.Forms.ListView();
            this.colhAccountName = new System.Windows.Forms.ColumnHeader();
            this.colhName = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbStandards = new System.Windows.Forms.Label();
            this.chkAllChannels = new System.Windows.Forms.CheckBox();
            this.chkBlocked = new System.Windows.Forms.CheckBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txDomain
            // 
            this.txDomain.Location = new System.Drawing.Point(56, 7);
            this.txDomain.Name = "txDomain";
            this.txDomain.Size = new System.Drawing.Size(220, 20);
            this.txDomain.TabIndex = 0;
            this.txDomain.TextChanged += new System.EventHandler(this.txDomain_TextChanged);
            // 
            // lbDomain
            // 
            this.lbDomain.AutoSize = true;
            this.lbDomain.Location = new System.Drawing.Point(3, 10);
            this.lbDomain.Name = "lbDomain";
            this.lbDomain.Size = new System.Drawing.Size(47, 13);
            this.lbDomain.TabIndex = 1;
            this.lbDomain.Text = "Domäne";
            // 
            // btnConnectAD
            // 
            this.btnConnectAD.Location = new System.Drawing.Point(282, 5);
            this.btnConnectAD.Name = "btnConnectAD";
            this.btnConnectAD.Size = new System.Drawing.Size(75, 23);
            this.btnConnectAD.TabIndex = 2;
            this.btnConnectAD.Text = "Auslesen";
            this.btnConnectAD.UseVisualStyleBackColor = true;
            this.btnConnectAD.Click += new System.EventHandler(this.btnConnectAD_Click);
            // 
            // lvUsers
            // 
            this.lvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvUsers.CheckBoxes = true;
            this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colhAccountName,
            this.colhName});
            this.lvUsers.HideSelection = false;
            this.lvUsers.Location = new System.Drawing.Point(3, 34);
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.Size = new System.Drawing.Size(358, 249);
            this.lvUsers.TabIndex = 3;
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = System.Windows.Forms.View.Details;
            this.lvUsers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvUsers_ColumnClick);
            // 
            // colhAccountName
            // 
            this.colhAccountName.Text = "Account";
            this.colhAccountName.Width = 100;
            // 
            // colhName
            // 
            this.colhName.Text = "Name";
            this.colhName.Width = 150;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImport.Location = new System.Drawing.Point(3, 313);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Importieren";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(267, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbStandards
            // 
            this.lbStandards.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStandards.AutoSize = true;
            this.lbStandards.Location = new System.Drawing.Point(-1, 290);
            this.lbStandards.Name = "lbStandards";
            this.lbStandards.Size = new System.Drawing.Size(115, 13);
            this.lbStandards.TabIndex = 6;
            this.lbStandards.Text = "Standardeinstellungen:";
            // 
            // chkAllChannels
            // 
            this.chkAllChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkAllChannels.AutoSize = true;
            this.chkAllChannels.Checked = true;
            this.chkAllChannels.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAllChannels.Location = new System.Drawing.Point(121, 290);
            this.chkAllChannels.Name = "chkAllChannels";
            this.chkAllChannels.Size = new System.Drawing.Size(79, 17);
            this.chkAllChannels.TabIndex = 7;
            this.chkAllChannels.Text = "Alle Kanäle";
            this.chkAllChannels.UseVisualStyleBackColor = true;
            // 
            // chkBlocked
            // 
            this.chkBlocked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBlocked.AutoSize = true;
            this.chkBlocked.Location = new System.Drawing.Point(206, 289);
            this.chkBlocked.Name = "chkBlocked";
            this.chkBlocked.Size = new System.Drawing.Size(66, 17);
            this.chkBlocked.TabIndex = 8;
            this.chkBlocked.Text = "Gesperrt";
            this.chkBlocked.UseVisualStyleBackColor = true;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbStatus.Location = new System.Drawing.Point(99, 318);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(162, 13);
            this.lbStatus.TabIndex = 9;
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ADUserImportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.chkBlocked);
            this.Controls.Add(this.chkAllChannels);
            this.Controls.Add(this.lbStandards);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lvUsers);
            this.Controls.Add(this.btnConnectAD);
            this.Controls.Add(this.lbDomain);
            this.Controls.Add(this.txDomain);
            this.Name = "ADUserImportControl";
            this.Size = new System.Drawing.Size(364, 339);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
