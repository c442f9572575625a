/*
 * Builds the in-game options popup. It shows the current round number and how many rounds remain
 * until the next NxGameNo entry, and wires four buttons that continue, restart, end the game or
 * open the tutorial through _ma. Button icons are created once, sized to ButtonImageSize and
 * cached on _ma, so later popups reuse them. Continuing and ending both go through
 * _ma.AfterDialogClose, which InflateLayout sets last to hide this view, so the popup closes
 * before the game is ended.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace MasterMindCrazy
{
    public class GameOptionView : PopupView
    {
        void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.GameOptionView, this);
            var tvNum = rootView.FindViewById<TextView>(Resource.Id.tvNum);

            // Stays 0 when no NxGameNo entry is at or above GameCount. Otherwise the first such
            // entry in array order gives the count, including the current round: GameCount 3 with
            // entry 5 gives 5 - 3 + 1 = 3.
            int n = 0;
            for (var i = 0; i < _ma.MainGameObj.NxGameNo.Length; i++)
            {
                if (_ma.MainGameObj.GameCount <= _ma.MainGameObj.NxGameNo[i])
                {
                    n = _ma.MainGameObj.NxGameNo[i] - _ma.MainGameObj.GameCount + 1;
                    break;
                }
            }
            tvNum.Text = _ma.MainGameObj.GameCount.ToString();
            // The plural s is added only when n is 2 or more.
            rootView.FindViewById<TextView>(Resource.Id.tvNum2).Text = n.ToString() + " more round" + (n < 2 ? "" : "s") + " to\nnext challenge";

            var btnKeepPlay = rootView.FindViewById<Button>(Resource.Id.btnKeepPlay);
            btnKeepPlay.Click += (sender, e) =>
            {
                if (_ma.AfterDialogClose != null)
                    _ma.AfterDialogClose();
            };
            var btnRestartGame = rootView.FindViewById<Button>(Resource.Id.btnRestartGame);
            btnRestartGame.Click += (sender, e) =>
            {
                // Restart either takes the ad path or sets up a standard game directly; it does
                // not call AfterDialogClose.
                if (_ma.ShouldShowIntAd())
                    _ma.StartGameShowAd();
                else
                    _ma.SetupStandardGame();
            };
            var btnEndGame = rootView.FindViewById<Button>(Resource.Id.btnEndGame);
            btnEndGame.Click += (sender, e) =>
            {
                if (_ma.AfterDialogClose != null)
                    _ma.AfterDialogClose();
                _ma.EndGame();
                _ma.ShowGameMenu(false);
            };
            var btnTutorial = rootView.FindViewById<Button>(Resource.Id.btnTutorial);
            btnTutorial.Click += (sender, e) =>
            {
                _ma.ShowTutorial("", null, true);
            };


            var maxButtonImageSize = _ma.ButtonImageSize;
            // Drawables start with empty bounds, and SetCompoundDrawables draws with the bounds
            // already set. Each icon therefore gets its ButtonImageSize square once, when first
            // created, and later popups reuse the cached instance as it is.
            if (_ma.DrawPlay == null)
            {
                _ma.DrawPlay = Resources.GetDrawable(Resource.Drawable.icon_play);
                _ma.DrawPlay.SetBounds(0, 0, maxButtonImageSize, maxButtonImageSize);
            }
            btnKeepPlay.SetCompoundDrawables(null, _ma.DrawPlay, null, null);

            if (_ma.DrawRestart == null)
            {
                _ma.DrawRestart = Resources.GetDrawable(Resource.Drawable.icon_restart);
                _ma.DrawRestart.SetBounds(0, 0, maxButtonImageSize, maxButtonImageSize);
            }
            btnRestartGame.SetCompoundDrawables(null, _ma.DrawRestart, null, null);

            if (_ma.DrawEnd == null)
            {
                _ma.DrawEnd = Resources.GetDrawable(Resource.Drawable.icon_end);
                _ma.DrawEnd.SetBounds(0, 0, maxButtonImageSize, maxButtonImageSize);
            }
            btnEndGame.SetCompoundDrawables(null, _ma.DrawEnd, null, null);

            if (_ma.DrawTutorial == null)
            {
                _ma.DrawTutorial = Resources.GetDrawable(Resource.Drawable.icon_tutorial);
                _ma.DrawTutorial.SetBounds(0, 0, maxButtonImageSize, maxButtonImageSize);
            }
            btnTutorial.SetCompoundDrawables(null, _ma.DrawTutorial, null, null);

            // The click handlers read AfterDialogClose when clicked, not when registered, so they
            // pick up this assignment.
            _ma.AfterDialogClose = new Action(() => { HideView(); });
        }

        public GameOptionView(Context context) : base(context)
        {
            InflateLayout(context);
        }
    }

}
