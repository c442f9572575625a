/*
 * End-of-training result panel. Depending on the win flag, it plays the win or game-over sound,
 * sets the summary text and shows one of two images; it logs a "TrainingWin" page view only on a
 * win. OK removes the panel, clears the white cover and, when MainActivity reports that an
 * interstitial ad is due, loads one.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MasterMindCrazy
{
    public class TrainEndView : LinearLayout
    {
        private MainActivity _ma;
        private bool _win = false;
        private string _message = "";
        private void InflateLayout(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            _ma = context as MainActivity;
            View view = inflater.Inflate(Resource.Layout.training_end_view, this);
            ImageView imgAward = view.FindViewById<ImageView>(Resource.Id.imgWin);
            ImageView imgLose = view.FindViewById<ImageView>(Resource.Id.imgLose);
            TextView txtSummary = view.FindViewById<TextView>(Resource.Id.txtSummary);
            Button btnOK = view.FindViewById<Button>(Resource.Id.btnOK);
            btnOK.Click += (object sender, EventArgs e) =>
            {
                ViewGroup viewGroup = this.Parent as ViewGroup;
                if (viewGroup != null)
                {
                    viewGroup.RemoveView(this);
                }
                _ma.SetVisibleWhiteCover(false, false);
                // This is checked on each OK press, after the panel has been detached.
                if (_ma.ShouldShowIntAd())
                {
                    _ma.LoadInterstitialAds(false);
                }
            };

            // This branch runs during construction, so the sound and the tracking happen as soon
            // as the panel is built.
            if (_win)
            {
                _ma.PlaySound(_ma.WinSnd);
                txtSummary.Text = "You've guessed it correctly!";
                _ma.GAService.TrackAppPage("TrainingWin");
                imgAward.Visibility = ViewStates.Visible;
                imgLose.Visibility = ViewStates.Gone;
            }
            else
            {
                _ma.PlaySound(_ma.GameOverSnd);
                txtSummary.Text = "You didn't guess it correctly";
                imgLose.Visibility = ViewStates.Visible;
                imgAward.Visibility = ViewStates.Gone;
            }
        }

        public TrainEndView(Context context, bool win, string msg) : base(context)
        {
            // Both are assigned before InflateLayout, because the win branch reads _win during
            // inflation.
            this._win = win;
            this._message = msg;
            InflateLayout(context);
        }
    }
}
