/*
 * Login data for a channel.
 */
using System;

namespace selvoTra.Shared.Communication.Interfaces
{
    public interface ICommunicationChannelCredentials
    {
        /// <summary>
        /// Obsolete without the error flag, so existing uses still compile, with a warning.
        /// </summary>
        [Obsolete("Auf CommunicationChannel.Network.Domain umstellen")]
        string Domain { get; set; }
        string AuthID { get; set; }
        string AuthSecret { get; set; }
    }
}
