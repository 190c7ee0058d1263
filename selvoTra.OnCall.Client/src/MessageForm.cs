/*
 * Keeps a list of messages keyed by ID, shows them as a stack of MessageItemControl cards, and
 * persists them, together with the window size and position, as one JSON string in the user
 * settings. The dictionary is the source of truth: AddMessage and LoadSettings fill it,
 * ShowMessages rebuilds every card from it, and StoreSettings writes it back. RemoveMessage is the
 * exception: it deletes a single card from the panel instead of rebuilding. The title counts the
 * panel's controls rather than the dictionary, so it must be set after the panel changes. Closing
 * by the user only hides the form, so the messages stay in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace selvoTra.OnCall.Client
{
    public partial class MessageForm : Form
    {

        /// <summary>
        /// Messages by their ID; Add throws if the same ID is added twice.
        /// </summary>
        private Dictionary<Guid, MessageItemData> _messages { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public MessageForm()
        {
            // The dictionary must exist before LoadSettings, which adds the saved messages to it.
            _messages = new Dictionary<Guid, MessageItemData>();
            // InitializeComponent creates MessagesPanel, which LoadSettings, ShowMessages and
            // SetFormTitle all use.
            InitializeComponent();
            LoadSettings();
            SetFormTitle();
        }


        /// <summary>
        /// Adds a message and shows the form (if it is not visible)
        /// </summary>
        /// <param name="message">Message to add</param>
        public void AddMessage(MessageItemData message)
        {
            _messages.Add(message.ID, message);
            // The message is persisted before the panel is rebuilt.
            StoreSettings();
            // Rebuilds every card so the new message lands in its sorted position and is not
            // simply appended.
            ShowMessages();
            SetFormTitle();
            Show();
            Activate();
            Focus();
        }


        /// <summary>
        /// Removes a message from the visible list and the local storage
        /// </summary>
        /// <param name="item">Message Control</param>
        public void RemoveMessage(MessageItemControl item)
        {
            _messages.Remove(item.MessageData.ID);
            StoreSettings();
            MessagesPanel.Controls.Remove(item);
            SetFormTitle();
            // When the last card is gone the form hides; that visibility change stores the
            // settings again.
            if (MessagesPanel.Controls.Count == 0)
            {
                Hide();
            }
        }


        /// <summary>
        /// Save settings when visibility is changed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Saves size, position and messages every time the form is shown or hidden, including
            // by Hide in RemoveMessage and OnFormClosing.
            StoreSettings();
            base.OnVisibleChanged(e);
        }


        /// <summary>
        /// Override event to catch closing -> Hide form
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into a hide; other close reasons
            // let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }


        /// <summary>
        /// Sets the form title to reflect the current message count
        /// </summary>
        protected void SetFormTitle()
        {
            var counter = string.Empty;
            // Example: three cards give the title "OnCall - 3 Nachrichten".
            switch (MessagesPanel.Controls.Count)
            {
                case 0:
                    counter = "Keine Nachrichten";
                    break;
                case 1:
                    counter = "1 Nachricht";
                    break;
                default:
                    counter = $"{MessagesPanel.Controls.Count} Nachrichten";
                    break;
            }
            Text = $"OnCall - {counter}";
        }


        /// <summary>
        /// Loads the form settings
        /// </summary>
        protected void LoadSettings()
        {
            var savedSettings = Properties.Settings.Default.MessageFormSettings;
            if (!string.IsNullOrEmpty(savedSettings))
            {
                // Restores the saved size and location first, then checks them against the current
                // screen layout.
                var settings = JsonConvert.DeserializeObject<MessageFormSettingsData>(savedSettings);
                this.Size = settings.FormSize;
                this.Location = settings.Location;
                long totalScreenHeight = 0;
                long totalScreenWidth = 0;
                // Finds the furthest right and furthest bottom edge over all screens, so a window
                // placed on a secondary monitor is still accepted.
                foreach (var screen in Screen.AllScreens)
                {
                    if (screen.Bounds.X + screen.Bounds.Width > totalScreenWidth)
                    {
                        totalScreenWidth = screen.Bounds.X + screen.Bounds.Width;
                    }
                    if (screen.Bounds.Y + screen.Bounds.Height > totalScreenHeight)
                    {
                        totalScreenHeight = screen.Bounds.Y + screen.Bounds.Height;
                    }
                }
                // Example: two 1920-pixel screens side by side give a limit of 3840; a 400-pixel
                // window at Left 3700 ends at 4100, so it is moved to 1920 - 400 - 40 = 1480 on
                // the primary screen.
                if (Left + Width > totalScreenWidth)
                {
                    Left = Screen.PrimaryScreen.Bounds.Width - Width - 40;
                }
                if (Top + Height > totalScreenHeight)
                {
                    Top = 40;
                }

                // A saved state may contain no message list; only the size and position are
                // restored then.
                if (settings.Messages != null)
                {
                    foreach (var messageData in settings.Messages)
                    {
                        _messages.Add(messageData.ID, messageData);
                    }
                }
                // Builds the cards here; SetFormTitle in the constructor runs afterwards and
                // counts them.
                ShowMessages();
            }
        }
        protected void StoreSettings()
        {
            // Captures the whole current state; each call overwrites the previous JSON string
            // entirely.
            var settings = new MessageFormSettingsData()
            {
                FormSize = this.Size,
                Location = this.Location,
                Messages = _messages.Values.ToList()
            };
            var json = JsonConvert.SerializeObject(settings);
            Properties.Settings.Default.MessageFormSettings = json;
            // Save writes the settings to disk, so each call costs a file write.
            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Resizes the message items
        /// </summary>
        protected void ResizeMessageItems()
        {
            // Every panel control is cast to MessageItemControl, which holds because ShowMessages
            // only adds those.
            foreach (MessageItemControl item in MessagesPanel.Controls)
            {
                // Uses the same width as ShowMessages, 7 pixels narrower than the panel's client
                // area.
                item.Width = MessagesPanel.ClientSize.Width - 7;
            }
        }


        /// <summary>
        /// Re-Creates the messages
        /// </summary>
        protected void ShowMessages()
        {
            // Suspending layout avoids a reflow for each removed and added card.
            MessagesPanel.SuspendLayout();
            // The old items are disposed, so their window handles go with them.
            foreach (Control item in MessagesPanel.Controls.Cast<Control>().ToList())
                item.Dispose();
            // Ensures the collection is empty before the new cards are added.
            MessagesPanel.Controls.Clear();
            var messagesControls = new List<MessageItemControl>();
            // Warnings come first, newest first; the other messages follow below, also newest
            // first.
            foreach (var entry in _messages.Where(m => m.Value.MessageType == FormMessageTypes.WARNING).OrderByDescending(e => e.Value.TimeStamp))
            {
                var item = new MessageItemControl(entry.Value)
                {
                    Width = MessagesPanel.ClientSize.Width - 7
                };
                messagesControls.Add(item);
            }
            foreach (var entry in _messages.Where(m => m.Value.MessageType != FormMessageTypes.WARNING).OrderByDescending(e => e.Value.TimeStamp))
            {
                var item = new MessageItemControl(entry.Value)
                {
                    Width = MessagesPanel.ClientSize.Width - 7
                };
                messagesControls.Add(item);
            }
            // Adding all cards in one range keeps this to a single layout pass when layout
            // resumes.
            MessagesPanel.Controls.AddRange(messagesControls.ToArray());
            MessagesPanel.ResumeLayout();
        }

        /// <summary>
        /// Event handler for client size changed -> Resize messages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MessagesPanel_ClientSizeChanged(object sender, EventArgs e)
        {
            // With AutoScroll the client width also changes when the vertical scrollbar appears or
            // disappears, so the cards are fitted then as well.
            ResizeMessageItems();
        }
    }
}
