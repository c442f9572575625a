// Stand-in for Google Analytics: trackers log each hit they send instead of sending it.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics : Java.Lang.Object
    {
        static readonly GoogleAnalytics Instance = new GoogleAnalytics();

        GoogleAnalytics() { }

        public static GoogleAnalytics GetInstance(Context context) => Instance;

        /// <summary>
        /// Ignored here: no hit is queued, since Send logs each one at once.
        /// </summary>
        public void SetLocalDispatchPeriod(int seconds) { }

        public Tracker NewTracker(string trackingId) => new Tracker(trackingId);
    }

    public class Tracker : Java.Lang.Object
    {
        readonly string _trackingId;
        string _screenName;

        internal Tracker(string trackingId) { _trackingId = trackingId; }

        public void EnableExceptionReporting(bool enable) { }

        public void EnableAdvertisingIdCollection(bool enable) { }

        public void SetScreenName(string screenName) { _screenName = screenName; }

        public void Send(IDictionary<string, string> hit)
        {
            var fields = new Dictionary<string, string>(hit) { ["&cd"] = _screenName };
            Log.Info("Analytics", _trackingId + " hit: " + string.Join(" ", fields.Select(f => f.Key + "=" + f.Value)));
        }
    }
}

namespace Android.Gms.Analytics.HitBuilders
{
    public class ScreenViewBuilder : Java.Lang.Object
    {
        public IDictionary<string, string> Build() => new Dictionary<string, string> { ["&t"] = "screenview" };
    }
}
