using Newtonsoft.Json;
using selvoTra.Shared;
using System.Collections.Generic;

namespace selvoTra.OnCall.Client
{
    /// <summary>
    /// Ereignisse, die der Client ignorieren kann
    /// </summary>
    public class ListenerEventBlacklist
    {
        /// <summary>
        /// Starts empty, so by default no server event is ignored.
        /// </summary>
        public ListenerEventBlacklist()
        {
            Elements = new List<ListenerEventEnums>();
        }


        public List<ListenerEventEnums> Elements { get; set; }
    }
}
