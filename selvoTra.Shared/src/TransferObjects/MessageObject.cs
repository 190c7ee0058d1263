using System;

namespace selvoTra.Shared.TransferObjects
{
    /// <summary>
    /// One message between the OnCall server and a client; Data holds the JSON of the payload.
    /// </summary>
    public class MessageObject
    {
        public Guid ID { get; set; }
        public MessageTypes MessageType { get; set; }
        public string Data { get; set; }
    }
}
