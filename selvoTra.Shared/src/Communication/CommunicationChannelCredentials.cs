/*
 * Domain, auth ID and secret for a channel. ConfigurationHelper stores them as encrypted JSON for
 * every channel type except TAPI, which stores none.
 */
using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class CommunicationChannelCredentials : ICommunicationChannelCredentials
    {
        public string Domain
        {
            get; set;
        }

        public string AuthID
        {
            get; set;
        }

        public string AuthSecret
        {
            get; set;
        }


    }
}
