namespace selvoTra.OnCall.Client.Configurator.UserControls
{
    partial class UserConfigurationControl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbUserName = new System.Windows.Forms.Label();
            this.txUsername = new System.Windows.Forms.TextBox();
            this.chkBlocked = new System.Windows.Forms.CheckBox();
            this.chkAllChannels = new System.Windows.Forms.CheckBox();
            this.lvChannels = new System.Windows.Forms.ListView();
            this.lvUsers = new System.Windows.Forms.ListView();
            this.colhUsername = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colhBlocked = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colhChannels = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.CreateUserButton = new System.Windows.Forms.Button();
            this.ImportUserButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.RefreshChannelListButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbUserName
            // 
            this.lbUserName.AutoSize = true;
            this.lbUserName.Location = new System.Drawing.Point(3, 6);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(75, 13);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "Benutzername";
            // 
            // txUsername
            // 
            this.txUsername.Location = new System.Drawing.Point(84, 3);
            this.txUsername.Name = "txUsername";
            this.txUsername.Size = new System.Drawing.Size(158, 20);
            this.txUsername.TabIndex = 1;
            // 
            // chkBlocked
            // 
            this.chkBlocked.AutoSize = true;
            this.chkBlocked.Location = new System.Drawing.Point(84, 29);
            this.chkBlocked.Name = "chkBlocked";
            this.chkBlocked.Size = new System.Drawing.Size(66, 17);
            this.chkBlocked.TabIndex = 2;
            this.chkBlocked.Tag = "";
            this.chkBlocked.Text = "Gesperrt";
            this.chkBlocked.UseVisualStyleBackColor = true;
            // 
            // chkAllChannels
            // 
            this.chkAllChannels.AutoSize = true;
            this.chkAllChannels.Location = new System.Drawing.Point(84, 52);
            this.chkAllChannels.Name = "chkAllChannels";
            this.chkAllChannels.Size = new System.Drawing.Size(79, 17);
            this.chkAllChannels.TabIndex = 3;
            this.chkAllChannels.Tag = "";
            this.chkAllChannels.Text = "Alle Kanäle";
            this.chkAllChannels.UseVisualStyleBackColor = true;
            this.chkAllChannels.CheckedChanged += new System.EventHandler(this.chkAllChannels_CheckedChanged);
            // 
            // lvChannels
            // 
            this.lvChannels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvChannels.CheckBoxes = true;
            this.lvChannels.HideSelection = false;
            this.lvChannels.Location = new System.Drawing.Point(248, 3);
            this.lvChannels.Name = "lvChannels";
            this.lvChannels.Size = new System.Drawing.Size(466, 84);
            this.lvChannels.TabIndex = 4;
            this.lvChannels.UseCompatibleStateImageBehavior = false;
            this.lvChannels.View = System.Windows.Forms.View.List;
            // 
            // lvUsers
            // 
            this.lvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colhUsername,
            this.colhBlocked,
            this.colhChannels});
            this.lvUsers.FullRowSelect = true;
            this.lvUsers.HideSelection = false;
            this.lvUsers.Location = new System.Drawing.Point(0, 123);
            this.lvUsers.Name = "lvUsers";
            this.lvUsers.Size = new System.Drawing.Size(717, 301);
            this.lvUsers.TabIndex = 5;
            this.lvUsers.UseCompatibleStateImageBehavior = false;
            this.lvUsers.View = System.Windows.Forms.View.Details;
            this.lvUsers.SelectedIndexChanged += new System.EventHandler(this.lvUsers_SelectedIndexChanged);
            // 
            // colhUsername
            // 
            this.colhUsername.Text = "Benutzer";
            this.colhUsername.Width = 250;
            // 
            // colhBlocked
            // 
            this.colhBlocked.Text = "Gesperrt";
            this.colhBlocked.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colhChannels
            // 
            this.colhChannels.Text = "Kanäle";
            this.colhChannels.Width = 250;
            // 
            // CreateUserButton
            // 
            this.CreateUserButton.Location = new System.Drawing.Point(248, 92);
            this.CreateUserButton.Margin = new System.Windows.Forms.Padding(2);
            this.CreateUserButton.Name = "CreateUserButton";
            this.CreateUserButton.Size = new System.Drawing.Size(90, 26);
            this.CreateUserButton.TabIndex = 26;
            this.CreateUserButton.Text = "Neu";
            this.CreateUserButton.UseVisualStyleBackColor = true;
            this.CreateUserButton.Click += new System.EventHandler(this.CreateUserButton_Click);
            // 
            // ImportUserButton
            // 
            this.ImportUserButton.Location = new System.Drawing.Point(365, 92);
            this.ImportUserButton.Margin = new System.Windows.Forms.Padding(2);
            this.ImportUserButton.Name = "ImportUserButton";
            this.ImportUserButton.Size = new System.Drawing.Size(135, 26);
            this.ImportUserButton.TabIndex = 25;
            this.ImportUserButton.Text = "aus AD importieren";
            this.ImportUserButton.UseVisualStyleBackColor = true;
            this.ImportUserButton.Click += new System.EventHandler(this.ImportUserButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Enabled = false;
            this.CancelButton.Location = new System.Drawing.Point(100, 92);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(90, 26);
            this.CancelButton.TabIndex = 24;
            this.CancelButton.Text = "Abbrechen";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Enabled = false;
            this.SaveButton.Location = new System.Drawing.Point(6, 92);
            this.SaveButton.Margin = new System.Windows.Forms.Padding(2);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(90, 26);
            this.SaveButton.TabIndex = 23;
            this.SaveButton.Text = "Übernehmen";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // RefreshChannelListButton
            // 
            this.RefreshChannelListButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshChannelListButton.Location = new System.Drawing.Point(579, 92);
            this.RefreshChannelListButton.Margin = new System.Windows.Forms.Padding(2);
            this.RefreshChannelListButton.Name = "RefreshChannelListButton";
            this.RefreshChannelListButton.Size = new System.Drawing.Size(135, 26);
            this.RefreshChannelListButton.TabIndex = 27;
            this.RefreshChannelListButton.Text = "Channels aktualisieren";
            this.RefreshChannelListButton.UseVisualStyleBackColor = true;
            this.RefreshChannelListButton.Click += new System.EventHandler(this.RefreshChannelListButton_Click);
            // 
            // UserConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RefreshChannelListButton);
            this.Controls.Add(this.CreateUserButton);
            this.Controls.Add(this.ImportUserButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.lvUsers);
            this.Controls.Add(this.lvChannels);
            this.Controls.Add(this.chkAllChannels);
            this.Controls.Add(this.chkBlocked);
            this.Controls.Add(this.txUsername);
            this.Controls.Add(this.lbUserName);
            this.Name = "UserConfigurationControl";
            this.Size = new System.Drawing.Size(717, 424);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.TextBox txUsername;
        private System.Windows.Forms.CheckBox chkBlocked;
        private System.Windows.Forms.CheckBox chkAllChannels;
        private System.Windows.Forms.ListView lvChannels;
        private System.Windows.Forms.ListView lvUsers;
        private System.Windows.Forms.ColumnHeader colhUsername;
        private System.Windows.Forms.ColumnHeader colhBlocked;
        private System.Windows.Forms.ColumnHeader colhChannels;
        private System.Windows.Forms.Button CreateUserButton;
        private System.Windows.Forms.Button ImportUserButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button RefreshChannelListButton;
    }
}
