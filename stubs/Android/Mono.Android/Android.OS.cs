// Stands in for Mono.Android's Android.OS types: the main Looper and Handler, Build, Bundle, SystemClock and IBinder.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    /// <summary>
    /// The main looper is one host thread with a queue of messages, each run in order when due.
    /// The thread carries a SynchronizationContext, so an await started on it continues on it.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private static readonly Lazy<Looper> Main = new Lazy<Looper>(() => new Looper("main"));
        private readonly object _gate = new object();
        private readonly List<(long Due, long Seq, Action Action)> _queue = new List<(long, long, Action)>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private readonly Thread _thread;
        private long _seq;
        private int _generation;
        private long _lastActivity;
        private int _pendingOperations;
        private bool _busy;

        private Looper(string name)
        {
            SynchronizationContext = new LooperSynchronizationContext(this, 0);
            _thread = new Thread(Loop) { Name = name, IsBackground = true };
            _thread.Start();
        }

        public static Looper MainLooper => Main.Value;

        internal SynchronizationContext SynchronizationContext { get; private set; }

        internal bool IsCurrentThread => Thread.CurrentThread == _thread;

        /// <summary>Runs after the queue has no due message, as Android's idle handlers do.</summary>
        internal event Action Idle;

        /// <summary>An exception escaping a message; Android would end the app.</summary>
        internal event Action<Exception> UnhandledException;

        /// <summary>Async void methods started on this thread and not yet finished.</summary>
        internal int PendingOperations => Volatile.Read(ref _pendingOperations);

        internal TimeSpan SinceLastActivity => TimeSpan.FromMilliseconds(_clock.ElapsedMilliseconds - Interlocked.Read(ref _lastActivity));

        /// <summary>True while a message runs or one is due now.</summary>
        internal bool HasWork
        {
            get
            {
                lock (_gate)
                {
                    return _busy || _queue.Exists(m => m.Due <= _clock.ElapsedMilliseconds);
                }
            }
        }

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (_gate)
            {
                _queue.Add((_clock.ElapsedMilliseconds + Math.Max(0, delayMillis), _seq++, action));
                Touch();
                Monitor.PulseAll(_gate);
            }
        }

        /// <summary>Runs the action on this thread and waits for it; its exception is thrown to the caller.</summary>
        internal void Send(Action action)
        {
            if (IsCurrentThread)
            {
                action();
                return;
            }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        internal void OperationStarted()
        {
            Interlocked.Increment(ref _pendingOperations);
            Touch();
        }

        internal void OperationCompleted()
        {
            Interlocked.Decrement(ref _pendingOperations);
            Touch();
        }

        /// <summary>
        /// The app's process ends: what its async methods still post to their SynchronizationContext
        /// is dropped and they no longer count as pending, so a next app started on this thread runs
        /// alone, as in a new process. (Messages posted to the looper itself, such as the animation
        /// ticks of Forms, which keeps one ticker for all apps, still run.)
        /// </summary>
        internal void EndProcess()
        {
            lock (_gate)
            {
                _generation++;
                SynchronizationContext = new LooperSynchronizationContext(this, _generation);
                Interlocked.Exchange(ref _pendingOperations, 0);
            }
        }

        private void Touch()
        {
            Interlocked.Exchange(ref _lastActivity, _clock.ElapsedMilliseconds);
        }

        private void Loop()
        {
            // After the due messages are done the idle handlers run once, before the thread waits.
            bool idlePending = false;
            while (true)
            {
                SynchronizationContext.SetSynchronizationContext(SynchronizationContext);
                Action next;
                bool idle = false;
                lock (_gate)
                {
                    _busy = false;
                    var now = _clock.ElapsedMilliseconds;
                    int index = -1;
                    for (int i = 0; i < _queue.Count; i++)
                    {
                        if (_queue[i].Due <= now && (index < 0 || _queue[i].Due < _queue[index].Due || (_queue[i].Due == _queue[index].Due && _queue[i].Seq < _queue[index].Seq)))
                        {
                            index = i;
                        }
                    }
                    if (index >= 0)
                    {
                        next = _queue[index].Action;
                        _queue.RemoveAt(index);
                    }
                    else if (idlePending)
                    {
                        next = Idle;
                        idle = true;
                    }
                    else
                    {
                        long wait = long.MaxValue;
                        foreach (var m in _queue)
                        {
                            wait = Math.Min(wait, m.Due - now);
                        }
                        Monitor.Wait(_gate, wait == long.MaxValue ? Timeout.Infinite : (int)Math.Max(1, wait));
                        continue;
                    }
                    _busy = true;
                    Touch();
                }
                Run(next);
                idlePending = !idle;
            }
        }

        private void Run(Action action)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception ex)
            {
                var handler = UnhandledException;
                if (handler == null)
                {
                    Console.Error.WriteLine("Unhandled exception on the main thread: " + ex);
                }
                else
                {
                    handler(ex);
                }
            }
            finally
            {
                Touch();
            }
        }

        /// <summary>The context of one process; once it has ended, what is posted to it is dropped.</summary>
        private sealed class LooperSynchronizationContext : SynchronizationContext
        {
            private readonly Looper _looper;
            private readonly int _generation;

            public LooperSynchronizationContext(Looper looper, int generation)
            {
                _looper = looper;
                _generation = generation;
            }

            private bool Alive => Volatile.Read(ref _looper._generation) == _generation;

            public override void Post(SendOrPostCallback d, object state)
            {
                if (Alive)
                {
                    _looper.Post(() => d(state));
                }
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _looper.Send(() => d(state));
            }

            public override void OperationStarted()
            {
                if (Alive)
                {
                    _looper.OperationStarted();
                }
            }

            public override void OperationCompleted()
            {
                if (Alive)
                {
                    _looper.OperationCompleted();
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }

    public class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper;
        }

        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        N = 24,
        O = 26,
        Q = 29,
        Tiramisu = 33
    }

    /// <summary>The device's make and Android version.</summary>
    public static class Build
    {
        public static string Brand { get; } = "Zebra";

        public static string Model { get; } = "TC21";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; } = BuildVersionCodes.Tiramisu;
        }
    }

    /// <summary>A typed map of values, as intents carry them.</summary>
    public sealed class Bundle : Java.Lang.Object, IParcelable
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void PutString(string key, string value) => _values[key] = value;

        public void PutInt(string key, int value) => _values[key] = value;

        public void PutBundle(string key, Bundle value) => _values[key] = value;

        public void PutStringArray(string key, string[] value) => _values[key] = value;

        public void PutParcelableArray(string key, IParcelable[] value) => _values[key] = value;

        public string GetString(string key) => _values.TryGetValue(key, out var v) ? v as string : null;

        public int GetInt(string key) => _values.TryGetValue(key, out var v) && v is int i ? i : 0;

        public Bundle GetBundle(string key) => _values.TryGetValue(key, out var v) ? v as Bundle : null;

        public IParcelable[] GetParcelableArray(string key) => _values.TryGetValue(key, out var v) ? v as IParcelable[] : null;
    }

    public interface IParcelable
    {
    }

    public static class SystemClock
    {
        private static readonly Stopwatch Uptime = Stopwatch.StartNew();

        public static long ElapsedRealtime() => Uptime.ElapsedMilliseconds;

        public static void Sleep(long ms) => Thread.Sleep(TimeSpan.FromMilliseconds(ms));
    }

    public interface IBinder
    {
    }

    /// <summary>The token of a window that views are attached to.</summary>
    internal sealed class WindowToken : Java.Lang.Object, IBinder
    {
    }
}
