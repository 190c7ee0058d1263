/*
 * Shows a compose window for one short message: it fills a template list from the main form's
 * settings, resolves the chosen template's placeholders into the text box, and checks a recipient
 * number taken from the clipboard through the main form's service manager. Sending goes through
 * the same service manager, or in demo mode only updates the status label. Both successful sends
 * and demo runs start a one-shot timer that closes the popup after the configured timeout.
 * Settings and services are reached only through ParentMainForm, so it must be set before
 * InitializePopup or any handler runs. The length counter and the send results share one status
 * label, so each overwrites the other.
 */
using selvoTra.OnTime.Communication;
using selvoTra.OnTime.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace selvoTra.OnTime
{
    /// <summary>
    /// Borderless, always-on-top popup for one message. Set ParentMainForm, SelectedMessageName and
    /// Message, then call InitializePopup before showing it.
    /// </summary>
    public class MessagePopup : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lbFormTitle;
        private Label lbSendTo;
        private Label lbFormTitleSuffix;
        private TextBox txMessage;
        private Button SendButton;
        private Button CancelButton;
        private Label lbMessageLength;
        private TextBox txReceipient;
        private Button ValidateNumberButton;
        private ComboBox cmbDefaultMessage;
        private Label lbMessage;
        private Label lbBalance;
        private Label label1;
        /// <summary>
        /// Holds the one pending auto-close timer. SetCloseTimer replaces it and Dispose releases
        /// it with the form.
        /// </summary>
        private System.Timers.Timer _closeTimer;

        /// <summary>
        /// Supplies the configuration, the number-validation and send service, and the balance
        /// display. The loading, checking and sending methods use it without a null check.
        /// </summary>
        public MainForm ParentMainForm { get; set; }
        public String SelectedMessageName { get; set; }
        public String Message { get; set; }

        public MessagePopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters. The template list must exist before its Text is set, because a
        /// DropDownList combo only accepts text that matches an item. Setting Text selects the
        /// template and loads its text, so Message is applied afterwards and wins.
        /// </summary>
        public void InitializePopup()
        {
            LoadMessages();
            // Items.Clear leaves nothing selected, so a name that matches no item keeps the
            // selection empty and loads no template text.
            cmbDefaultMessage.Text = SelectedMessageName;
            SetMessageText(Message);
            // The clipboard text is treated as the recipient, so a number copied before the popup
            // opened lands in the recipient box, reformatted if the service accepts it.
            String clipboardContent = ClipboardManager.GetText();
            CheckPhoneNumber(clipboardContent);
        }


        protected void LoadMessages()
        {
            cmbDefaultMessage.Items.Clear();

            // Only display names are stored. The selection handler maps a chosen name back to its
            // template by matching the name again.
            foreach (MessageItem message in ParentMainForm.ConfigManager.Settings.Messages.Items)
            {
                cmbDefaultMessage.Items.Add(message.DisplayName);
            }
            // The free-text entry is appended after every template, so it is always the last item.
            cmbDefaultMessage.Items.Add(Resources.LISTITEM_FREETEXT);
        }


        /// <summary>
        /// A null result means the placeholders could not be resolved. The user is warned and the
        /// raw text is kept, so nothing is lost.
        /// </summary>
        protected void SetMessageText(String message)
        {
            String resolvedText = Helper.ParseMessageText(message);

            if (resolvedText == null)
            {
                MessageBox.Show(Resources.MSG_ERROR_SMARTTAGSNOTCORRECT, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txMessage.Text = message;
            }
            else
            {
                txMessage.Text = resolvedText;
            }
        }


        /// <summary>
        /// An empty result means the number is invalid. The trimmed input stays editable, turns
        /// orange and takes focus so it can be corrected and checked again.
        /// </summary>
        protected void CheckPhoneNumber(String value)
        {
            // Both paths trim the value, so a rejected entry is shown exactly as it was checked;
            // for example " 0171 " is validated and left as "0171".
            String formattedNumber = ParentMainForm.ServiceManager.ValidateNumber(value.Trim());
            txReceipient.Text = String.IsNullOrEmpty(formattedNumber) ? value.Trim() : formattedNumber;
            bool valid = !String.IsNullOrEmpty(formattedNumber);
            // The foreground is reset and the background set on every run, so a later successful
            // check clears the orange warning.
            txReceipient.ForeColor = SystemColors.ControlText;
            txReceipient.BackColor = valid ? SystemColors.Window : Color.DarkOrange;

            if (!valid)
            {
                txReceipient.Focus();
            }
        }


        /// <summary>
        /// PopupTimeout is in seconds, so 5 gives 5000 ms. The timer fires once; another Send
        /// starts the countdown anew, and closing the popup ends it. Elapsed runs on a pool
        /// thread, so Close is marshalled to the UI thread.
        /// </summary>
        protected void SetCloseTimer()
        {
            _closeTimer?.Dispose();
            _closeTimer = new System.Timers.Timer()
            {
                Interval = ParentMainForm.ConfigManager.Settings.PopupTimeout * 1000,
                AutoReset = false,
                Enabled = true
            };

            // BeginInvoke queues Close on the UI thread and returns at once, so the pool thread
            // never waits on the form.
            _closeTimer.Elapsed += new ElapsedEventHandler((sender, e) =>
            {
                if (InvokeRequired)
                {
                    BeginInvoke((MethodInvoker)Close);
                }
                else
                {
                    Close();
                }

            });

        }


        /// <summary>
        /// Sending is disabled while the call runs, to prevent a double send. It is re-enabled only
        /// on failure, so a successful send cannot be repeated before the popup closes.
        /// </summary>
        private void SendButton_Click(object sender, EventArgs e)
        {
            // Only an empty recipient is stopped here. A number still marked orange is sent
            // exactly as typed.
            if (string.IsNullOrEmpty(txReceipient.Text))
            {
                MessageBox.Show(Resources.MSG_ERROR_NORECEIPIENT, Resources.APPNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // In demo mode nothing reaches the service and the balance labels stay unchanged,
                // yet the popup still closes after the timeout.
                if (ParentMainForm.ConfigManager.RunDemoMode)
                {
                    lbMessageLength.Text = Resources.DEMO_MESSAGENOTSEND;
                    SetCloseTimer();
                }
                else
                {
                    SendButton.Enabled = false;
                    // The call returns its result directly on the UI thread, so the form does not
                    // respond until the service answers.
                    SendMessageResult result = ParentMainForm.ServiceManager.SendMessage(new ShortMessageData { Receipient = txReceipient.Text, Message = txMessage.Text });

                    if (result.Success)
                    {
                        lbMessageLength.Text = Resources.STATUS_SEND_SUCCESS;
                        lbBalance.Text = String.Format(Resources.INFO_MESSAGESBALANCE, result.MessagesLeft);
                        // Keeps the main window's balance in step with the service's reply.
                        ParentMainForm.SetBalanceValue(result.MessagesLeft);
                        SetCloseTimer();
                    }
                    else
                    {
                        lbMessageLength.Text = Resources.STATUS_SEND_FAILED;
                        SendButton.Enabled = true;
                    }
                }
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closing here skips the timer, so the popup goes away at once whether or not a send
            // happened.
            Close();
        }

        private void txMessage_TextChanged(object sender, EventArgs e)
        {
            // One segment per 160 characters, e.g. 0 or 160 gives 1, 161 gives 2, and 320 gives 3
            // here and then 2 after the exact-multiple correction.
            int msgCount = txMessage.Text.Length <= 160 ? 1 : 1 + (txMessage.Text.Length / 160);
            if (msgCount > 1 && txMessage.Text.Length % 160 == 0) { msgCount--; }
            lbMessageLength.Text = String.Format(Resources.TEXT_MESSAGELENGTH, txMessage.Text.Length, msgCount);
        }

        private void ValidateNumberButton_Click(object sender, EventArgs e)
        {
            // Rechecks whatever is currently typed, so a corrected number is revalidated and
            // reformatted in place.
            CheckPhoneNumber(txReceipient.Text);
        }

        private void cmbDefaultMessage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Duplicate display names resolve to the first match, and an unmatched name passes
            // null.
            SetMessageText(cmbDefaultMessage.Text.Equals(Resources.LISTITEM_FREETEXT) ? Resources.PLACEHOLDER_FREETEXT : ParentMainForm.ConfigManager.Settings.Messages.Items.FirstOrDefault(m => m.DisplayName.Equals(cmbDefaultMessage.Text))?.MessageText);
        }

        private void txMessage_Enter(object sender, EventArgs e)
        {
            // The free-text placeholder is cleared on entry and restored on leave only when the
            // box is empty and free text is selected.
            if (txMessage.Text.Equals(Resources.PLACEHOLDER_FREETEXT))
            {
                txMessage.Text = string.Empty;
            }
        }

        private void txMessage_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txMessage.Text) && cmbDefaultMessage.Text.Equals(Resources.LISTITEM_FREETEXT))
            {
                txMessage.Text = Resources.PLACEHOLDER_FREETEXT;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The timer is created in code rather than added to components, so it has to be
            // disposed on its own here.
            if (disposing)
            {
                _closeTimer?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks TextChanged, Enter and Leave on the message box and SelectedIndexChanged on the
        /// combo, so text set in code runs these handlers too; for example SetMessageText also
        /// refreshes the length label.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbFormTitle = new Label();
            this.lbSendTo = new Label();
            this.lbFormTitleSuffix = new Label();
            this.txMessage = new TextBox();
            this.SendButton = new Button();
            this.CancelButton = new Button();
            this.lbMessageLength = new Label();
            this.txReceipient = new TextBox();
            this.ValidateNumberButton = new Button();
            this.cmbDefaultMessage = new ComboBox();
            this.lbMessage = new Label();
            this.lbBalance = new Label();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // lbFormTitle
            // 
            this.lbFormTitle.AutoSize = true;
            this.lbFormTitle.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbFormTitle.Location = new Point(5, 5);
            this.lbFormTitle.Name = "lbFormTitle";
            this.lbFormTitle.Size = new Size(111, 17);
            this.lbFormTitle.TabIndex = 0;
            this.lbFormTitle.Text = "selvoTra.OnTime";
            // 
            // lbSendTo
            // 
            this.lbSendTo.AutoSize = true;
            this.lbSendTo.Location = new Point(9, 40);
            this.lbSendTo.Name = "lbSendTo";
            this.lbSendTo.Size = new Size(53, 13);
            this.lbSendTo.TabIndex = 1;
            this.lbSendTo.Text = "Sende an";
            // 
            // lbFormTitleSuffix
            // 
            this.lbFormTitleSuffix.AutoSize = true;
            this.lbFormTitleSuffix.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbFormTitleSuffix.Location = new Point(115, 5);
            this.lbFormTitleSuffix.Name = "lbFormTitleSuffix";
            this.lbFormTitleSuffix.Size = new Size(128, 17);
            this.lbFormTitleSuffix.TabIndex = 4;
            this.lbFormTitleSuffix.Text = "- Nachricht senden";
            // 
            // txMessage
            // 
            this.txMessage.Location = new Point(73, 85);
            this.txMessage.Multiline = true;
            this.txMessage.Name = "txMessage";
            this.txMessage.Size = new Size(227, 78);
            this.txMessage.TabIndex = 3;
            this.txMessage.TextChanged += new EventHandler(this.txMessage_TextChanged);
            this.txMessage.Enter += new EventHandler(this.txMessage_Enter);
            this.txMessage.Leave += new EventHandler(this.txMessage_Leave);
            // 
            // SendButton
            // 
            this.SendButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.SendButton.BackColor = Color.LawnGreen;
            this.SendButton.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.SendButton.Location = new Point(13, 192);
            this.SendButton.Name = "SendButton";
            this.SendButton.Size = new Size(95, 32);
            this.SendButton.TabIndex = 4;
            this.SendButton.Text = "Senden";
            this.SendButton.UseVisualStyleBackColor = false;
            this.SendButton.Click += new EventHandler(this.SendButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CancelButton.BackColor = Color.DarkGray;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Location = new Point(205, 192);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(95, 32);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Abbrechen";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // 
            // lbMessageLength
            // 
            this.lbMessageLength.Location = new Point(70, 164);
            this.lbMessageLength.Name = "lbMessageLength";
            this.lbMessageLength.Size = new Size(219, 13);
            this.lbMessageLength.TabIndex = 8;
            this.lbMessageLength.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txReceipient
            // 
            this.txReceipient.Location = new Point(73, 37);
            this.txReceipient.Name = "txReceipient";
            this.txReceipient.Size = new Size(126, 20);
            this.txReceipient.TabIndex = 0;
            // 
            // ValidateNumberButton
            // 
            this.ValidateNumberButton.Location = new Point(202, 35);
            this.ValidateNumberButton.Name = "ValidateNumberButton";
            this.ValidateNumberButton.Size = new Size(50, 24);
            this.ValidateNumberButton.TabIndex = 1;
            this.ValidateNumberButton.Text = "Prüfen";
            this.ValidateNumberButton.UseVisualStyleBackColor = true;
            this.ValidateNumberButton.Click += new EventHandler(this.ValidateNumberButton_Click);
            // 
            // cmbDefaultMessage
            // 
            this.cmbDefaultMessage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDefaultMessage.FormattingEnabled = true;
            this.cmbDefaultMessage.Location = new Point(73, 63);
            this.cmbDefaultMessage.Name = "cmbDefaultMessage";
            this.cmbDefaultMessage.Size = new Size(227, 21);
            this.cmbDefaultMessage.TabIndex = 2;
            this.cmbDefaultMessage.SelectedIndexChanged += new EventHandler(this.cmbDefaultMessage_SelectedIndexChanged);
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new Point(9, 66);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(63, 13);
            this.lbMessage.TabIndex = 3;
            this.lbMessage.Text = "Textvorlage";
            // 
            // lbBalance
            // 
            this.lbBalance.Location = new Point(70, 177);
            this.lbBalance.Name = "lbBalance";
            this.lbBalance.Size = new Size(219, 13);
            this.lbBalance.TabIndex = 20;
            this.lbBalance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(9, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "SMS-Text";
            // 
            // MessagePopup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PeachPuff;
            this.ClientSize = new Size(312, 234);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbBalance);
            this.Controls.Add(this.cmbDefaultMessage);
            this.Controls.Add(this.ValidateNumberButton);
            this.Controls.Add(this.txReceipient);
            this.Controls.Add(this.lbMessageLength);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SendButton);
            this.Controls.Add(this.txMessage);
            this.Controls.Add(this.lbFormTitleSuffix);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.lbSendTo);
            this.Controls.Add(this.lbFormTitle);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "MessagePopup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MessagePopup";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
