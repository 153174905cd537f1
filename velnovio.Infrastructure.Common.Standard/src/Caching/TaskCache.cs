/*
 * Caches tasks so callers with the same key share one pending operation, replacing an entry once
 * it has been canceled or faulted.
 */
using System;
using System.Threading.Tasks;

namespace velnovio.Infrastructure.Common.Standard.Caching
{
	public class TaskCache<TValue> : ObjectCache<Task<TValue>>
	{
		public virtual Task<TValue> GetOrSetAsync(string key, Func<Task<TValue>> taskFactory)
		{
			key = DecorateKey(key);

			var task = Cache.GetOrAdd(key, k => taskFactory());
			// A faulted entry is replaced on the next call, not at the moment it fails.
			if (task.IsCanceled || task.IsFaulted)
			{
				task = Cache.AddOrUpdate(key, k => taskFactory(), (k, oldValue) => oldValue.IsCanceled || oldValue.IsFaulted ? taskFactory() : oldValue);
			}

			return task;
		}

		public Task<TValue> TryGetTask(string key)
		{
			key = DecorateKey(key);

			if (Cache.TryGetValue(key, out var task))
			{
				return task;
			}

			return null;
		}
	}
}
