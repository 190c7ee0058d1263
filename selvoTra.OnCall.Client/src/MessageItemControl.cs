/*
 * Shows one message as a coloured block with a header of time and sender, the text, and a close
 * button that asks its MessageForm to remove it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// One message of the message window; its close button removes it through the MessageForm.
    /// </summary>
    public class MessageItemControl : UserControl
    {
        public MessageItemData MessageData { get; }

        public MessageItemControl(MessageItemData messageData)
        {
            MessageData = messageData;
            Height = 70;
            Margin = new Padding(2);
            // Warnings are salmon, questions light blue, anything else beige.
            BackColor = messageData.MessageType == FormMessageTypes.WARNING ? Color.Salmon
                      : messageData.MessageType == FormMessageTypes.QUESTION ? Color.LightSkyBlue
                      : Color.Beige;

            var header = new Label
            {
                Dock = DockStyle.Top,
                Height = 18,
                Font = new Font(Font, FontStyle.Bold),
                Text = $"{messageData.TimeStamp:dd.MM.yyyy HH:mm} {messageData.SenderName}"
            };
            var text = new Label { Dock = DockStyle.Fill, Text = messageData.MessageText };
            var close = new Button { Dock = DockStyle.Right, Width = 24, Text = "X", FlatStyle = FlatStyle.Flat };
            // Outside a MessageForm the button does nothing.
            close.Click += (s, e) => (FindForm() as MessageForm)?.RemoveMessage(this);

            // WinForms docks from the last added control, so the header takes the top, the button
            // the right of the rest, and the text fills what remains.
            Controls.Add(text);
            Controls.Add(close);
            Controls.Add(header);
        }
    }
}
