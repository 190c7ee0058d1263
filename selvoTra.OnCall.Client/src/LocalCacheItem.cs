/*
 * Wraps a value with a new Guid and a creation time taken from DateTime.Now. LocalCacheManager
 * sorts items on that time to evict the oldest first.
 */
using selvoTra.Shared.TransferObjects;
using System;

namespace selvoTra.OnCall.Client
{
    public class LocalCacheItem<T>
    {
        public LocalCacheItem()
        {
            ID = Guid.NewGuid();
            Timestamp = DateTime.Now;
        }

        public LocalCacheItem(T data)
        {
            ID = Guid.NewGuid();
            Timestamp = DateTime.Now;
            Data = data;
        }

        public Guid ID { get; set; }
        public DateTime Timestamp { get; set; }
        public T Data { get; set; }        
    }

}
