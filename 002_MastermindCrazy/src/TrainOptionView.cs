/*
 * Training pause popup built on PopupView, with four buttons: continue, new training game, back to
 * menu and end training. Each button first invokes MainActivity.AfterDialogClose, which this view
 * sets to its own HideView at the end of inflation, and then performs its action. The button icons
 * are drawables cached on MainActivity; each is created and sized once and reused by later
 * instances.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace MasterMindCrazy
{
    public class TrainOptionView : PopupView
    {
        private void InflateLayout(Context context)
        {
            View view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.train_option_view, this);
            Button btnContinue = view.FindViewById<Button>(Resource.Id.btnContinueTrain);
            btnContinue.Click += (object sender, EventArgs e) =>
            {
                // AfterDialogClose is a single shared slot on MainActivity, so whichever view
                // assigned it last decides what runs here.
                if (this._ma.AfterDialogClose != null)
                {
                    this._ma.AfterDialogClose();
                }
            };
            Button btnNewGame = view.FindViewById<Button>(Resource.Id.btnNewTrain);
            btnNewGame.Click += (object sender, EventArgs e) =>
            {
                if (this._ma.AfterDialogClose != null)
                {
                    this._ma.AfterDialogClose();
                }
                this._ma.ShowTrainGame();
            };
            Button btnMenu = view.FindViewById<Button>(Resource.Id.btnMenuTrain);
            btnMenu.Click += (object sender, EventArgs e) =>
            {
                if (this._ma.AfterDialogClose != null)
                {
                    this._ma.AfterDialogClose();
                }
                this._ma.ShowGameMenu(false);
            };
            Button btnEndGame = view.FindViewById<Button>(Resource.Id.btnEndTrain);
            btnEndGame.Click += (object sender, EventArgs e) =>
            {
                if (this._ma.AfterDialogClose != null)
                {
                    this._ma.AfterDialogClose();
                }
                // If the game has already ended, only the popup closes.
                if (this._ma.GameEnd)
                {
                    return;
                }
                // EndTrainGame returns a delegate, which is invoked immediately after being called
                // with false and an empty message.
                this._ma.EndTrainGame(false, "")();
            };

            int imageSize = _ma.ButtonImageSize;
            // The drawable is created only when missing, so every later instance reuses the same
            // Drawable with the same bounds.
            if (_ma.DrawPlay == null)
            {
                this._ma.DrawPlay = this.Resources.GetDrawable(Resource.Drawable.play);
                // SetCompoundDrawables draws with the drawable's own bounds, so they must be set.
                // Here they form an imageSize square, for example 0,0 to 64,64 for a size of 64.
                this._ma.DrawPlay.SetBounds(0, 0, imageSize, imageSize);
            }
            btnContinue.SetCompoundDrawables(null, _ma.DrawPlay, null, null);

            if (_ma.DrawRestart == null)
            {
                this._ma.DrawRestart = this.Resources.GetDrawable(Resource.Drawable.restart);
                this._ma.DrawRestart.SetBounds(0, 0, imageSize, imageSize);
            }
            btnNewGame.SetCompoundDrawables(null, _ma.DrawRestart, null, null);

            if (_ma.DrawEnd == null)
            {
                this._ma.DrawEnd = this.Resources.GetDrawable(Resource.Drawable.end);
                this._ma.DrawEnd.SetBounds(0, 0, imageSize, imageSize);
            }
            btnMenu.SetCompoundDrawables(null, _ma.DrawEnd, null, null);

            if (_ma.DrawGiveup == null)
            {
                this._ma.DrawGiveup = this.Resources.GetDrawable(Resource.Drawable.giveup);
                this._ma.DrawGiveup.SetBounds(0, 0, imageSize, imageSize);
            }
            btnEndGame.SetCompoundDrawables(null, _ma.DrawGiveup, null, null);

            // This is assigned last. The handlers above read the field at click time, so they see
            // this value unless another view replaces it.
            _ma.AfterDialogClose = () =>
            {
                this.HideView();
            };
        }

        public TrainOptionView(Context context) : base(context)
        {
            InflateLayout(context);
        }
    }
}
