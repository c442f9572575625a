/*
 * Writes an exception to the Android error log as its message, a newline and its stack trace. A
 * shared instance is exposed through Singleton.
 */
using System;
using System.Diagnostics;

namespace MasterMindCrazy
{
    public class Logger
    {
        public static Logger Singleton => _logger;
        private static Logger _logger = new Logger();

        public Logger()
        {
        }

        public void Error(string tag, Exception ex)
        {
            global::Android.Util.Log.Error(tag, ex.Message + "\n" + ex.StackTrace);
        }
    }
}
