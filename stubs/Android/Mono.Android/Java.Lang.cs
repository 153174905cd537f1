// Stands in for Mono.Android's Java.Lang types: the base object, Runnable, StringBuilder and the exceptions.
namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    public interface IRunnable
    {
        void Run();
    }

    public sealed class Runnable : Object, IRunnable
    {
        private readonly System.Action _handler;

        public Runnable(System.Action handler)
        {
            _handler = handler;
        }

        public void Run()
        {
            _handler();
        }
    }

    public sealed class StringBuilder : Object
    {
        private readonly System.Text.StringBuilder _builder;

        public StringBuilder(string str)
        {
            _builder = new System.Text.StringBuilder(str);
        }

        public StringBuilder Append(string str)
        {
            _builder.Append(str);
            return this;
        }

        public override string ToString()
        {
            return _builder.ToString();
        }
    }

    public class Throwable : System.Exception
    {
        public Throwable(string message) : base(message)
        {
        }
    }

    public class Exception : Throwable
    {
        public Exception(string message) : base(message)
        {
        }
    }

    public class IllegalArgumentException : Exception
    {
        public IllegalArgumentException(string message) : base(message)
        {
        }
    }
}

namespace Java.Net
{
    // DataWedgeService imports the namespace only.
    internal static class NamespaceHolder
    {
    }
}

namespace Java.Interop
{
    using System;

    public static class TypeManager
    {
        /// <summary>There is no Java side here to look Java types up, so the lookups are not kept.</summary>
        public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups)
        {
        }

        /// <summary>Mappings are "java/Name:Managed.Type" pairs; returns the managed name for the Java name.</summary>
        public static string LookupTypeMapping(string[] mappings, string javaType)
        {
            foreach (var mapping in mappings)
            {
                var split = mapping.IndexOf(':');
                if (split > 0 && mapping.Substring(0, split) == javaType)
                {
                    return mapping.Substring(split + 1);
                }
            }
            return null;
        }
    }
}
