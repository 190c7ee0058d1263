/*
 * Event payload that wraps a ClientData; the parameterless constructor leaves Data null.
 */
using selvoTra.Shared.TransferObjects;

namespace selvoTra.Shared.EventArgs
{
    public class ClientEventArgs
    {
        public ClientData Data { get; set; }

        public ClientEventArgs() : this(null) { }

        public ClientEventArgs(ClientData client)
        {
            Data = client;
        } 
    }
}
