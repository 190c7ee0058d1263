/*
 * Root of the communication settings: general options, local cache settings and the list of
 * channels. ConfigurationHelper.ToCommunicationConfiguration builds it from the stored form.
 */
using System.Collections.Generic;

using selvoTra.Shared.Communication.Interfaces;

namespace selvoTra.Shared.Communication
{
    public class CommunicationConfiguration : ICommunicationConfiguration
    {
        public ICommunicationGeneralConfiguration General
        {
            get; set;
        }

        public ILocalCacheConfiguration LocalCache
        {
            get; set;
        }

        public List<ICommunicationChannelConfiguration> Channels
        {
            get; set;
        }

        /// <summary>
        /// Fills all three parts, so none is null on a new instance. LocalCache takes its type from
        /// the Configuration namespace.
        /// </summary>
        public CommunicationConfiguration()
        {
            this.General = new CommunicationGeneralConfiguration();
            this.Channels = new List<ICommunicationChannelConfiguration>();
            this.LocalCache = new selvoTra.Shared.Configuration.LocalCacheConfiguration();
        }
    }
}
