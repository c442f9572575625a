// Stand-in for the Facebook SDK: a share button whose tap reports a successful share to its callback, and an inert like button.
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Xamarin.Facebook.Share.Model;

namespace Xamarin.Facebook
{
    public static class FacebookSdk
    {
        /// <summary>
        /// A no-op here; the SDK sets itself up in this call.
        /// </summary>
        public static void SdkInitialize(Context applicationContext) { }
    }

    public interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create() => new NoDialogCallbackManager();

        /// <summary>No Facebook screen is ever opened here, so no activity result is Facebook's.</summary>
        sealed class NoDialogCallbackManager : Java.Lang.Object, ICallbackManager
        {
            public bool OnActivityResult(int requestCode, int resultCode, Intent data) => false;
        }
    }

    public interface IFacebookCallback
    {
        void OnCancel();
        void OnError(FacebookException error);
        void OnSuccess(Java.Lang.Object result);
    }

    public class FacebookException : Java.Lang.Throwable
    {
    }
}

namespace Xamarin.Facebook.Share
{
    public class SharerResult : Java.Lang.Object
    {
        internal SharerResult() { }
    }
}

namespace Xamarin.Facebook.Share.Model
{
    public abstract class ShareContent : Java.Lang.Object
    {
    }

    public class ShareLinkContent : ShareContent
    {
        ShareLinkContent(Android.Net.Uri contentUrl) { ContentUrl = contentUrl; }

        public Android.Net.Uri ContentUrl { get; }

        public class Builder : Java.Lang.Object
        {
            Android.Net.Uri _contentUrl;

            public Builder SetContentUrl(Android.Net.Uri contentUrl) { _contentUrl = contentUrl; return this; }

            public ShareLinkContent Build() => new ShareLinkContent(_contentUrl);
        }
    }
}

namespace Xamarin.Facebook.Share.Widget
{
    public class ShareButton : View
    {
        IFacebookCallback _callback;

        public ShareButton(Context context, IAttributeSet attrs) : base(context, attrs) { Click += OnShareClick; }

        public ShareContent ShareContent { get; set; }

        /// <summary>
        /// The manager is ignored and the callback is called directly; in the SDK the result
        /// reaches the callback through the manager's OnActivityResult.
        /// </summary>
        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback) { _callback = callback; }

        /// <summary>The share always goes through: the callback hears of it on the UI thread.</summary>
        void OnShareClick(object sender, EventArgs e)
        {
            string url = (ShareContent as ShareLinkContent)?.ContentUrl?.ToString();
            Log.Info("Facebook", "shared " + url);
            var callback = _callback;
            if (callback != null)
                new Handler(Looper.MainLooper).Post(() => callback.OnSuccess(new Share.SharerResult()));
        }
    }

    public class LikeView : View
    {
        public LikeView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Ignored, and the view draws nothing, unlike the SDK's LikeView, which shows a like
        /// control for the object.
        /// </summary>
        public void SetLikeViewStyle(Style style) { }

        public void SetObjectIdAndType(string objectId, ObjectType objectType) { }

        public sealed class Style : Java.Lang.Object
        {
            Style() { }
            public static Style Button { get; } = new Style();
        }

        public sealed class ObjectType : Java.Lang.Object
        {
            ObjectType() { }
            public static ObjectType Page { get; } = new ObjectType();
        }
    }
}
