using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Renbevio.Common.Infrastructure;

namespace Renbevio.IOS.Services.CustomCaching
{
    public interface IDataCacheService : ICacheService
    {
    }

    /// <summary>
    /// Keeps data in memory only, each entry until its expiry if it has one.
    /// </summary>
    public class MemoryDataCacheService : IDataCacheService
    {
        readonly ConcurrentDictionary<string, Tuple<object, DateTime>> _entries = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

        public Task<T> Get<T>(string key, T fallback = default(T))
        {
            if (_entries.TryGetValue(key, out var entry) && entry.Item2 > DateTime.Now && entry.Item1 is T value)
            {
                return Task.FromResult(value);
            }
            return Task.FromResult(fallback);
        }

        public Task Set<T>(string key, T obj)
        {
            return Set(key, obj, DateTime.MaxValue);
        }

        public Task Set<T>(string key, T obj, DateTime expiresAt)
        {
            _entries[key] = Tuple.Create((object)obj, expiresAt);
            return Task.CompletedTask;
        }

        public Task Remove(string key)
        {
            _entries.TryRemove(key, out _);
            return Task.CompletedTask;
        }

        public Task ClearAll()
        {
            _entries.Clear();
            return Task.CompletedTask;
        }
    }
}
