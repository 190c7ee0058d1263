/*
 * Top-level communication settings: shared general options, local cache settings and one
 * configuration entry per channel.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Communication.Interfaces
{
    public interface ICommunicationConfiguration
    {        
        ICommunicationGeneralConfiguration General { get; set; }
        ILocalCacheConfiguration LocalCache { get; set; }
        List<ICommunicationChannelConfiguration> Channels { get; set; }
    }
}
