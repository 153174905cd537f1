/*
 * Thread-safe string-keyed store of reference-type values over a ConcurrentDictionary; every
 * public method passes its key through DecorateKey first, so a subclass that overrides it changes
 * all lookups consistently.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace velnovio.Infrastructure.Common.Standard.Caching
{
	public class ObjectCache<TValue> where TValue : class
	{
		protected readonly ConcurrentDictionary<string, TValue> Cache = new ConcurrentDictionary<string, TValue>();

		protected virtual string DecorateKey(string s)
		{
			return s;
		}

		protected virtual object ParseKey(string s)
		{
			return s;
		}

		public virtual TValue Expire(string key)
		{
			TValue result;
			Cache.TryRemove(DecorateKey(key), out result);
			return result;
		}

		public virtual void ExpireAll()
		{
			Cache.Clear();
		}

		public bool TryGet(string key, out TValue item)
		{
			return Cache.TryGetValue(DecorateKey(key), out item);
		}

		/// <summary>
		///     TryGet with a few retries before failing
		/// </summary>
		public bool RetryGet(string key, out TValue item, int sleepDurationMs)
		{
			// Tries twice at most: one read, a single sleep of sleepDurationMs that blocks the
			// calling thread, then one more read.
			var result = TryGet(key, out item);

			if (!result)
			{
				Thread.Sleep(sleepDurationMs);
				result = TryGet(key, out item);
			}

			return result;
		}

		public virtual TValue AddOrUpdate(string key, TValue value)
		{
			return Cache.AddOrUpdate(DecorateKey(key), value, (k, oldValue) => value);
		}

		public TValue GetOrAdd(string key, Func<string, TValue> func)
		{
			// Under contention func can run more than once, though only one result is stored; it
			// receives the decorated key.
			return Cache.GetOrAdd(DecorateKey(key), func);
		}
	}
}
