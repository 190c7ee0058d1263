/*
 * Builds a WinForms panel for editing the AppSettings held by a ConfigurationManager. LoadData
 * copies the settings into the text boxes and the template list. Add, accept and remove actions
 * change the shared Messages collection at once and set its Modified flag, while SaveButton_Click
 * writes the other fields back and calls StoreSettings. Initialize must run before any handler,
 * because every handler reads ConfigManager. MessageEditState and CurrentMessageID record which
 * template the editor fields refer to, SetMessageFieldState turns that state into read-only and
 * enabled flags, and the host learns when to close through CloseWindow.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Configuration;
using selvoTra.OnTime.Properties;

namespace selvoTra.OnTime.Configuration
{
	public class ConfigurationPanel : UserControl
	{
		/// <summary>
		/// Shown in the license box in place of a stored code, so the real code is never displayed.
		/// Handlers compare the box text to it to tell an untouched field from a newly typed code.
		/// </summary>
		protected const string LICENSEFIELDSECUREDTEXT = "SECUREDVALUE";

		private System.ComponentModel.IContainer components;
		private Label lbCustomerID;
		private Button CancelMessageButton;
		private TextBox txShortCut;
		private Label lbLicenseCode;
		private TextBox txPopupTimeout;
		private TextBox txMessageDisplayName;
		private LinkLabel lbSmartTags;
		private Button AddMessageButton;
		private Button CancelButton;
		private Label lbShortCutModifier;
		private Label lbShortCut;
		private Label lbPopupTimeoutUnit;
		private Label lbMessageTitle;
		private Button CheckCredentialsButton;
		private Button RemoveMessageButton;
		private Button SaveButton;
		private TextBox txLicenseCode;
		private Label lbPopupTimeout;
		private Label lbMessage;
		private ListView lvMessages;
		private ColumnHeader colhDisplayName;
		private ColumnHeader colhMessage;
		private TextBox txVerifyMessage;
		private Label label1;
		private Button AcceptMessageButton;
		private TextBox txMessageText;
		private TextBox txCustomerID;

		public event EventHandler CloseWindow;

		/// <summary>
		/// Create and Editing unlock the template editor; any other state locks it.
		/// </summary>
		protected EditStateEnum MessageEditState { get; set; }
		/// <summary>
		/// ID of the template being edited, or 0 after Add. Handlers find the template by matching
		/// this against MessageItem.ID.
		/// </summary>
		protected int CurrentMessageID { get; set; }

		protected ConfigurationManager ConfigManager { get; set; }
		protected DataServiceManager ServiceManager { get; set; }

		public bool HasModifications
		{
			get
			{
				// Uses non-short-circuit & so every comparison is evaluated. The license counts as
				// unchanged if it shows the placeholder or equals the stored code. Comparisons are
				// on strings, so a stored PopupTimeout of 5 with the box reading "05" counts as a
				// modification.
				return !(this.txCustomerID.Text.Equals(this.ConfigManager.Settings.CustomerID) &
							 (this.txLicenseCode.Text.Equals(ConfigurationPanel.LICENSEFIELDSECUREDTEXT) ||
							  this.txLicenseCode.Text.Equals(this.ConfigManager.Settings.LicenseCode)) &
							 this.txShortCut.Text.Equals(this.ConfigManager.Settings.HotKeyChar) &
							 this.txPopupTimeout.Text.Equals(this.ConfigManager.Settings.PopupTimeout.ToString()) &
							 !this.ConfigManager.Settings.Messages.Modified);
			}
		}
		public ConfigurationPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores both managers and fills the fields, so call it once before the panel is shown.
		/// </summary>
		public void Initialize(ConfigurationManager configManager, DataServiceManager serviceManager)
		{
			this.ConfigManager = configManager;
			this.ServiceManager = serviceManager;
			this.LoadData();
		}

		public void LoadData()
		{
			this.txCustomerID.Text = this.ConfigManager.Settings.CustomerID;
			// A stored code is masked and replaced by the placeholder. Without one, the box keeps
			// its current text and is shown unmasked.
			if (!String.IsNullOrEmpty(this.ConfigManager.Settings.LicenseCode))
			{
				this.txLicenseCode.Text = ConfigurationPanel.LICENSEFIELDSECUREDTEXT;
				this.txLicenseCode.UseSystemPasswordChar = true;
			}
			else
			{
				this.txLicenseCode.UseSystemPasswordChar = false;
			}
			this.txPopupTimeout.Text = this.ConfigManager.Settings.PopupTimeout.ToString();
			this.txShortCut.Text = this.ConfigManager.Settings.HotKeyChar;
			this.RefreshMessageList();
			this.SetMessageFieldState();
		}

		/// <summary>
		/// Rebuilds the list from scratch. Each row's Tag holds the template ID, which
		/// lvMessages_SelectedIndexChanged parses back, and the second column shows the message
		/// text.
		/// </summary>
		protected void RefreshMessageList()
		{
			this.lvMessages.Items.Clear();
			foreach (MessageItem m in this.ConfigManager.Settings.Messages.Items)
			{
				ListViewItem i = new ListViewItem { Tag = m.ID, Text = m.DisplayName, SubItems = { m.MessageText } };
				this.lvMessages.Items.Add(i);
			}
		}

		/// <summary>
		/// Editing also enables RemoveMessageButton. Create leaves that button in whatever state it
		/// already had.
		/// </summary>
		protected void SetMessageFieldState()
		{
			switch (this.MessageEditState)
			{
				case EditStateEnum.Create:
					this.txMessageDisplayName.ReadOnly = false;
					this.txMessageText.ReadOnly = false;
					this.AcceptMessageButton.Enabled = true;
					this.CancelMessageButton.Enabled = true;
					break;
				case EditStateEnum.Editing:
					this.txMessageDisplayName.ReadOnly = false;
					this.txMessageText.ReadOnly = false;
					this.AcceptMessageButton.Enabled = true;
					this.CancelMessageButton.Enabled = true;
					this.RemoveMessageButton.Enabled = true;
					break;
				default:
					this.txMessageDisplayName.ReadOnly = true;
					this.txMessageText.ReadOnly = true;
					this.RemoveMessageButton.Enabled = false;
					this.AcceptMessageButton.Enabled = false;
					this.CancelMessageButton.Enabled = false;
					break;
			}
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			// Every IsValid call runs because of &. If any field fails, the user may still save,
			// and No is the default answer.
			if (!(Helper.IsValid(this.txCustomerID, ValidateTypeEnum.NotEmpty) &
					Helper.IsValid(this.txLicenseCode, ValidateTypeEnum.NotEmpty) &
					Helper.IsValid(this.txShortCut, ValidateTypeEnum.NotEmpty) &
					Helper.IsValid(this.txPopupTimeout, ValidateTypeEnum.IsNumberNotEmpty)))
			{
				if (MessageBox.Show(
						Properties.Resources.MSG_CONFIG_FAILURE_SAVEANYWAY,
						Properties.Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)==DialogResult.No)
				{
					return;
				}
			}
			this.ConfigManager.Settings.CustomerID = this.txCustomerID.Text;
			this.ConfigManager.Settings.HotKeyChar = this.txShortCut.Text;
			this.ConfigManager.Settings.PopupTimeout = Helper.ToInt(this.txPopupTimeout.Text, 5);
			// The stored code is replaced only when the box holds something other than the
			// placeholder, so an untouched masked field keeps the existing code.
			if (!this.txLicenseCode.Text.Equals(ConfigurationPanel.LICENSEFIELDSECUREDTEXT))
			{
				this.ConfigManager.Settings.LicenseCode = this.txLicenseCode.Text;
			}
			this.ConfigManager.StoreSettings();
			// Cleared after storing, so HasModifications reports no template changes until the
			// next add, accept or remove.
			this.ConfigManager.Settings.Messages.Modified = false;
			MessageBox.Show(Properties.Resources.MSG_INFO_CONFIGSAVED, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Raised only when a host has subscribed.
			if(this.CloseWindow!=null)
				this.CloseWindow(this, EventArgs.Empty);
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			if(this.CloseWindow!=null)
				this.CloseWindow(this,EventArgs.Empty);
		}

		private void AddMessageButton_Click(object sender, EventArgs e)
		{
			// Starts a new template with ID 0 and empty fields. The real ID is assigned only on
			// accept.
			this.MessageEditState = EditStateEnum.Create;
			this.CurrentMessageID = 0;
			this.txMessageDisplayName.Text = String.Empty;
			this.txMessageText.Text = String.Empty;
			this.SetMessageFieldState();
			this.txMessageDisplayName.Focus();
		}

		private void AcceptMessageButton_Click(object sender, EventArgs e)
		{
			// A null result from ParseMessageText means the smart tags are invalid. Nothing is
			// stored and the editor stays in its current state.
			if (Helper.ParseMessageText(this.txMessageText.Text)==null)
			{
				MessageBox.Show(Properties.Resources.MSG_ERROR_SMARTTAGSNOTCORRECT, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			MessageItem mi=null;
			switch (this.MessageEditState)
			{
				case EditStateEnum.Create:
					// The new item is added to the collection first, and its name and text are
					// filled in below together with the Editing case.
					mi = new MessageItem
					{
						ID = this.ConfigManager.Settings.Messages.GetNewID()
					};
					this.ConfigManager.Settings.Messages.Items.Add(mi);
					break;
				case EditStateEnum.Editing:
					// If no template has CurrentMessageID, mi stays null and nothing is updated,
					// but Modified is still set below.
					mi = this.ConfigManager.Settings.Messages.Items
						 .FirstOrDefault(m => m.ID.Equals(this.CurrentMessageID));
					break;
			}
			if (mi!=null)
			{
				mi.DisplayName = this.txMessageDisplayName.Text;
				mi.MessageText = this.txMessageText.Text;
			}
			this.ConfigManager.Settings.Messages.Modified = true;
			this.RefreshMessageList();
			// Both paths end by clearing the editor and returning to the locked state.
			this.CurrentMessageID = 0;
			this.txMessageDisplayName.Text = String.Empty;
			this.txMessageText.Text = String.Empty;
			this.MessageEditState = EditStateEnum.None;
			this.SetMessageFieldState();
		}

		private void CancelMessageButton_Click(object sender, EventArgs e)
		{
			// The discard prompt appears only when a template with CurrentMessageID exists and its
			// fields differ from the boxes. With no match, the typed text stays in the boxes and
			// is only locked.
			var mi = this.ConfigManager.Settings.Messages.Items.FirstOrDefault(m => m.ID.Equals(this.CurrentMessageID));
			if (mi!=null)
			{
				if (!this.txMessageDisplayName.Text.Equals(mi.DisplayName) || !this.txMessageText.Text.Equals(mi.MessageText))
				{
					if (MessageBox.Show(Properties.Resources.MSG_QUESTION_CANCEL, Properties.Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)==DialogResult.No)
					{
						return;
					}
				}
				this.txMessageDisplayName.Text = String.Empty;
				this.txMessageText.Text = String.Empty;
				this.RefreshMessageList();
			}
			this.MessageEditState = EditStateEnum.None;
			this.SetMessageFieldState();
		}

		private void RemoveMessageButton_Click(object sender, EventArgs e)
		{
			// The prompt is formatted with the name in the box, not the stored name.
			if (MessageBox.Show(String.Format( Properties.Resources.MSG_QUESTION_REMOVEITEM,this.txMessageDisplayName.Text), Properties.Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)==DialogResult.No)
			{
				return;
			}
			// The template is removed by CurrentMessageID. If none matches, the collection is
			// unchanged but is still marked modified.
			var mi = this.ConfigManager.Settings.Messages.Items.FirstOrDefault(m => m.ID.Equals(this.CurrentMessageID));
			if (mi!=null)
			{
				this.ConfigManager.Settings.Messages.Items.Remove(mi);
			}
			this.ConfigManager.Settings.Messages.Modified = true;
			this.RefreshMessageList();
			this.MessageEditState = EditStateEnum.None;
			this.txMessageDisplayName.Text = String.Empty;
			this.txMessageText.Text = String.Empty;
			this.SetMessageFieldState();
		}

		private void lvMessages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Deselection, which leaves zero items selected, changes nothing. Selecting a row
			// loads its template into the editor and switches to Editing, replacing any text
			// already typed.
			if (this.lvMessages.SelectedItems.Count > 0)
			{
				this.CurrentMessageID = Helper.ToInt(this.lvMessages.SelectedItems[0].Tag.ToString());
				var mi = this.ConfigManager.Settings.Messages.Items.FirstOrDefault(m => m.ID.Equals(this.CurrentMessageID));
				if (mi!=null)
				{
					this.txMessageDisplayName.Text = mi.DisplayName;   
					this.txMessageText.Text = mi.MessageText;
				}
				this.MessageEditState = EditStateEnum.Editing;
				this.SetMessageFieldState();
			}
		}

		private void CheckCredentialsButton_Click(object sender, EventArgs e)
		{
			// An empty ID or "DEMO" in any letter case is rejected locally, without calling the
			// service.
			if (this.txCustomerID.Text.ToUpper().Equals("DEMO") || string.IsNullOrEmpty( this.txCustomerID.Text))
			{
				MessageBox.Show(Properties.Resources.MSG_INFO_CREDENTIALS_NOK, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The placeholder stands for the stored code, so that code is sent in its place.
			var licCode = this.txLicenseCode.Text.Equals(ConfigurationPanel.LICENSEFIELDSECUREDTEXT) ? this.ConfigManager.Settings.LicenseCode : this.txLicenseCode.Text;
			var result = ServiceManager.CheckLicense(txCustomerID.Text, licCode);
			// Each known result gets its own message. Any other value is shown as an error.
			switch (result)
			{
				case VerifyResultStateEnum.Verified:
					MessageBox.Show(Properties.Resources.MSG_INFO_CREDENTIALS_OK, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case VerifyResultStateEnum.Interested:
					MessageBox.Show(Properties.Resources.MSG_INFO_CREDENTIALS_NOTCONFIRMED, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case VerifyResultStateEnum.Invalid:
					MessageBox.Show(Properties.Resources.MSG_INFO_CREDENTIALS_NOK, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
				case VerifyResultStateEnum.Blocked:
					MessageBox.Show(Properties.Resources.MSG_INFO_CREDENTIALS_BLOCKED, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					break;
				default:
					MessageBox.Show(Properties.Resources.MSG_ERROR_CHECKINGCREDENTIALS, Properties.Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;


			}
		}

		private void txMessageText_TextChanged(object sender, EventArgs e)
		{
			// Live preview of the parsed template. When ParseMessageText returns null for invalid
			// tags, the preview box is left empty.
			this.txVerifyMessage.Text = Helper.ParseMessageText(this.txMessageText.Text);
		}

		private void lbSmartTags_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Shows the help popup for the smart tag syntax, with this panel as owner.
			Helper.ShowSmartTagInfoPopup(this);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbCustomerID = new System.Windows.Forms.Label();
			this.CancelMessageButton = new System.Windows.Forms.Button();
			this.txShortCut = new System.Windows.Forms.TextBox();
			this.lbLicenseCode = new System.Windows.Forms.Label();
			this.txPopupTimeout = new System.Windows.Forms.TextBox();
			this.txMessageDisplayName = new System.Windows.Forms.TextBox();
			this.lbSmartTags = new System.Windows.Forms.LinkLabel();
			this.AddMessageButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.lbShortCutModifier = new System.Windows.Forms.Label();
			this.lbShortCut = new System.Windows.Forms.Label();
			this.lbPopupTimeoutUnit = new System.Windows.Forms.Label();
			this.lbMessageTitle = new System.Windows.Forms.Label();
			this.CheckCredentialsButton = new System.Windows.Forms.Button();
			this.RemoveMessageButton = new System.Windows.Forms.Button();
			this.SaveButton = new System.Windows.Forms.Button();
			this.txLicenseCode = new System.Windows.Forms.TextBox();
			this.lbPopupTimeout = new System.Windows.Forms.Label();
			this.lbMessage = new System.Windows.Forms.Label();
			this.lvMessages = new System.Windows.Forms.ListView();
			this.colhDisplayName = new System.Windows.Forms.ColumnHeader();
			this.colhMessage = new System.Windows.Forms.ColumnHeader();
			this.txVerifyMessage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.AcceptMessageButton = new System.Windows.Forms.Button();
			this.txMessageText = new System.Windows.Forms.TextBox();
			this.txCustomerID = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbCustomerID
			// 
			this.lbCustomerID.AutoSize = true;
			this.lbCustomerID.Location = new System.Drawing.Point(3, 6);
			this.lbCustomerID.Name = "lbCustomerID";
			this.lbCustomerID.Size = new System.Drawing.Size(58, 13);
			this.lbCustomerID.TabIndex = 54;
			this.lbCustomerID.Text = "Kunden-ID";
			// 
			// CancelMessageButton
			// 
			this.CancelMessageButton.Location = new System.Drawing.Point(471, 175);
			this.CancelMessageButton.Name = "CancelMessageButton";
			this.CancelMessageButton.Size = new System.Drawing.Size(80, 23);
			this.CancelMessageButton.TabIndex = 49;
			this.CancelMessageButton.Text = "Verwerfen";
			this.CancelMessageButton.UseVisualStyleBackColor = true;
			this.CancelMessageButton.Click += new System.EventHandler(this.CancelMessageButton_Click);
			// 
			// txShortCut
			// 
			this.txShortCut.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txShortCut.Location = new System.Drawing.Point(113, 102);
			this.txShortCut.MaxLength = 1;
			this.txShortCut.Name = "txShortCut";
			this.txShortCut.Size = new System.Drawing.Size(27, 20);
			this.txShortCut.TabIndex = 43;
			this.txShortCut.Text = "T";
			this.txShortCut.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lbLicenseCode
			// 
			this.lbLicenseCode.AutoSize = true;
			this.lbLicenseCode.Location = new System.Drawing.Point(3, 32);
			this.lbLicenseCode.Name = "lbLicenseCode";
			this.lbLicenseCode.Size = new System.Drawing.Size(61, 13);
			this.lbLicenseCode.TabIndex = 55;
			this.lbLicenseCode.Text = "Lizenzcode";
			// 
			// txPopupTimeout
			// 
			this.txPopupTimeout.Location = new System.Drawing.Point(69, 128);
			this.txPopupTimeout.MaxLength = 2;
			this.txPopupTimeout.Name = "txPopupTimeout";
			this.txPopupTimeout.Size = new System.Drawing.Size(27, 20);
			this.txPopupTimeout.TabIndex = 44;
			this.txPopupTimeout.Text = "5";
			this.txPopupTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txMessageDisplayName
			// 
			this.txMessageDisplayName.Location = new System.Drawing.Point(360, 3);
			this.txMessageDisplayName.MaxLength = 25;
			this.txMessageDisplayName.Name = "txMessageDisplayName";
			this.txMessageDisplayName.Size = new System.Drawing.Size(205, 20);
			this.txMessageDisplayName.TabIndex = 46;
			// 
			// lbSmartTags
			// 
			this.lbSmartTags.AutoSize = true;
			this.lbSmartTags.Location = new System.Drawing.Point(283, 52);
			this.lbSmartTags.Name = "lbSmartTags";
			this.lbSmartTags.Size = new System.Drawing.Size(64, 13);
			this.lbSmartTags.TabIndex = 62;
			this.lbSmartTags.TabStop = true;
			this.lbSmartTags.Text = "SmartTags?";
			this.lbSmartTags.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbSmartTags_LinkClicked);
			// 
			// AddMessageButton
			// 
			this.AddMessageButton.Location = new System.Drawing.Point(286, 175);
			this.AddMessageButton.Name = "AddMessageButton";
			this.AddMessageButton.Size = new System.Drawing.Size(80, 23);
			this.AddMessageButton.TabIndex = 45;
			this.AddMessageButton.Text = "Neu";
			this.AddMessageButton.UseVisualStyleBackColor = true;
			this.AddMessageButton.Click += new System.EventHandler(this.AddMessageButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CancelButton.Location = new System.Drawing.Point(161, 314);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(90, 23);
			this.CancelButton.TabIndex = 52;
			this.CancelButton.Text = "Abbrechen";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// lbShortCutModifier
			// 
			this.lbShortCutModifier.AutoSize = true;
			this.lbShortCutModifier.Location = new System.Drawing.Point(67, 105);
			this.lbShortCutModifier.Name = "lbShortCutModifier";
			this.lbShortCutModifier.Size = new System.Drawing.Size(49, 13);
			this.lbShortCutModifier.TabIndex = 58;
			this.lbShortCutModifier.Text = "STRG + ";
			// 
			// lbShortCut
			// 
			this.lbShortCut.AutoSize = true;
			this.lbShortCut.Location = new System.Drawing.Point(4, 105);
			this.lbShortCut.Name = "lbShortCut";
			this.lbShortCut.Size = new System.Drawing.Size(60, 13);
			this.lbShortCut.TabIndex = 56;
			this.lbShortCut.Text = "Senden mit";
			// 
			// lbPopupTimeoutUnit
			// 
			this.lbPopupTimeoutUnit.AutoSize = true;
			this.lbPopupTimeoutUnit.Location = new System.Drawing.Point(98, 131);
			this.lbPopupTimeoutUnit.Name = "lbPopupTimeoutUnit";
			this.lbPopupTimeoutUnit.Size = new System.Drawing.Size(114, 13);
			this.lbPopupTimeoutUnit.TabIndex = 59;
			this.lbPopupTimeoutUnit.Text = "Sekunden ausblenden";
			// 
			// lbMessageTitle
			// 
			this.lbMessageTitle.AutoSize = true;
			this.lbMessageTitle.Location = new System.Drawing.Point(283, 6);
			this.lbMessageTitle.Name = "lbMessageTitle";
			this.lbMessageTitle.Size = new System.Drawing.Size(71, 13);
			this.lbMessageTitle.TabIndex = 61;
			this.lbMessageTitle.Text = "Anzeigename";
			// 
			// CheckCredentialsButton
			// 
			this.CheckCredentialsButton.Location = new System.Drawing.Point(158, 55);
			this.CheckCredentialsButton.Name = "CheckCredentialsButton";
			this.CheckCredentialsButton.Size = new System.Drawing.Size(90, 23);
			this.CheckCredentialsButton.TabIndex = 63;
			this.CheckCredentialsButton.Text = "Prüfen";
			this.CheckCredentialsButton.UseVisualStyleBackColor = true;
			this.CheckCredentialsButton.Click += new System.EventHandler(this.CheckCredentialsButton_Click);
			// 
			// RemoveMessageButton
			// 
			this.RemoveMessageButton.Location = new System.Drawing.Point(573, 175);
			this.RemoveMessageButton.Name = "RemoveMessageButton";
			this.RemoveMessageButton.Size = new System.Drawing.Size(80, 23);
			this.RemoveMessageButton.TabIndex = 50;
			this.RemoveMessageButton.Text = "Löschen";
			this.RemoveMessageButton.UseVisualStyleBackColor = true;
			this.RemoveMessageButton.Click += new System.EventHandler(this.RemoveMessageButton_Click);
			// 
			// SaveButton
			// 
			this.SaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SaveButton.Location = new System.Drawing.Point(3, 314);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(90, 23);
			this.SaveButton.TabIndex = 51;
			this.SaveButton.Text = "Speichern";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// txLicenseCode
			// 
			this.txLicenseCode.Location = new System.Drawing.Point(68, 29);
			this.txLicenseCode.Name = "txLicenseCode";
			this.txLicenseCode.Size = new System.Drawing.Size(180, 20);
			this.txLicenseCode.TabIndex = 42;
			this.txLicenseCode.UseSystemPasswordChar = true;
			// 
			// lbPopupTimeout
			// 
			this.lbPopupTimeout.AutoSize = true;
			this.lbPopupTimeout.Location = new System.Drawing.Point(4, 131);
			this.lbPopupTimeout.Name = "lbPopupTimeout";
			this.lbPopupTimeout.Size = new System.Drawing.Size(65, 13);
			this.lbPopupTimeout.TabIndex = 57;
			this.lbPopupTimeout.Text = "Popup nach";
			// 
			// lbMessage
			// 
			this.lbMessage.AutoSize = true;
			this.lbMessage.Location = new System.Drawing.Point(283, 32);
			this.lbMessage.Name = "lbMessage";
			this.lbMessage.Size = new System.Drawing.Size(63, 13);
			this.lbMessage.TabIndex = 60;
			this.lbMessage.Text = "Textvorlage";
			// 
			// lvMessages
			// 
			this.lvMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.lvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colhDisplayName,
            this.colhMessage});
			this.lvMessages.FullRowSelect = true;
			this.lvMessages.HideSelection = false;
			this.lvMessages.Location = new System.Drawing.Point(286, 204);
			this.lvMessages.Name = "lvMessages";
			this.lvMessages.Size = new System.Drawing.Size(367, 133);
			this.lvMessages.TabIndex = 53;
			this.lvMessages.UseCompatibleStateImageBehavior = false;
			this.lvMessages.View = System.Windows.Forms.View.Details;
			this.lvMessages.SelectedIndexChanged += new System.EventHandler(this.lvMessages_SelectedIndexChanged);
			// 
			// colhDisplayName
			// 
			this.colhDisplayName.Text = "Anzeigename";
			this.colhDisplayName.Width = 124;
			// 
			// colhMessage
			// 
			this.colhMessage.Text = "Nachricht";
			this.colhMessage.Width = 169;
			// 
			// txVerifyMessage
			// 
			this.txVerifyMessage.Location = new System.Drawing.Point(360, 102);
			this.txVerifyMessage.MaxLength = 1000;
			this.txVerifyMessage.Multiline = true;
			this.txVerifyMessage.Name = "txVerifyMessage";
			this.txVerifyMessage.ReadOnly = true;
			this.txVerifyMessage.Size = new System.Drawing.Size(293, 67);
			this.txVerifyMessage.TabIndex = 64;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(283, 105);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 13);
			this.label1.TabIndex = 65;
			this.label1.Text = "SMS-Text";
			// 
			// AcceptMessageButton
			// 
			this.AcceptMessageButton.Location = new System.Drawing.Point(385, 175);
			this.AcceptMessageButton.Name = "AcceptMessageButton";
			this.AcceptMessageButton.Size = new System.Drawing.Size(80, 23);
			this.AcceptMessageButton.TabIndex = 48;
			this.AcceptMessageButton.Text = "Übernehmen";
			this.AcceptMessageButton.UseVisualStyleBackColor = true;
			this.AcceptMessageButton.Click += new System.EventHandler(this.AcceptMessageButton_Click);
			// 
			// txMessageText
			// 
			this.txMessageText.Location = new System.Drawing.Point(360, 29);
			this.txMessageText.MaxLength = 1000;
			this.txMessageText.Multiline = true;
			this.txMessageText.Name = "txMessageText";
			this.txMessageText.Size = new System.Drawing.Size(293, 67);
			this.txMessageText.TabIndex = 47;
			this.txMessageText.TextChanged += new System.EventHandler(this.txMessageText_TextChanged);
			// 
			// txCustomerID
			// 
			this.txCustomerID.Location = new System.Drawing.Point(68, 3);
			this.txCustomerID.Name = "txCustomerID";
			this.txCustomerID.Size = new System.Drawing.Size(180, 20);
			this.txCustomerID.TabIndex = 41;
			// 
			// ConfigurationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbCustomerID);
			this.Controls.Add(this.CancelMessageButton);
			this.Controls.Add(this.txShortCut);
			this.Controls.Add(this.lbLicenseCode);
			this.Controls.Add(this.txPopupTimeout);
			this.Controls.Add(this.txMessageDisplayName);
			this.Controls.Add(this.lbSmartTags);
			this.Controls.Add(this.AddMessageButton);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.lbShortCutModifier);
			this.Controls.Add(this.lbShortCut);
			this.Controls.Add(this.lbPopupTimeoutUnit);
			this.Controls.Add(this.lbMessageTitle);
			this.Controls.Add(this.CheckCredentialsButton);
			this.Controls.Add(this.RemoveMessageButton);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.txLicenseCode);
			this.Controls.Add(this.lbPopupTimeout);
			this.Controls.Add(this.lbMessage);
			this.Controls.Add(this.lvMessages);
			this.Controls.Add(this.txVerifyMessage);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.AcceptMessageButton);
			this.Controls.Add(this.txMessageText);
			this.Controls.Add(this.txCustomerID);
			this.Name = "ConfigurationPanel";
			this.Size = new System.Drawing.Size(656, 340);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

  
	}
}
