/*
 * Settings data for a message form: the inherited form settings plus a list of messages, each with
 * an ID, timestamp, type, text and sender name.
 */
using System;
using System.Collections.Generic;

namespace selvoTra.OnCall.Client
{
    public class MessageFormSettingsData : FormSettingsData
    {
        public List<MessageItemData> Messages
        {
            get; set;
        }
    }

    public class MessageItemData
    {
        public Guid ID
        {
            get; set;
        }
        public DateTime TimeStamp
        {
            get; set;
        }
        public FormMessageTypes MessageType
        {
            get; set;
        }
        public string MessageText
        {
            get; set;
        }
        public string SenderName
        {
            get; set;
        }
    }
}
