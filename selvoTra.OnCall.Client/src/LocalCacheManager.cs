/*
 * Keeps two independent in-memory stores. ActiveCalls is a set of caller and callee pairs, and
 * each stored value is 1. CustomerCache maps a caller to IncomingCallData with a timestamp. Keys
 * are lowercased, so lookups ignore letter case. After each new customer entry, the cache is
 * trimmed to MaxItems, oldest first. The parameterless constructor uses a limit of 15.
 */
using selvoTra.Shared.Communication.Interfaces;
using selvoTra.Shared.Configuration;
using selvoTra.Shared.TransferObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace selvoTra.OnCall.Client
{
    public class LocalCacheManager
    {        

        public LocalCacheManager() : this(new LocalCacheConfiguration()
        {
            Enabled = true,
            MaxItems = 15
        })
        {
        }


        public LocalCacheManager(ILocalCacheConfiguration configuration)
        {
            ActiveCalls = new Dictionary<string, int>();
            CustomerCache = new Dictionary<string, LocalCacheItem<IncomingCallData>>();
            Configuration = configuration;
        }

        protected ILocalCacheConfiguration Configuration { get; set; }
        protected Dictionary<string, int> ActiveCalls { get; set; }
        protected Dictionary<string, LocalCacheItem<IncomingCallData>> CustomerCache { get; set; }


        public CacheReturnStateEnum AddItem(string callFrom, string callTo)
        {
            // For example, "A1" and "B2" give the key "a1_b2". A second add with the same pair
            // returns EXISTING and stores nothing.
            string key = $"{callFrom.ToLower()}_{callTo.ToLower()}";

            if (ActiveCalls.ContainsKey(key))
            {
                return CacheReturnStateEnum.EXISTING;
            }
            ActiveCalls.Add(key, 1);

            return CacheReturnStateEnum.ADDED;
        }

        public CacheReturnStateEnum RemoveItem(string callFrom, string callTo)
        {
            string key = $"{callFrom.ToLower()}_{callTo.ToLower()}";

            if (ActiveCalls.ContainsKey(key))
            {
                ActiveCalls.Remove(key);
                return CacheReturnStateEnum.REMOVED;
            }

            return CacheReturnStateEnum.NOTFOUND;
        }

        /// <summary>
        /// An existing caller is not overwritten. The earlier data and timestamp stay, so a repeat
        /// add does not change its eviction order.
        /// </summary>
        public CacheReturnStateEnum AddItem(string callFrom, IncomingCallData data)
        {
            string key = $"{callFrom.ToLower()}";

            if (CustomerCache.ContainsKey(key))
            {
                return CacheReturnStateEnum.EXISTING;
            }
            CustomerCache.Add(key, new LocalCacheItem<IncomingCallData>(data));

            CleanUpCustomerCache();

            return CacheReturnStateEnum.ADDED;
        }


        public CacheReturnStateEnum RemoveItem(string callFrom)
        {
            string key = $"{callFrom.ToLower()}";

            if (CustomerCache.ContainsKey(key))
            {
                CustomerCache.Remove(key);
                return CacheReturnStateEnum.REMOVED;
            }
            return CacheReturnStateEnum.NOTFOUND;
        }

        /// <summary>
        /// Returns null when the caller is unknown, so callers must check the result.
        /// </summary>
        public IncomingCallData GetCallData(string callFrom)
        {
            string key = $"{callFrom.ToLower()}";

            if (CustomerCache.ContainsKey(key))
            {
                return CustomerCache[key].Data;
            }
            return null;
        }

        public void CleanUpCustomerCache()
        {
            // For example, with 17 entries and MaxItems 15, diff is 2 and the two oldest entries
            // are removed. A diff of 0 passes this check but removes nothing.
            int diff = CustomerCache.Count() - Configuration.MaxItems;
            if (diff < 0) return;

            // The sorted copy is taken before removal, so removing keys from the dictionary does
            // not disturb the loop.
            var sortedcache = CustomerCache.OrderBy(o => o.Value.Timestamp).ToList();
            for (int i = 0; i < diff; i++)
            {
                CustomerCache.Remove(sortedcache[i].Key);
            }
        }
        
    }
}
