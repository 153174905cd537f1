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
                // After Shutdown, BlockingCollection.Add throws InvalidOperationException, where a
                // Java executor would throw RejectedExecutionException.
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

    /// <summary>A future the stand-in completes at once: a listener runs on its executor straight away.</summary>
    internal sealed class CompletedFuture : Java.Lang.Object, IListenableFuture
    {
        private readonly Java.Lang.Object _value;

        public CompletedFuture(Java.Lang.Object value)
        {
            _value = value;
        }

        public Java.Lang.Object Get() => _value;

        public void AddListener(Java.Lang.IRunnable listener, IExecutor executor) => executor.Execute(listener);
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
            // Reading past the end makes Array.Copy throw ArgumentException here, where Java
            // throws BufferUnderflowException; the limit is always the array length.
            Array.Copy(_array, _position, dst, offset, length);
            _position += length;
            return this;
        }
    }
}
