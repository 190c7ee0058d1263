using System;
using System.Collections.Generic;

namespace selvoTra.Data.Shared
{
    /// <summary>
    /// An error report of a client; CUH is the checksum of the user's name.
    /// </summary>
    public class ClientErrorRequest
    {
        public string ID { get; set; }
        public string CID { get; set; }
        public string CUH { get; set; }
        public List<int> ErrorCodes { get; set; }
        public DateTime TimeStamp { get; set; }
        public string SupportResponseMail { get; set; }
        public Dictionary<string, string> Versions { get; set; }
        /// <summary>
        /// 1 = sent on the user's word, 2 = sent silently.
        /// </summary>
        public int ActionType { get; set; } = 1;
    }

    public class ClientErrorResponse
    {
        public RequestResultStatus Status { get; set; }
    }

    public class ClientTrackingRequest
    {
        public string CID { get; set; }
        public string Data { get; set; }
        public DateTime TimeStamp { get; set; }
    }

    public class CheckupTestRequest
    {
        public DateTime TimeStamp { get; set; } = DateTime.UtcNow;
    }
}
