using Newtonsoft.Json;
using selvoTra.Shared.TransferObjects;
using System;
using System.Net.Sockets;
using System.Text;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// Sends one message to the local OnCall server and hands its answer to ResponseReceived.
    /// Messages are framed by "&lt;EOF&gt;" in ISO-8859-1, as the ClientSocketListener frames them.
    /// </summary>
    public class SocketClient
    {
        /// <summary>
        /// ISO-8859-1 uses exactly one byte per character, so a 1024-byte chunk never splits a
        /// character. Characters outside this set do not arrive unchanged.
        /// </summary>
        private const string EOF = "<EOF>";
        private static readonly Encoding _encoding = Encoding.GetEncoding("ISO-8859-1");

        public string RemoteIP { get; set; }
        public int RemotePort { get; set; }

        public event Action<MessageObject> ResponseReceived;

        public void SendMessage(string message)
        {
            // Each message uses its own connection, which is closed afterwards. Connection errors
            // reach the caller.
            using (var client = new TcpClient(RemoteIP, RemotePort))
            using (var stream = client.GetStream())
            {
                byte[] data = _encoding.GetBytes(message + EOF);
                stream.Write(data, 0, data.Length);

                var answer = new StringBuilder();
                var buffer = new byte[1024];
                int read;
                // Reading stops at the first end marker or when the server closes the connection.
                while (answer.ToString().IndexOf(EOF) < 0 && (read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    answer.Append(_encoding.GetString(buffer, 0, read));
                }
                string content = answer.ToString();
                int end = content.IndexOf(EOF);
                // Text after the marker is ignored. Without a marker, ResponseReceived is never
                // raised.
                if (end >= 0)
                {
                    ResponseReceived?.Invoke(JsonConvert.DeserializeObject<MessageObject>(content.Substring(0, end)));
                }
            }
        }
    }
}
