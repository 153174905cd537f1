// Stands in for Mono.Android's Java.Util, Java.Util.Concurrent, Java.IO and Java.Nio types the code calls.
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Threading;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        private readonly string _name;

        private Locale(string name)
        {
            _name = name;
        }

        /// <summary>The device language in Java form (es_MX), from the host's current culture.</summary>
        public static Locale Default => new Locale(CultureInfo.CurrentCulture.Name.Replace("-", "_"));

        public override string ToString() => _name;
    }

    public sealed class UUID : Java.Lang.Object
    {
        private readonly Guid _value;

        private UUID(Guid value)
        {
            _value = value;
        }

        public static UUID RandomUUID() => new UUID(Guid.NewGuid());

        public override string ToString() => _value.ToString("D");
    }
}

namespace Java.Util.Concurrent
{
    public interface IExecutor : IDisposable
    {
        void Execute(Java.Lang.IRunnable command);
    }

    public interface IExecutorService : IExecutor
    {
        void Shutdown();
    }

    public interface IFuture : IDisposable
    {
        Java.Lang.Object Get();
    }

    public static class Executors
    {
        public static IExecutorService NewSingleThreadExecutor() => new SingleThreadExecutor();

        /// <summary>One worker thread running the commands in order until shut down.</summary>
        private sealed class SingleThreadExecutor : Java.Lang.Object, IExecutorService
        {
            private readonly BlockingCollection<Java.Lang.IRunnable> _queue = new BlockingCollection<Java.Lang.IRunnable>();

            public SingleThreadExecutor()
            {
                new Thread(() =>
                {
                    foreach (var command in _queue.GetConsumingEnumerable())
                    {
                        try
                        {
                            command.Run();
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("Executor task failed: " + ex);
                        }
                    }
                }) { IsBackground = true, Name = "executor" }.Start();
            }

            public void Execute(Java.Lang.IRunnable command)
            {
                _queue.Add(command);
            }

            public void Shutdown()
            {
                _queue.CompleteAdding();
            }
        }
    }
}

namespace Google.Common.Util.Concurrent
{
    using Java.Util.Concurrent;

    public interface IListenableFuture : IFuture
    {
        void AddListener(Java.Lang.IRunnable listener, IExecutor executor);
    }

    /// <summary>A future completed once; listeners run on their executors after it completes.</summary>
    internal sealed class SettableFuture : Java.Lang.Object, IListenableFuture
    {
        private readonly ManualResetEventSlim _done = new ManualResetEventSlim();
        private readonly System.Collections.Generic.List<(Java.Lang.IRunnable, IExecutor)> _listeners = new System.Collections.Generic.List<(Java.Lang.IRunnable, IExecutor)>();
        private Java.Lang.Object _value;

        public void Set(Java.Lang.Object value)
        {
            (Java.Lang.IRunnable, IExecutor)[] listeners;
            lock (_listeners)
            {
                _value = value;
                _done.Set();
                listeners = _listeners.ToArray();
                _listeners.Clear();
            }
            foreach (var (listener, executor) in listeners)
            {
                executor.Execute(listener);
            }
        }

        public Java.Lang.Object Get()
        {
            _done.Wait();
            return _value;
        }

        public void AddListener(Java.Lang.IRunnable listener, IExecutor executor)
        {
            lock (_listeners)
            {
                if (!_done.IsSet)
                {
                    _listeners.Add((listener, executor));
                    return;
                }
            }
            executor.Execute(listener);
        }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        /// <summary>Sets the owner's read permission; false when the file does not exist.</summary>
        public bool SetReadable(bool readable) => SetMode(System.IO.UnixFileMode.UserRead, readable);

        public bool SetExecutable(bool executable) => SetMode(System.IO.UnixFileMode.UserExecute, executable);

        private bool SetMode(System.IO.UnixFileMode bit, bool on)
        {
            if (!System.IO.File.Exists(Path) || OperatingSystem.IsWindows())
            {
                return false;
            }
            var mode = System.IO.File.GetUnixFileMode(Path);
            System.IO.File.SetUnixFileMode(Path, on ? mode | bit : mode & ~bit);
            return true;
        }
    }
}

namespace Java.Nio
{
    /// <summary>A buffer over a byte array, read from its position on.</summary>
    public sealed class ByteBuffer : Java.Lang.Object
    {
        private readonly byte[] _array;
        private int _position;

        private ByteBuffer(byte[] array)
        {
            _array = array;
        }

        internal static ByteBuffer Wrap(byte[] array) => new ByteBuffer(array);

        public int Capacity() => _array.Length;

        public int Limit() => _array.Length;

        public ByteBuffer Clear()
        {
            _position = 0;
            return this;
        }

        public ByteBuffer Get(byte[] dst) => Get(dst, 0, dst.Length);

        public ByteBuffer Get(byte[] dst, int offset, int length)
        {
            Array.Copy(_array, _position, dst, offset, length);
            _position += length;
            return this;
        }
    }
}
