// Stand-in for Android.Runtime: the JNI glue the code names (no JNI here; objects are plain .NET objects).
using System;

namespace Android.Runtime
{
    public interface IJavaObject { }

    public enum JniHandleOwnership { DoNotTransfer }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; }
    }

    public static class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Reports an exception thrown by UI-thread work: stderr, then the subscribers.</summary>
        internal static void Raise(Exception e)
        {
            Console.Error.WriteLine("Unhandled exception on " + System.Threading.Thread.CurrentThread.Name + ": " + e);
            try { UnhandledExceptionRaiser?.Invoke(null, new RaiseThrowableEventArgs(e)); }
            catch (Exception e2) { Console.Error.WriteLine(e2); }
        }

        internal static void Reset() { UnhandledExceptionRaiser = null; }
    }

    public static class Extensions
    {
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject => (TResult)instance;
    }
}
