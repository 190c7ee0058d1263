/*
 * Storable communication settings: general options and channels in their stored classes, with no
 * cache section.
 */
using System.Collections.Generic;

namespace selvoTra.Shared.Configuration.Interfaces
{
    public interface IStorableCommunicationConfiguration
    {
        StoredCommunicationGeneralConfiguration General { get; set; }
        List<StoredCommunicationChannelConfiguration> Channels { get; set; }
    }
}
