// Stand-in for the Java.Lang / Java.Util bindings: plain .NET objects with a handle table, threads and UUIDs.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    public class Object : IDisposable, Android.Runtime.IJavaObject
    {
        static readonly Dictionary<IntPtr, WeakReference<Object>> handles = new Dictionary<IntPtr, WeakReference<Object>>();
        static long lastHandle;
        IntPtr handle;

        public Object() { }

        public IntPtr Handle
        {
            get
            {
                lock (handles)
                {
                    if (handle == IntPtr.Zero)
                    {
                        handle = new IntPtr(++lastHandle);
                        handles[handle] = new WeakReference<Object>(this);
                    }
                    return handle;
                }
            }
        }

        /// <summary>
        /// The transfer argument is ignored. Only handles handed out earlier by Handle map back to
        /// their object, and any other handle gives null. In Xamarin.Android, by contrast, a
        /// managed wrapper is made for the Java object.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class
        {
            lock (handles)
                return handles.TryGetValue(handle, out var w) && w.TryGetTarget(out var o) ? o as T : null;
        }

        /// <summary>
        /// Dispose does nothing in this stub, whereas in Xamarin.Android it releases the object's
        /// JNI reference.
        /// </summary>
        public void Dispose() { }

        public static implicit operator Object(string s) => s == null ? null : new StringObject(s);
    }

    /// <summary>A string boxed as a Java object (tags); equal by value.</summary>
    internal sealed class StringObject : Object
    {
        readonly string _s;
        public StringObject(string s) { _s = s; }
        public override bool Equals(object obj) => obj is StringObject o && o._s == _s;
        public override int GetHashCode() => _s.GetHashCode();
        public override string ToString() => _s;
    }

    public interface IRunnable
    {
        void Run();
    }

    public interface ICharSequence
    {
    }

    public class Throwable : System.Exception
    {
        public Throwable() { }
        public void PrintStackTrace() { Console.Error.WriteLine(ToString()); }
    }

    public class Thread : Object
    {
        public interface IUncaughtExceptionHandler
        {
            void UncaughtException(Thread thread, Throwable ex);
        }

        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid _value;
        UUID(Guid value) { _value = value; }
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public override string ToString() => _value.ToString();
        public override bool Equals(object obj) => obj is UUID u && u._value == _value;
        public override int GetHashCode() => _value.GetHashCode();
    }
}
