/*
 * Sets up a Google Analytics tracker and sends screen-view hits under a given screen name.
 */
using Android.Content;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using System;

namespace MasterMindCrazy
{
    public class GAService
    {
        /// <summary>
        /// These are static, so every GAService shares one tracker and each new instance replaces
        /// it. TrackAppPage throws until a constructor has run.
        /// </summary>
        private static GoogleAnalytics GAInstance;
        private static Tracker GATracker;
        public string TrackingId = "YOUR_GA_TRACKING_ID";

        public GAService(Context AppContext)
        {
            GAInstance = GoogleAnalytics.GetInstance(AppContext.ApplicationContext);
            // Queued hits are dispatched every 10 seconds.
            GAInstance.SetLocalDispatchPeriod(10);
            GATracker = GAInstance.NewTracker(TrackingId);
            GATracker.EnableExceptionReporting(true);
            GATracker.EnableAdvertisingIdCollection(true);
        }

        public void TrackAppPage(string PageNameToTrack)
        {
            GATracker.SetScreenName(PageNameToTrack);
            GATracker.Send(new ScreenViewBuilder().Build());
        }

    }
}
