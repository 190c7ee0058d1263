/*
 * Switch and size limit for the local cache.
 */
namespace selvoTra.Shared.Communication.Interfaces
{
    public interface ILocalCacheConfiguration
    {
        bool Enabled { get; set; }
        int MaxItems { get; set; }
    }
}
