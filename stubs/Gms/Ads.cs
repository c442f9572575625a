// Stand-in for Google Mobile Ads: ads load at once and show nothing; an interstitial opens its own activity, which closes straight away.
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Gms.Ads
{
    public abstract class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }

        public virtual void OnAdClosed() { }
    }

    public sealed class AdSize : Java.Lang.Object
    {
        AdSize() { }

        public static AdSize SmartBanner { get; } = new AdSize();
    }

    public sealed class AdRequest : Java.Lang.Object
    {
        AdRequest() { }

        public sealed class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    /// <summary>A banner: a view that takes its place in the layout and shows no ad.</summary>
    public class AdView : View
    {
        public AdView(Context context) : base(context) { }

        public AdSize AdSize { get; set; }

        public string AdUnitId { get; set; }

        public void LoadAd(AdRequest request)
        {
            Log.Info("Ads", "banner " + AdUnitId + " loaded");
        }
    }

    public sealed class InterstitialAd : Java.Lang.Object
    {
        readonly Context _context;

        public InterstitialAd(Context context) { _context = context; }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded { get; private set; }

        /// <summary>The ad is loaded on the UI thread right after the request, then the listener hears of it.</summary>
        public void LoadAd(AdRequest request)
        {
            new Handler(Looper.MainLooper).Post(() =>
            {
                IsLoaded = true;
                AdListener?.OnAdLoaded();
            });
        }

        /// <summary>Opens the ad's full-screen activity over the current one; closing it tells the listener.</summary>
        public void Show()
        {
            if (!IsLoaded) return;
            IsLoaded = false;
            AdActivity.Showing = this;
            _context.StartActivity(new Intent(_context, typeof(AdActivity)));
        }

        internal void Closed()
        {
            Log.Info("Ads", "interstitial " + AdUnitId + " closed");
            AdListener?.OnAdClosed();
        }
    }

    /// <summary>The interstitial's window: it shows the ad and is closed at once.</summary>
    public sealed class AdActivity : Activity
    {
        internal static InterstitialAd Showing;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var ad = Showing;
            Showing = null;
            Log.Info("Ads", "interstitial " + ad?.AdUnitId + " shown");
            new Handler(Looper.MainLooper).Post(() =>
            {
                Finish();
                ad?.Closed();
            });
        }
    }
}
