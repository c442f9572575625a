/*
 * Receives uncaught exceptions from the Java threads it is registered on, prints the stack trace
 * and writes the exception text to the Android error log under a fixed tag.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Java.Lang;
using System;

namespace MasterMindCrazy
{
    public class DefaultExceptionHandler : Java.Lang.Object, Java.Lang.Thread.IUncaughtExceptionHandler
    {
        private Context _ctx;

        public DefaultExceptionHandler(Context ctx)
        {
            _ctx = ctx;
        }

        public void UncaughtException(Java.Lang.Thread thread, Throwable ex)
        {
            ex.PrintStackTrace();
            Android.Util.Log.Error("SpeedyMastermind", ex.ToString());
        }
    }
}
