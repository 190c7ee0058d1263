/*
 * Loads the client configuration from its file into one object, hands that same object to the
 * client, channel, telephony and user controls, and writes it back when the user saves. Saving
 * first runs every control's check, then has each control store its edits and copies its sections
 * into the object before writing the file. Reloading repeats the load and reinitialises all four
 * controls. Closing asks for confirmation when any control reports changes, and the users tab
 * pulls its channel list from the channel control whenever it raises a request.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using selvoTra.OnCall.Client.Configurator.Properties;
using selvoTra.OnCall.Client.Configurator.UserControls;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;

namespace selvoTra.OnCall.Client.Configurator
{
    /// <summary>
    /// Main settings window. One configuration object is shared by all four tab controls, and that
    /// object is what gets written back to the file.
    /// </summary>
    public class ConfiguratorForm : Form
    {
        private IContainer components;
        private ImageList imgListMenu;
        private TabControl tabMain;
        private TabPage tpageOnCall;
        private TabPage tpageCommunication;
        private TabPage tpageTelephony;
        private TabPage tpageUsers;
        private CommunicationGeneralConfigurationControl ucCommGeneralConfig;
        private CommunicationConfigurationControl ucCommChannels;
        private ClientConfigurationControl ucClientConfig;
        private Panel ButtonPanel;
        private Button CloseButton;
        private Button ReloadConfigButton;
        private Button SaveConfigButton;
        private UserConfigurationControl ucUserConfig;

        public ConfiguratorForm()
        {
            this.InitializeComponent();
            this.LoadConfigurationData();
            // The handler is attached only after the first load, so it answers requests raised
            // from here on, including during later reloads.
            this.ucUserConfig.OnChannelsNeeded += new EventHandler<EventArgs>(this.UserConfig_OnChannelsNeeded);
        }

        private void UserConfig_OnChannelsNeeded(object sender, EventArgs e)
        {
            // The users tab takes its channel list from the communication tab, so it sees channels
            // edited there but not yet saved.
            this.ucUserConfig.ChannelsConfiguration = this.ucCommChannels.ChannelsConfiguration;
        }

        protected void LoadConfigurationData()
        {
            try
            {
                // If this throws, the assignment never happens, so on a reload the field keeps the
                // previous in-memory object and the controls are reinitialised from it rather than
                // from defaults.
                this._clientConfiguration = ConfigurationManager.LoadConfigurationFromFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // If loading fails or returns nothing, the controls get a fresh default configuration.
            // They are never initialised with null.
            if (this._clientConfiguration == null)
                this._clientConfiguration = new ClientConfiguration();
            // All four controls receive the same instance, so one control's edits to it are
            // visible to the others before saving.
            this.ucClientConfig.Initialize(this._clientConfiguration);
            this.ucCommChannels.Initialize(this._clientConfiguration);
            this.ucCommGeneralConfig.Initialize(this._clientConfiguration);
            this.ucUserConfig.Initialize(this._clientConfiguration);
        }

        /// <summary>
        /// Holds the shared configuration; after LoadConfigurationData it is never null.
        /// </summary>
        private IClientConfiguration _clientConfiguration { get; set; }

        private void SaveConfigButton_Click(object sender, EventArgs e)
        {
            // The non-short-circuit | makes every control run CheckValues, not just the first one
            // that fails. Invalid values can still be saved if the user answers Yes.
            if ((!this.ucClientConfig.CheckValues() | !this.ucCommChannels.CheckValues() | !this.ucCommGeneralConfig.CheckValues() | !this.ucUserConfig.CheckValues()) && MessageBox.Show(Resources.MSG_WARN_CONFIGFAILURE, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                return;
            if (this._clientConfiguration == null)
                this._clientConfiguration = new ClientConfiguration();
            // Each control's StoreConfig call comes before its configuration properties are read,
            // and that order must be kept when adding sections.
            this.ucClientConfig.StoreConfig();
            // Only these four sections are taken from the client control; Users is taken from the
            // user control further down.
            this._clientConfiguration.LocalServer = this.ucClientConfig.LocalServerConfiguration;
            this._clientConfiguration.OnCallData = this.ucClientConfig.OnCallConfiguration;
            this._clientConfiguration.VeactData = this.ucClientConfig.VeactConfiguration;
            this._clientConfiguration.Logging = this.ucClientConfig.LoggingConfiguration;
            this.ucCommChannels.StoreConfig();
            this.ucCommGeneralConfig.StoreConfig();
            // Communication must already be non-null here, because this method never creates it.
            this._clientConfiguration.Communication.General = this.ucCommGeneralConfig.GeneralConfiguration;
            this._clientConfiguration.Communication.Channels = this.ucCommChannels.ChannelsConfiguration;
            this.ucUserConfig.StoreConfig();
            this._clientConfiguration.Users = this.ucUserConfig.UserConfiguration;
            // An exception from writing is not caught here, so the saved message below appears
            // only after a successful write.
            ConfigurationManager.StoreConfigurationToFile(this._clientConfiguration);
            MessageBox.Show(Resources.MSG_INFO_CONFIGSAVED, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void ReloadConfigButton_Click(object sender, EventArgs e)
        {
            // Reinitialises every control from the file, which drops any unsaved edits.
            this.LoadConfigurationData();
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ConfiguratorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks only when the client, channel, general or user control reports changes. No is
            // the default button, and answering No keeps the form open.
            if (!(this.ucClientConfig.HasModifications | this.ucCommChannels.HasModifications | this.ucCommGeneralConfig.HasModifications | this.ucUserConfig.HasModifications) || MessageBox.Show(Resources.MSG_QUEST_CANCELCHANGES, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.No)
                return;
            // Cancelling the closing event keeps the form and its unsaved edits open.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The button panel is docked to the bottom at 40 pixels and the tab control fills the
        /// rest, so the 423-pixel client height is 383 for the tabs plus 40 for the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConfiguratorForm));
            this.imgListMenu = new ImageList(this.components);
            this.ButtonPanel = new Panel();
            this.CloseButton = new Button();
            this.ReloadConfigButton = new Button();
            this.SaveConfigButton = new Button();
            this.ucClientConfig = new selvoTra.OnCall.Client.Configurator.UserControls.ClientConfigurationControl();
            this.ucCommChannels = new selvoTra.OnCall.Client.Configurator.UserControls.CommunicationConfigurationControl();
            this.tabMain = new TabControl();
            this.tpageOnCall = new TabPage();
            this.tpageCommunication = new TabPage();
            this.tpageTelephony = new TabPage();
            this.ucCommGeneralConfig = new selvoTra.OnCall.Client.Configurator.UserControls.CommunicationGeneralConfigurationControl();
            this.tpageUsers = new TabPage();
            this.ucUserConfig = new selvoTra.OnCall.Client.Configurator.UserControls.UserConfigurationControl();
            this.ButtonPanel.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpageOnCall.SuspendLayout();
            this.tpageCommunication.SuspendLayout();
            this.tpageTelephony.SuspendLayout();
            this.tpageUsers.SuspendLayout();
            this.SuspendLayout();
            this.imgListMenu.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("imgListMenu.ImageStream");
            this.imgListMenu.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListMenu.Images.SetKeyName(0, "CLIENT");
            this.imgListMenu.Images.SetKeyName(1, "GEARS");
            this.imgListMenu.Images.SetKeyName(2, "TELEPHONY");
            this.imgListMenu.Images.SetKeyName(3, "GEAR");
            this.imgListMenu.Images.SetKeyName(4, "USERS");
            this.imgListMenu.Images.SetKeyName(5, "COMMUNICATIONS");
            this.ButtonPanel.BackColor = System.Drawing.SystemColors.Window;
            this.ButtonPanel.Controls.Add(this.CloseButton);
            this.ButtonPanel.Controls.Add(this.ReloadConfigButton);
            this.ButtonPanel.Controls.Add(this.SaveConfigButton);
            this.ButtonPanel.Dock = DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 383);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(695, 40);
            this.ButtonPanel.TabIndex = 5;
            this.CloseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CloseButton.Location = new System.Drawing.Point(574, 6);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(114, 28);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.Text = "Schließen";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);
            this.ReloadConfigButton.Location = new System.Drawing.Point(126, 6);
            this.ReloadConfigButton.Name = "ReloadConfigButton";
            this.ReloadConfigButton.Size = new System.Drawing.Size(114, 28);
            this.ReloadConfigButton.TabIndex = 1;
            this.ReloadConfigButton.Text = "Zurücksetzen";
            this.ReloadConfigButton.UseVisualStyleBackColor = true;
            this.ReloadConfigButton.Click += new EventHandler(this.ReloadConfigButton_Click);
            this.SaveConfigButton.Location = new System.Drawing.Point(6, 6);
            this.SaveConfigButton.Name = "SaveConfigButton";
            this.SaveConfigButton.Size = new System.Drawing.Size(114, 28);
            this.SaveConfigButton.TabIndex = 0;
            this.SaveConfigButton.Text = "Speichern";
            this.SaveConfigButton.UseVisualStyleBackColor = true;
            this.SaveConfigButton.Click += new EventHandler(this.SaveConfigButton_Click);
            this.ucClientConfig.BackColor = System.Drawing.SystemColors.Window;
            this.ucClientConfig.Dock = DockStyle.Fill;
            this.ucClientConfig.LocalServerConfiguration = null;
            this.ucClientConfig.Location = new System.Drawing.Point(3, 3);
            this.ucClientConfig.LoggingConfiguration = null;
            this.ucClientConfig.Margin = new Padding(6);
            this.ucClientConfig.Name = "ucClientConfig";
            this.ucClientConfig.OnCallConfiguration = null;
            this.ucClientConfig.PopupConfiguration = null;
            this.ucClientConfig.Size = new System.Drawing.Size(681, 342);
            this.ucClientConfig.TabIndex = 6;
            this.ucClientConfig.UsersConfiguration = null;
            this.ucClientConfig.VeactConfiguration = null;
            this.ucCommChannels.BackColor = System.Drawing.SystemColors.Window;
            this.ucCommChannels.Dock = DockStyle.Fill;
            this.ucCommChannels.Location = new System.Drawing.Point(3, 3);
            this.ucCommChannels.Margin = new Padding(1);
            this.ucCommChannels.Name = "ucCommChannels";
            this.ucCommChannels.Size = new System.Drawing.Size(681, 342);
            this.ucCommChannels.TabIndex = 7;
            this.tabMain.Controls.Add(this.tpageOnCall);
            this.tabMain.Controls.Add(this.tpageCommunication);
            this.tabMain.Controls.Add(this.tpageTelephony);
            this.tabMain.Controls.Add(this.tpageUsers);
            this.tabMain.Dock = DockStyle.Fill;
            this.tabMain.ImageList = this.imgListMenu;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(695, 383);
            this.tabMain.TabIndex = 8;
            this.tpageOnCall.Controls.Add(this.ucClientConfig);
            this.tpageOnCall.ImageKey = "GEAR";
            this.tpageOnCall.Location = new System.Drawing.Point(4, 31);
            this.tpageOnCall.Name = "tpageOnCall";
            this.tpageOnCall.Padding = new Padding(3);
            this.tpageOnCall.Size = new System.Drawing.Size(687, 348);
            this.tpageOnCall.TabIndex = 0;
            this.tpageOnCall.Text = "Allgemein";
            this.tpageOnCall.UseVisualStyleBackColor = true;
            this.tpageCommunication.Controls.Add(this.ucCommChannels);
            this.tpageCommunication.ImageKey = "COMMUNICATIONS";
            this.tpageCommunication.Location = new System.Drawing.Point(4, 31);
            this.tpageCommunication.Name = "tpageCommunication";
            this.tpageCommunication.Padding = new Padding(3);
            this.tpageCommunication.Size = new System.Drawing.Size(687, 348);
            this.tpageCommunication.TabIndex = 1;
            this.tpageCommunication.Text = "Kommunikation";
            this.tpageCommunication.UseVisualStyleBackColor = true;
            this.tpageTelephony.Controls.Add(this.ucCommGeneralConfig);
            this.tpageTelephony.ImageKey = "TELEPHONY";
            this.tpageTelephony.Location = new System.Drawing.Point(4, 31);
            this.tpageTelephony.Name = "tpageTelephony";
            this.tpageTelephony.Padding = new Padding(3);
            this.tpageTelephony.Size = new System.Drawing.Size(687, 348);
            this.tpageTelephony.TabIndex = 2;
            this.tpageTelephony.Text = "Telefonie";
            this.tpageTelephony.UseVisualStyleBackColor = true;
            this.ucCommGeneralConfig.Dock = DockStyle.Fill;
            this.ucCommGeneralConfig.Location = new System.Drawing.Point(3, 3);
            this.ucCommGeneralConfig.Name = "ucCommGeneralConfig";
            this.ucCommGeneralConfig.Size = new System.Drawing.Size(681, 342);
            this.ucCommGeneralConfig.TabIndex = 0;
            this.tpageUsers.Controls.Add(this.ucUserConfig);
            this.tpageUsers.ImageKey = "USERS";
            this.tpageUsers.Location = new System.Drawing.Point(4, 31);
            this.tpageUsers.Name = "tpageUsers";
            this.tpageUsers.Padding = new Padding(3);
            this.tpageUsers.Size = new System.Drawing.Size(687, 348);
            this.tpageUsers.TabIndex = 3;
            this.tpageUsers.Text = "Benutzer";
            this.tpageUsers.UseVisualStyleBackColor = true;
            this.ucUserConfig.Dock = DockStyle.Fill;
            this.ucUserConfig.Location = new System.Drawing.Point(3, 3);
            this.ucUserConfig.Name = "ucUserConfig";
            this.ucUserConfig.Size = new System.Drawing.Size(681, 342);
            this.ucUserConfig.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 423);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ButtonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "ConfiguratorForm";
            this.Text = "selvoTra.OnCall - Konfiguration Client";
            this.FormClosing += new FormClosingEventHandler(this.ConfiguratorForm_FormClosing);
            this.ButtonPanel.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tpageOnCall.ResumeLayout(false);
            this.tpageCommunication.ResumeLayout(false);
            this.tpageTelephony.ResumeLayout(false);
            this.tpageUsers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
