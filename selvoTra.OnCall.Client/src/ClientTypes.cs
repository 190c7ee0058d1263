namespace selvoTra.OnCall.Client
{
    public enum CacheReturnStateEnum
    {
        ADDED,
        EXISTING,
        REMOVED,
        NOTFOUND
    }

    public enum LogLevels
    {
        ALL,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL
    }

    /// <summary>
    /// Server events the listener can be told to ignore.
    /// </summary>
    public enum ListenerEventEnums
    {
        SERVER_INCOMINGCALL,
        SERVER_CALLUPDATED,
        SERVER_MESSAGEINFO,
        SERVER_MESSAGEWARNING,
        SERVER_MESSAGEQUESTION
    }

    public enum FormMessageTypes
    {
        INFORMATION,
        WARNING,
        QUESTION
    }

    /// <summary>
    /// A call the client follows.
    /// </summary>
    public class CallData : Shared.TransferObjects.CallDataBase
    {
    }

    /// <summary>
    /// Receive state of one connection of the ClientSocketListener.
    /// </summary>
    public class StateObject
    {
        public System.Net.Sockets.Socket workSocket;
        public byte[] buffer = new byte[1024];
        public System.Text.StringBuilder sb = new System.Text.StringBuilder();
    }
}
