/*
 * Ad listener that runs a caller-supplied action after the base handling once an interstitial ad
 * is closed. With no action set, closing does nothing further.
 */
using Android.Gms.Ads;
using System;

namespace MasterMindCrazy
{
    public class InterstitialAdListener : AdListener
    {
        public Action AfterAdClosed { get; set; }

        public InterstitialAdListener(Action afterAdClosed)
        {
            AfterAdClosed = afterAdClosed;
        }

        public override void OnAdLoaded()
        {
            base.OnAdLoaded();

        }

        public override void OnAdClosed()
        {
            base.OnAdClosed();

            if (AfterAdClosed != null)
            {
                AfterAdClosed();
            }
        }
    }
}
