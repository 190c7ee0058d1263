/*
 * Windows Forms panel that edits a list of communication channel settings, which it holds by
 * reference from the client configuration. Initialize takes the list and the list view shows it.
 * Selecting a row loads that channel into the edit fields through LoadData, and _currentChannelID
 * marks which stored channel is open. Saving writes the fields back into the matching list entry,
 * adding one when the ID is new, while TAPI import and row removal change the list directly. Each
 * of these actions sets the modified flag and redraws the list, which also clears the fields. A
 * separate button opens a temporary SIP channel to test the entered logon data without touching
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using selvoTra.Shared.Communication;
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.Configuration.Interfaces;
using selvoTra.OnCall.Adapter.Communication;
using selvoTra.OnCall.Client.Configurator.Properties;

namespace selvoTra.OnCall.Client.Configurator.UserControls
{
	/// <summary>
	/// Settings panel for the communication channels. Edits go straight into the held channel list;
	/// the modified flag only records that this happened.
	/// </summary>
	public class CommunicationConfigurationControl : UserControl, IConfigurationControl
	{
		/// <summary>
		/// Never null: the constructor and the ChannelsConfiguration setter both assign a list.
		/// </summary>
		private List<ICommunicationChannelConfiguration> _channelList { get; set; }
		/// <summary>
		/// ID of the channel loaded into the fields, or 0 when none is. LoadData sets it,
		/// ClearFields resets it, and HasModifications and the type change handler read it.
		/// </summary>
		private int _currentChannelID { get; set; }
		/// <summary>
		/// Set by save, import and removal; cleared by Initialize and StoreConfig.
		/// </summary>
		private Boolean _channelListModified { get; set; }


		#region Properties
		/// <summary>
		/// Ors the list flag with a field-by-field comparison against the loaded channel. For
		/// example, with a loaded channel named Line1 and Line2 typed into the name box, this
		/// yields true even when the flag is false.
		/// </summary>
		public bool HasModifications 
		{
			get 
			{
				Boolean ret = _channelListModified;
				// Zero means no stored channel is loaded. Then only list-level changes (save,
				// import, remove) count.
				if (_currentChannelID != 0)
				{
					// If the loaded ID is not found in the list, only the flag counts.
					ICommunicationChannelConfiguration channel = _channelList.FirstOrDefault(c => c.ID.Equals(_currentChannelID));
					if (channel != null)
					{
						ret |= !txChannelName.Text.Equals(channel.Name);
						ret |= !txChannelTitle.Text.Equals(channel.Title);
						ret |= !txChannelExtension.Text.Equals(channel.Extension);
						// A channel without a credentials object skips the credential and network
						// comparisons.
						if (channel.Credentials != null)
						{
							// Missing network values are compared as empty text or false.
							ret |= !txNetworkDomain.Text.Equals(channel.Network?.Domain ?? String.Empty);
							ret |= !txCredentialUsername.Text.Equals(channel.Credentials.AuthID);
							ret |= !txCredentialPassword.Text.Equals(channel.Credentials.AuthSecret);
							ret |= !chkNetworkProxy.Checked.Equals(channel.Network?.UseProxy ?? false);
							ret |= !txNetworkProxyAddress.Text.Equals(channel.Network?.ProxyAddress ?? String.Empty);
							// The port is compared as text, so a stored 5060 matches only the
							// exact text "5060" and "05060" counts as a change. The check is
							// skipped when there is no network object.
							ret |= channel.Network != null && !txNetworkPort.Text.Equals(channel.Network.RemotePort.ToString());
							// With no network object the stored side is false, so a checked TCP
							// button counts as a change.
							ret |= optNetworkTCP.Checked != (channel.Network?.Protocol == NetworkProtocolEnum.TCP);
						}
						ret |= !chkIgnoreChannel.Checked.Equals(channel.IgnoreChannel);
					}
				}
				return ret;
			}
		}

		/// <summary>
		/// No checks are made here; input is checked by ValidateInput when a channel is saved.
		/// </summary>
		public bool IsValid { get { return true; } }

		/// <summary>
		/// Always reports success, for the same reason as IsValid.
		/// </summary>
		public bool CheckValues()
		{
			return true;
		}

		public List<ICommunicationChannelConfiguration> ChannelsConfiguration
		{
			get 
			{ 
				return _channelList; 
			}
			set 
			{
				// Null becomes an empty list. The list passed in is kept as it is, so edits go to
				// that instance.
				_channelList = value ?? new List<ICommunicationChannelConfiguration>();
			}
		}
		#endregion


		public CommunicationConfigurationControl()
		{
			InitializeComponent();
			_channelList = new List<ICommunicationChannelConfiguration>();
		}

		/// <summary>
		/// Order matters: the list must be set before RefreshChannelList draws it. Selecting index
		/// 0 afterwards shows the placeholder, which the type handler skips, so no ID is proposed.
		/// </summary>
		public void Initialize(IClientConfiguration configuration)
		{
			_channelListModified = false;
			ChannelsConfiguration = configuration.Communication.Channels;
			RefreshChannelList();
			cmbChannelType.SelectedIndex = 0;
		}

		public Boolean StoreConfig()
		{
			// Channel edits already sit in the list, so storing only resets the flag.
			_channelListModified = false;
			return true;
		}

		#region Events
		/// <summary>
		/// A failed validation only shows a warning and leaves the fields as they are.
		/// </summary>
		private void SaveChannelButton_Click(object sender, EventArgs e)
		{
			if (!ValidateInput())
			{
				MessageBox.Show(Resources.MSG_WARN_CONFIGNOTOKAY, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// An ID not yet in the list makes this a new channel. An existing ID overwrites that
			// entry.
			if (!_channelList.Exists(c => c.ID.Equals(GuiHelper.ToInt(txID.Text, 0))))
				_channelList.Add(new CommunicationChannelConfiguration() { ID = int.Parse(txID.Text) });

			// The entry is looked up again after the optional Add, so the same code fills both a
			// new entry and an existing one.
			ICommunicationChannelConfiguration channel = _channelList.FirstOrDefault(c => c.ID.Equals(int.Parse(txID.Text)));
			if (channel != null)
			{
				channel.ChannelType = GetChannelTypeFromGui();
				channel.Name = txChannelName.Text;
				// An empty title falls back to the name, which is why validation does not require
				// a title.
				channel.Title = string.IsNullOrEmpty(txChannelTitle.Text) ? txChannelName.Text : txChannelTitle.Text;
				channel.Extension = txChannelExtension.Text;
				channel.IgnoreChannel = chkIgnoreChannel.Checked;
				// Credentials and network objects are always created, even for TAPI, where their
				// group is hidden.
				if (channel.Credentials == null)
					channel.Credentials = new CommunicationChannelCredentials();
				channel.Credentials.AuthID = txCredentialUsername.Text;
				channel.Credentials.AuthSecret = txCredentialPassword.Text;
				if (channel.Network == null)
					channel.Network = new NetworkConfiguration();
				channel.Network.Domain = txNetworkDomain.Text;
				channel.Network.RemotePort = GuiHelper.ToInt(txNetworkPort.Text);
				channel.Network.Protocol = optNetworkTCP.Checked ? NetworkProtocolEnum.TCP : NetworkProtocolEnum.UDP;
				channel.Network.UseProxy = chkNetworkProxy.Checked;
				channel.Network.ProxyAddress = txNetworkProxyAddress.Text;
			}
			// The redraw shows the saved entry in ID order and already clears the fields.
			_channelListModified = true;
			RefreshChannelList();
			ClearFields();
		}

		/// <summary>
		/// Asks before discarding only when HasModifications finds a change. No is the default
		/// button, and answering No keeps the fields loaded.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (HasModifications)
			{
				if (MessageBox.Show(Resources.MSG_QUEST_CANCELCHANGES, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					ClearFields();
			}
			else
				ClearFields();
		}
		#endregion

		#region Instance Functions
		/// <summary>
		/// Fills every edit field from one channel and enables save and cancel, giving
		/// HasModifications a channel to compare against.
		/// </summary>
		protected void LoadData(ICommunicationChannelConfiguration channelConfiguration)
		{
			_currentChannelID = channelConfiguration.ID;
			// The channel ID is kept first, so the type change handler suggests no new ID into
			// txID. The stored ID is assigned after the type.
			switch (channelConfiguration.ChannelType)
			{
				case CommunicationChannelTypeEnum.VOIP:
					cmbChannelType.Text = Resources.TEXT_CHANNELTYPE_VOIP;
					break;
				case CommunicationChannelTypeEnum.TAPI:
					cmbChannelType.Text = Resources.TEXT_CHANNELTYPE_TAPI;
					break;
				case CommunicationChannelTypeEnum.MAIL:
					cmbChannelType.Text = Resources.TEXT_CHANNELTYPE_MAIL;
					break;
			}
			txID.Text = channelConfiguration.ID.ToString();
			txChannelName.Text = channelConfiguration.Name;
			txChannelTitle.Text = channelConfiguration.Title;
			txChannelExtension.Text = channelConfiguration.Extension;
			chkIgnoreChannel.Checked = channelConfiguration.IgnoreChannel;
			txCredentialUsername.Text = channelConfiguration.Credentials?.AuthID ?? String.Empty;
			txCredentialPassword.Text = channelConfiguration.Credentials?.AuthSecret ?? String.Empty;
			// Without a network object the domain and port boxes keep what they showed before,
			// while the proxy fields reset to empty.
			txNetworkDomain.Text = channelConfiguration.Network?.Domain ?? txNetworkDomain.Text;
			txNetworkPort.Text = channelConfiguration.Network?.RemotePort.ToString() ?? txNetworkPort.Text;
			// A null network or UDP protocol checks UDP; radio buttons in the same group uncheck
			// each other.
			if (channelConfiguration.Network?.Protocol == NetworkProtocolEnum.TCP)
				optNetworkTCP.Checked = true;
			else
				optNetworkUDP.Checked = true;
			chkNetworkProxy.Checked = channelConfiguration.Network?.UseProxy ?? false;
			txNetworkProxyAddress.Text = channelConfiguration.Network?.ProxyAddress ?? String.Empty;
			// Set directly because CheckedChanged does not fire when the checked value stays the
			// same.
			txNetworkProxyAddress.Enabled = chkNetworkProxy.Checked;

			SaveChannelButton.Enabled = true;
			CancelButton.Enabled = true;
		}

		/// <summary>
		/// Resets the ID marker and the base fields and disables save and cancel. Index 0 is the
		/// placeholder, so the type handler leaves txID alone.
		/// </summary>
		protected void ClearFields()
		{
			_currentChannelID = 0;

			cmbChannelType.SelectedIndex = 0;
			txID.Text = String.Empty;
			txChannelName.Text = String.Empty;
			txChannelTitle.Text = String.Empty;
			txChannelExtension.Text = String.Empty;
			chkIgnoreChannel.Checked = false;
			txCredentialUsername.Text = String.Empty;
			txCredentialPassword.Text = String.Empty;

			SaveChannelButton.Enabled = false;
			CancelButton.Enabled = false;
		}

		/// <summary>
		/// The default view sorts by ID ascending.
		/// </summary>
		protected void RefreshChannelList()
		{
			RefreshChannelList(_channelList.OrderBy(e => e.ID));
		}

		protected void RefreshChannelList(IOrderedEnumerable<ICommunicationChannelConfiguration> channels)
		{
			// Every refresh, including sorting, discards the open edit and returns the form to its
			// empty state.
			ClearFields();
			lvChannels.Items.Clear();
			foreach (var c in channels)
			{
				// Subitem order must match the column order: index 6 is the functions cell used by
				// the remove logic. The Tag holds the ID used to find the channel again.
				ListViewItem listItem = new ListViewItem()
				{
					Tag = c.ID,
					Text = c.ID.ToString(),
					SubItems =
					{
						c.ChannelType.ToString(),
						c.Name,
						c.Title,
						c.Extension,
						c.IgnoreChannel ? Resources.TEXT_YES : Resources.TEXT_NO,
						String.Empty
					}
				};
				lvChannels.Items.Add(listItem);
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// Checks only the channel type, name and extension, plus the proxy address when the proxy
		/// is enabled. Domain, user and port are not required.
		/// </summary>
		protected Boolean ValidateInput()
		{
			Boolean valid = true;

			// An empty combo text and the placeholder text both count as no type selected.
			valid &= !String.IsNullOrEmpty(cmbChannelType.Text);
			valid &= !cmbChannelType.Text.Equals(Resources.TEXT_CHANNELTYPE_SELECT);
			// Name and extension must be non-empty; text of spaces only passes.
			valid &= !txChannelName.Text.Equals(String.Empty);
			valid &= !txChannelExtension.Text.Equals(String.Empty);
			if (chkNetworkProxy.Checked)
				valid &= !String.IsNullOrEmpty(txNetworkProxyAddress.Text);

			return valid;
		}

		protected CommunicationChannelTypeEnum GetChannelTypeFromGui()
		{
			// Upper-casing lets the combo text "VoIP" match "VOIP". Any unmatched text falls back
			// to SIP.
			switch (cmbChannelType.Text.ToUpper())
			{
				case "VOIP": return CommunicationChannelTypeEnum.VOIP;
				case "TAPI": return CommunicationChannelTypeEnum.TAPI;
				case "MAIL": return CommunicationChannelTypeEnum.MAIL;
            }
			// The placeholder and any text not listed above give VOIP.
			return CommunicationChannelTypeEnum.VOIP;
		}
		#endregion

		#region Value Change
		/// <summary>
		/// Wired to both TextChanged and SelectedIndexChanged, so one selection can run it twice.
		/// Each run reads the same list and writes the same ID.
		/// </summary>
		private void cmbChannelType_TextChanged(object sender, EventArgs e)
		{
			// The literal must match the first item of the combo box. That placeholder is skipped,
			// so ClearFields, which selects it, does not suggest an ID.
			if (!String.IsNullOrEmpty(cmbChannelType.Text) && !cmbChannelType.Text.Equals("-bitte wählen-"))
			{
				var lastID = _channelList.OrderByDescending(c => c.ID).FirstOrDefault()?.ID ?? 0;
				// Proposes the next free ID as one above the highest in use, e.g. IDs 1, 2 and 5
				// give 6, and 1 on an empty list. A loaded channel keeps its stored ID.
				if (_currentChannelID == 0)
					txID.Text = (++lastID).ToString();

				// TAPI and any unlisted text hide the credentials group. Its values stay in the
				// boxes and are still written on save.
				switch (cmbChannelType.Text.ToUpper())
				{
					case "VOIP":
					case "MAIL":
						grpCredentials.Visible = true;
						break;
					case "TAPI":
					default:
						grpCredentials.Visible = false;
						break;
                }
			}
		}

		private void lvChannels_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListView lv = sender as ListView;
			// Only the selected row may show the remove label, so any label left from an earlier
			// selection is cleared first.
			foreach (ListViewItem item in lv.Items)
			{
				if (item.SubItems[6].Text.Equals(Resources.TEXT_FUNC_REMOVE))
					item.SubItems[6].Text = String.Empty;
			}
			// A change that leaves no row selected only clears the labels and loads nothing.
			if (lv.SelectedItems.Count > 0)
			{
				var listItem = lv.SelectedItems[0];
				// Without this the subitem font set in the tick would be overridden by the row
				// style, and no underline would show.
				listItem.UseItemStyleForSubItems = false;

				// The Tag holds the boxed int ID; ToString and Parse turn it back into an int.
				int channelID = int.Parse(lv.SelectedItems[0].Tag.ToString());
				ICommunicationChannelConfiguration channel = _channelList.FirstOrDefault(c => c.ID.Equals(channelID));
				if (channel != null)
				{
					// One-shot timer: the tick disables itself, so the remove label appears once,
					// 200 ms after selection. Because the label comes after the tick, the click
					// that selects a row finds no label and cannot remove it.
					var removeLabelTimer = new Timer() { Enabled = true, Interval = 200 };
					removeLabelTimer.Tick += new EventHandler((object o, EventArgs args) =>
					{
						(o as Timer).Enabled = false;
						(o as Timer).Dispose();
						var item = listItem.SubItems[6];
						item.Text = Resources.TEXT_FUNC_REMOVE;
						// The underlined font is built from the cell's current font.
						item.Font = new Font(item.Font, FontStyle.Underline);
					});

					// LoadData runs at once; only the remove label waits for the timer.
					LoadData(channel);
				}
			}
		}

		private void lvChannels_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			switch (e.Column)
			{
				// Clicks on the functions column land in default and sort by ID.
				case 0: default: RefreshChannelList(_channelList.OrderBy(c => c.ID)); break;
				// Type and ignore flag have many equal values, so ties are ordered by ID to keep
				// the list stable.
				case 1: RefreshChannelList(_channelList.OrderBy(c => c.ChannelType).ThenBy(c => c.ID)); break;
				// Name, title and extension sort without an ID tiebreak, and OrderBy keeps equal
				// entries in their list order.
				case 2: RefreshChannelList(_channelList.OrderBy(c => c.Name)); break;
				case 3: RefreshChannelList(_channelList.OrderBy(c => c.Title)); break;
				case 4: RefreshChannelList(_channelList.OrderBy(c => c.Extension)); break;
				case 5: RefreshChannelList(_channelList.OrderBy(c => c.IgnoreChannel).ThenBy(c => c.ID)); break;
			}
		}

		private void ImportTapiLines_Click(object sender, EventArgs e)
		{
			var lines = CommunicationService.GetAllTapiLines();
			// Imported lines take IDs after the current highest, e.g. highest 4 and three lines
			// give 5, 6 and 7. Each import appends all lines again without matching them against
			// existing entries.
			var lastID = (_channelList.OrderByDescending(c => c.ID).FirstOrDefault()?.ID ?? 0);
			foreach (selvoTra.Shared.Communication.Interfaces.ICommunicationChannel channel in lines)
			{
				// Imported lines get an empty credentials object and no network object.
				_channelList.Add(new CommunicationChannelConfiguration()
				{
					ID = ++lastID,
					ChannelType = channel.ChannelType,
					Name = channel.Name,
					Title = channel.Title,
					Extension = channel.Extension,
					IgnoreChannel = channel.Ignore,
					Credentials = new CommunicationChannelCredentials()
				});
				// Set inside the loop, so an import that finds no lines leaves the flag as it was.
				_channelListModified = true;
			}
			RefreshChannelList();
			ClearFields();
		}

		private void CheckCredentialsButton_Click(object sender, EventArgs e)
		{
			// The test uses a temporary configuration that is never added to the list. An
			// unreadable port becomes 5060, and the proxy address is passed only when the proxy is
			// enabled.
			ICommunicationChannel channel = new SIPCommunicationChannel(new CommunicationChannelConfiguration()
			{
				Extension = txChannelExtension.Text,
				Credentials = new CommunicationChannelCredentials()
				{
					AuthID = txCredentialUsername.Text,
					AuthSecret = txCredentialPassword.Text
				},
				Network = new NetworkConfiguration()
				{
					Domain = txNetworkDomain.Text,
					UseProxy = chkNetworkProxy.Checked,
					ProxyAddress = chkNetworkProxy.Checked ? txNetworkProxyAddress.Text : String.Empty,
					RemotePort = GuiHelper.ToInt(txNetworkPort.Text, 5060),
					Protocol = optNetworkTCP.Checked ? NetworkProtocolEnum.TCP : NetworkProtocolEnum.UDP
				}
			});

			// OpenChannel is called on the UI thread, so the panel waits until it returns a
			// status.
			ChannelStatusEnum status = channel.OpenChannel();
			// Any status other than Connected counts as a failed logon.
			if (status == ChannelStatusEnum.Connected)
			{
				MessageBox.Show(Resources.MSG_CHANNEL_LOGONSUCCESS, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Only an open connection is closed; a failed logon leaves nothing to close.
				channel.CloseChannel();
			}
			else
			    MessageBox.Show(Resources.MSG_CHANNEL_LOGONFAILURE, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// The cleared fields show the placeholder type, and picking a type then proposes the next
		/// free ID.
		/// </summary>
		private void CreateChannelButton_Click(object sender, EventArgs e)
		{
			if (HasModifications)
			{
				if (MessageBox.Show(Resources.MSG_QUEST_CANCELCHANGES, Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					ClearFields();
			}
			else
				ClearFields();

			// The buttons stay enabled even when the user keeps the pending changes, so editing
			// continues on the current fields.
			SaveChannelButton.Enabled = true;
			CancelButton.Enabled = true;
		}

		/// <summary>
		/// ValidateInput requires a proxy address only while this box is checked.
		/// </summary>
		private void chkNetworkProxy_CheckedChanged(object sender, EventArgs e)
		{
			txNetworkProxyAddress.Enabled = chkNetworkProxy.Checked;
		}
		#endregion

		/// <summary>
		/// Removal works only after the timer has written the remove label into the selected row's
		/// functions cell.
		/// </summary>
		private void lvChannels_MouseClick(object sender, MouseEventArgs e)
		{
			if (lvChannels.SelectedItems.Count == 0 || !lvChannels.SelectedItems[0].SubItems[6].Text.Equals(Resources.TEXT_FUNC_REMOVE))
				return; //No selection
			ListViewItem item = lvChannels.SelectedItems[0];
			// Removal needs the click to land inside the functions cell; a click elsewhere on the
			// row only selects it.
			Rectangle cellBounds = item.SubItems[6].Bounds;
			if (e.X < cellBounds.Left || e.X > cellBounds.Right || e.Y < cellBounds.Top || e.Y > cellBounds.Bottom)
				return; //Not in cell
			// Uses the same Tag-to-ID lookup as selection.
			int channelID = int.Parse(item.Tag.ToString());
			ICommunicationChannelConfiguration channel = _channelList.FirstOrDefault(c => c.ID.Equals(channelID));
			// No is the default button, so pressing Enter keeps the channel.
			if (MessageBox.Show(String.Format(Resources.MSG_QUEST_REMOVELINE, channel.Title), Resources.APPNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return; //Not confirmed
			_channelListModified = true;
			_channelList.Remove(channel);
			// The redraw clears the fields, so the removed channel no longer shows in the form.
			RefreshChannelList();
		}

		#region Component Designer generated code
		/// <summary>
		/// Nothing in InitializeComponent assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbChannelType;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txID;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txChannelName;
		private System.Windows.Forms.TextBox txChannelTitle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txChannelExtension;
		private System.Windows.Forms.CheckBox chkIgnoreChannel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txNetworkDomain;
		private System.Windows.Forms.TextBox txCredentialUsername;
		private System.Windows.Forms.TextBox txCredentialPassword;
		private System.Windows.Forms.GroupBox grpCredentials;
		private System.Windows.Forms.Button CheckCredentialsButton;
		private System.Windows.Forms.Button SaveChannelButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.ListView lvChannels;
		private System.Windows.Forms.ColumnHeader colhID;
		private System.Windows.Forms.ColumnHeader colhType;
		private System.Windows.Forms.ColumnHeader colhName;
		private System.Windows.Forms.ColumnHeader colhExtension;
		private System.Windows.Forms.ColumnHeader colhIgnore;
		private System.Windows.Forms.Button ImportTapiLines;
		private System.Windows.Forms.ColumnHeader colhTitle;
		private System.Windows.Forms.Button CreateChannelButton;
		private System.Windows.Forms.TextBox txNetworkPort;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.RadioButton optNetworkTCP;
		private System.Windows.Forms.RadioButton optNetworkUDP;
		private System.Windows.Forms.CheckBox chkNetworkProxy;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txNetworkProxyAddress;
		private System.Windows.Forms.ColumnHeader colhFunctions;

		/// <summary>
		/// Disposes the designer container; the base UserControl disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The combo's first item must stay the placeholder literal that the
		/// type handler compares against. txID is read-only, so IDs come only from that handler or
		/// from a loaded channel. The seven columns must keep the order in which list rows add
		/// their cells. The port box starts at 5060 and UDP starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbChannelType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txID = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txChannelName = new System.Windows.Forms.TextBox();
			this.txChannelTitle = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txChannelExtension = new System.Windows.Forms.TextBox();
			this.chkIgnoreChannel = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txNetworkDomain = new System.Windows.Forms.TextBox();
			this.txCredentialUsername = new System.Windows.Forms.TextBox();
			this.txCredentialPassword = new System.Windows.Forms.TextBox();
			this.grpCredentials = new System.Windows.Forms.GroupBox();
			this.chkNetworkProxy = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txNetworkProxyAddress = new System.Windows.Forms.TextBox();
			this.txNetworkPort = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.optNetworkTCP = new System.Windows.Forms.RadioButton();
			this.optNetworkUDP = new System.Windows.Forms.RadioButton();
			this.CheckCredentialsButton = new System.Windows.Forms.Button();
			this.SaveChannelButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.lvChannels = new System.Windows.Forms.ListView();
			this.colhID = new System.Windows.Forms.ColumnHeader();
			this.colhType = new System.Windows.Forms.ColumnHeader();
			this.colhName = new System.Windows.Forms.ColumnHeader();
			this.colhTitle = new System.Windows.Forms.ColumnHeader();
			this.colhExtension = new System.Windows.Forms.ColumnHeader();
			this.colhIgnore = new System.Windows.Forms.ColumnHeader();
			this.colhFunctions = new System.Windows.Forms.ColumnHeader();
			this.ImportTapiLines = new System.Windows.Forms.Button();
			this.CreateChannelButton = new System.Windows.Forms.Button();
			this.grpCredentials.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 12);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Typ";
			// 
			// cmbChannelType
			// 
			this.cmbChannelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbChannelType.FormattingEnabled = true;
			this.cmbChannelType.Items.AddRange(new object[] {
			"-bitte wählen-",
			"VoIP",
			"TAPI",
			"Mail"});
			this.cmbChannelType.Location = new System.Drawing.Point(76, 6);
			this.cmbChannelType.Margin = new System.Windows.Forms.Padding(2);
			this.cmbChannelType.Name = "cmbChannelType";
			this.cmbChannelType.Size = new System.Drawing.Size(92, 21);
			this.cmbChannelType.TabIndex = 1;
			this.cmbChannelType.TextChanged += new System.EventHandler(this.cmbChannelType_TextChanged);
			this.cmbChannelType.SelectedIndexChanged += new System.EventHandler(this.cmbChannelType_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(215, 12);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(18, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "ID";
			// 
			// txID
			// 
			this.txID.Location = new System.Drawing.Point(237, 9);
			this.txID.Margin = new System.Windows.Forms.Padding(2);
			this.txID.Name = "txID";
			this.txID.ReadOnly = true;
			this.txID.Size = new System.Drawing.Size(52, 20);
			this.txID.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(10, 34);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Name";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(10, 58);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(27, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Titel";
			// 
			// txChannelName
			// 
			this.txChannelName.Location = new System.Drawing.Point(76, 31);
			this.txChannelName.Margin = new System.Windows.Forms.Padding(2);
			this.txChannelName.Name = "txChannelName";
			this.txChannelName.Size = new System.Drawing.Size(126, 20);
			this.txChannelName.TabIndex = 6;
			// 
			// txChannelTitle
			// 
			this.txChannelTitle.Location = new System.Drawing.Point(76, 55);
			this.txChannelTitle.Margin = new System.Windows.Forms.Padding(2);
			this.txChannelTitle.Name = "txChannelTitle";
			this.txChannelTitle.Size = new System.Drawing.Size(126, 20);
			this.txChannelTitle.TabIndex = 7;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(10, 82);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(63, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Nebenstelle";
			// 
			// txChannelExtension
			// 
			this.txChannelExtension.Location = new System.Drawing.Point(76, 79);
			this.txChannelExtension.Margin = new System.Windows.Forms.Padding(2);
			this.txChannelExtension.Name = "txChannelExtension";
			this.txChannelExtension.Size = new System.Drawing.Size(52, 20);
			this.txChannelExtension.TabIndex = 9;
			// 
			// chkIgnoreChannel
			// 
			this.chkIgnoreChannel.AutoSize = true;
			this.chkIgnoreChannel.Location = new System.Drawing.Point(218, 33);
			this.chkIgnoreChannel.Margin = new System.Windows.Forms.Padding(2);
			this.chkIgnoreChannel.Name = "chkIgnoreChannel";
			this.chkIgnoreChannel.Size = new System.Drawing.Size(73, 17);
			this.chkIgnoreChannel.TabIndex = 10;
			this.chkIgnoreChannel.Text = "Ignorieren";
			this.chkIgnoreChannel.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 25);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(71, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Domäne PBX";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(4, 73);
			this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(75, 13);
			this.label7.TabIndex = 12;
			this.label7.Text = "Benutzername";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(4, 97);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(50, 13);
			this.label8.TabIndex = 13;
			this.label8.Text = "Passwort";
			// 
			// txNetworkDomain
			// 
			this.txNetworkDomain.Location = new System.Drawing.Point(97, 22);
			this.txNetworkDomain.Margin = new System.Windows.Forms.Padding(2);
			this.txNetworkDomain.MaxLength = 255;
			this.txNetworkDomain.Name = "txNetworkDomain";
			this.txNetworkDomain.Size = new System.Drawing.Size(176, 20);
			this.txNetworkDomain.TabIndex = 14;
			// 
			// txCredentialUsername
			// 
			this.txCredentialUsername.Location = new System.Drawing.Point(97, 70);
			this.txCredentialUsername.Margin = new System.Windows.Forms.Padding(2);
			this.txCredentialUsername.MaxLength = 50;
			this.txCredentialUsername.Name = "txCredentialUsername";
			this.txCredentialUsername.Size = new System.Drawing.Size(92, 20);
			this.txCredentialUsername.TabIndex = 15;
			// 
			// txCredentialPassword
			// 
			this.txCredentialPassword.Location = new System.Drawing.Point(97, 94);
			this.txCredentialPassword.Margin = new System.Windows.Forms.Padding(2);
			this.txCredentialPassword.MaxLength = 50;
			this.txCredentialPassword.Name = "txCredentialPassword";
			this.txCredentialPassword.Size = new System.Drawing.Size(92, 20);
			this.txCredentialPassword.TabIndex = 16;
			this.txCredentialPassword.UseSystemPasswordChar = true;
			// 
			// grpCredentials
			// 
			this.grpCredentials.Controls.Add(this.chkNetworkProxy);
			this.grpCredentials.Controls.Add(this.label10);
			this.grpCredentials.Controls.Add(this.txNetworkProxyAddress);
			this.grpCredentials.Controls.Add(this.txNetworkPort);
			this.grpCredentials.Controls.Add(this.label9);
			this.grpCredentials.Controls.Add(this.optNetworkTCP);
			this.grpCredentials.Controls.Add(this.optNetworkUDP);
			this.grpCredentials.Controls.Add(this.CheckCredentialsButton);
			this.grpCredentials.Controls.Add(this.label6);
			this.grpCredentials.Controls.Add(this.txCredentialPassword);
			this.grpCredentials.Controls.Add(this.label8);
			this.grpCredentials.Controls.Add(this.label7);
			this.grpCredentials.Controls.Add(this.txCredentialUsername);
			this.grpCredentials.Controls.Add(this.txNetworkDomain);
			this.grpCredentials.Location = new System.Drawing.Point(316, 9);
			this.grpCredentials.Margin = new System.Windows.Forms.Padding(2);
			this.grpCredentials.Name = "grpCredentials";
			this.grpCredentials.Padding = new System.Windows.Forms.Padding(2);
			this.grpCredentials.Size = new System.Drawing.Size(355, 123);
			this.grpCredentials.TabIndex = 17;
			this.grpCredentials.TabStop = false;
			this.grpCredentials.Text = "Anmeldedaten";
			// 
			// chkNetworkProxy
			// 
			this.chkNetworkProxy.AutoSize = true;
			this.chkNetworkProxy.Location = new System.Drawing.Point(7, 49);
			this.chkNetworkProxy.Name = "chkNetworkProxy";
			this.chkNetworkProxy.Size = new System.Drawing.Size(15, 14);
			this.chkNetworkProxy.TabIndex = 23;
			this.chkNetworkProxy.UseVisualStyleBackColor = true;
			this.chkNetworkProxy.CheckedChanged += new System.EventHandler(this.chkNetworkProxy_CheckedChanged);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(20, 49);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(74, 13);
			this.label10.TabIndex = 25;
			this.label10.Text = "Proxy Adresse";
			// 
			// txNetworkProxyAddress
			// 
			this.txNetworkProxyAddress.Location = new System.Drawing.Point(97, 46);
			this.txNetworkProxyAddress.Margin = new System.Windows.Forms.Padding(2);
			this.txNetworkProxyAddress.MaxLength = 255;
			this.txNetworkProxyAddress.Name = "txNetworkProxyAddress";
			this.txNetworkProxyAddress.Size = new System.Drawing.Size(176, 20);
			this.txNetworkProxyAddress.TabIndex = 26;
			// 
			// txNetworkPort
			// 
			this.txNetworkPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txNetworkPort.Location = new System.Drawing.Point(303, 30);
			this.txNetworkPort.Margin = new System.Windows.Forms.Padding(2);
			this.txNetworkPort.MaxLength = 5;
			this.txNetworkPort.Name = "txNetworkPort";
			this.txNetworkPort.Size = new System.Drawing.Size(46, 20);
			this.txNetworkPort.TabIndex = 24;
			this.txNetworkPort.Text = "5060";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(300, 15);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 23;
			this.label9.Text = "Port";
			// 
			// optNetworkTCP
			// 
			this.optNetworkTCP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.optNetworkTCP.AutoSize = true;
			this.optNetworkTCP.Location = new System.Drawing.Point(303, 75);
			this.optNetworkTCP.Name = "optNetworkTCP";
			this.optNetworkTCP.Size = new System.Drawing.Size(46, 17);
			this.optNetworkTCP.TabIndex = 22;
			this.optNetworkTCP.Text = "TCP";
			this.optNetworkTCP.UseVisualStyleBackColor = true;
			// 
			// optNetworkUDP
			// 
			this.optNetworkUDP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.optNetworkUDP.AutoSize = true;
			this.optNetworkUDP.Checked = true;
			this.optNetworkUDP.Location = new System.Drawing.Point(303, 55);
			this.optNetworkUDP.Name = "optNetworkUDP";
			this.optNetworkUDP.Size = new System.Drawing.Size(48, 17);
			this.optNetworkUDP.TabIndex = 21;
			this.optNetworkUDP.TabStop = true;
			this.optNetworkUDP.Text = "UDP";
			this.optNetworkUDP.UseVisualStyleBackColor = true;
			// 
			// CheckCredentialsButton
			// 
			this.CheckCredentialsButton.Location = new System.Drawing.Point(193, 88);
			this.CheckCredentialsButton.Margin = new System.Windows.Forms.Padding(2);
			this.CheckCredentialsButton.Name = "CheckCredentialsButton";
			this.CheckCredentialsButton.Size = new System.Drawing.Size(96, 26);
			this.CheckCredentialsButton.TabIndex = 20;
			this.CheckCredentialsButton.Text = "Prüfen";
			this.CheckCredentialsButton.UseVisualStyleBackColor = true;
			this.CheckCredentialsButton.Click += new System.EventHandler(this.CheckCredentialsButton_Click);
			// 
			// SaveChannelButton
			// 
			this.SaveChannelButton.Enabled = false;
			this.SaveChannelButton.Location = new System.Drawing.Point(6, 106);
			this.SaveChannelButton.Margin = new System.Windows.Forms.Padding(2);
			this.SaveChannelButton.Name = "SaveChannelButton";
			this.SaveChannelButton.Size = new System.Drawing.Size(96, 26);
			this.SaveChannelButton.TabIndex = 18;
			this.SaveChannelButton.Text = "Übernehmen";
			this.SaveChannelButton.UseVisualStyleBackColor = true;
			this.SaveChannelButton.Click += new System.EventHandler(this.SaveChannelButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Enabled = false;
			this.CancelButton.Location = new System.Drawing.Point(106, 106);
			this.CancelButton.Margin = new System.Windows.Forms.Padding(2);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(96, 26);
			this.CancelButton.TabIndex = 19;
			this.CancelButton.Text = "Abbrechen";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// lvChannels
			// 
			this.lvChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lvChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colhID,
			this.colhType,
			this.colhName,
			this.colhTitle,
			this.colhExtension,
			this.colhIgnore,
			this.colhFunctions});
			this.lvChannels.FullRowSelect = true;
			this.lvChannels.HideSelection = false;
			this.lvChannels.Location = new System.Drawing.Point(0, 136);
			this.lvChannels.Margin = new System.Windows.Forms.Padding(2);
			this.lvChannels.MultiSelect = false;
			this.lvChannels.Name = "lvChannels";
			this.lvChannels.Size = new System.Drawing.Size(699, 169);
			this.lvChannels.TabIndex = 20;
			this.lvChannels.UseCompatibleStateImageBehavior = false;
			this.lvChannels.View = System.Windows.Forms.View.Details;
			this.lvChannels.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvChannels_ColumnClick);
			this.lvChannels.SelectedIndexChanged += new System.EventHandler(this.lvChannels_SelectedIndexChanged);
			this.lvChannels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvChannels_MouseClick);
			// 
			// colhID
			// 
			this.colhID.Text = "ID";
			this.colhID.Width = 45;
			// 
			// colhType
			// 
			this.colhType.Text = "Typ";
			this.colhType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colhType.Width = 50;
			// 
			// colhName
			// 
			this.colhName.Text = "Name";
			this.colhName.Width = 215;
			// 
			// colhTitle
			// 
			this.colhTitle.Text = "Titel";
			this.colhTitle.Width = 165;
			// 
			// colhExtension
			// 
			this.colhExtension.Text = "Nebenstelle";
			this.colhExtension.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colhExtension.Width = 75;
			// 
			// colhIgnore
			// 
			this.colhIgnore.Text = "Ignorieren";
			this.colhIgnore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.colhIgnore.Width = 65;
			// 
			// colhFunctions
			// 
			this.colhFunctions.Text = "";
			// 
			// ImportTapiLines
			// 
			this.ImportTapiLines.Location = new System.Drawing.Point(216, 106);
			this.ImportTapiLines.Margin = new System.Windows.Forms.Padding(2);
			this.ImportTapiLines.Name = "ImportTapiLines";
			this.ImportTapiLines.Size = new System.Drawing.Size(96, 26);
			this.ImportTapiLines.TabIndex = 21;
			this.ImportTapiLines.Text = "Tapi importieren";
			this.ImportTapiLines.UseVisualStyleBackColor = true;
			this.ImportTapiLines.Click += new System.EventHandler(this.ImportTapiLines_Click);
			// 
			// CreateChannelButton
			// 
			this.CreateChannelButton.Location = new System.Drawing.Point(216, 76);
			this.CreateChannelButton.Margin = new System.Windows.Forms.Padding(2);
			this.CreateChannelButton.Name = "CreateChannelButton";
			this.CreateChannelButton.Size = new System.Drawing.Size(96, 26);
			this.CreateChannelButton.TabIndex = 22;
			this.CreateChannelButton.Text = "Neu";
			this.CreateChannelButton.UseVisualStyleBackColor = true;
			this.CreateChannelButton.Click += new System.EventHandler(this.CreateChannelButton_Click);
			// 
			// CommunicationConfigurationControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.CreateChannelButton);
			this.Controls.Add(this.ImportTapiLines);
			this.Controls.Add(this.lvChannels);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.SaveChannelButton);
			this.Controls.Add(this.grpCredentials);
			this.Controls.Add(this.chkIgnoreChannel);
			this.Controls.Add(this.txChannelExtension);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.txChannelTitle);
			this.Controls.Add(this.txChannelName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbChannelType);
			this.Controls.Add(this.label1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "CommunicationConfigurationControl";
			this.Size = new System.Drawing.Size(697, 303);
			this.grpCredentials.ResumeLayout(false);
			this.grpCredentials.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
