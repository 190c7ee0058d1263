/*
 * Event payload for a new message. The parameterless constructor leaves NewMessage null, and the
 * other one stores the given message.
 */
using System;
using selvoTra.Shared.TransferObjects;

namespace selvoTra.Shared.EventArgs
{
    public class NewMessageEventArgs
    {
        public MessageObject NewMessage { get; set; }

        public NewMessageEventArgs()
        {
        }
 
        public NewMessageEventArgs(MessageObject message)
        {
            NewMessage = message;
        }
    }
}
