/*
 * Adapts the Facebook SDK callback interface to settable C# delegates, so callers attach cancel,
 * error and success handlers as lambdas. Before the success handler receives the result cast to
 * TResult, the success is recorded as a "Facebook Share" screen view through the activity's
 * analytics service.
 */
using System;
using Android.Runtime;
using Xamarin.Facebook;

namespace MasterMindCrazy
{

    public class FacebookCallback<TResult> : Java.Lang.Object, IFacebookCallback where TResult : Java.Lang.Object
    {
        private MainActivity _ma;

        public Action HandleCancel { get; set; }

        public Action<FacebookException> HandleError { get; set; }

        public Action<TResult> HandleSuccess { get; set; }

        public FacebookCallback(MainActivity ma)
        {
            _ma = ma;
        }

        public void OnCancel()
        {
            // Copying the delegate first means the null check and the call use the same handler,
            // even if the property is reassigned in between.
            var c = HandleCancel;
            if (c != null)
                c();
        }

        public void OnError(FacebookException error)
        {
            var c = HandleError;
            if (c != null)
                c(error);
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            var c = HandleSuccess;
            // With no activity, success still reaches the handler but is not tracked.
            if (_ma != null)
            {
                _ma.GAService.TrackAppPage("Facebook Share");
            }
            if (c != null)
                c(result.JavaCast<TResult>());
        }
    }
}
