/*
 * Announces that the animal icons are unlocked and records it. Building the panel sets
 * MainActivity.UnlockAnimalIcons to Unlocked and saves that status through SharedPreferenceHelper
 * before any layout is inflated. It then shows the six animal tiles in two rows inside a panel
 * sized to 70% of the screen width. OK detaches the panel, clears the white cover and runs the
 * optional callback.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using MastermindCrazy.AndroidHelper;
using MasterMindCrazy.Core;
using MasterMindCrazy.Core.Commons;

namespace MasterMindCrazy
{
    public class AwardRewardedView : LinearLayout
    {
        private MainActivity _ma;
        private Action _afterOK = null;
        private void InflateLayout(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            _ma = context as MainActivity;
            // The unlock is stored during construction, so it holds even if the user never presses
            // OK.
            _ma.UnlockAnimalIcons = AnimalIconStatus.Unlocked;
            SharedPreferenceHelper.SaveAnimalIconStatus(_ma, _ma.UnlockAnimalIcons);
            View view = inflater.Inflate(Resource.Layout.award_rewarded, this);
            LinearLayout lyAwardRewarded = view.FindViewById<LinearLayout>(Resource.Id.lyAwardInfor);
            LinearLayout lyAwardLine1 = view.FindViewById<LinearLayout>(Resource.Id.lyAwardLine1);
            LinearLayout lyAwardLine2 = view.FindViewById<LinearLayout>(Resource.Id.lyAwardLine2);
            Button btnOK = view.FindViewById<Button>(Resource.Id.btnOK);
            btnOK.Click += (object sender, EventArgs e) =>
            {
                ViewGroup viewGroup = this.Parent as ViewGroup;
                if (viewGroup != null)
                {
                    viewGroup.RemoveView(this);
                }
                _ma.SetVisibleWhiteCover(false, false);

                if (_afterOK != null) { _afterOK(); }
            };
            // The width is truncated to an int; for example, a ScreenWidth of 1080 gives 756
            // pixels. The height wraps the content.
            LinearLayout.LayoutParams groupAwardRewarded = new LinearLayout.LayoutParams((int)(_ma.ScreenWidth * 0.7), WindowManagerLayoutParams.WrapContent);
            lyAwardRewarded.LayoutParameters = groupAwardRewarded;
            AnimalChoiceSet animalSet = new AnimalChoiceSet(6);
            int i = 0;
            foreach (var animal in animalSet.Choices)
            {
                ImageView item = new ImageView(_ma);
                item.SetBackgroundResource(Resource.Drawable.ThreadGuess_BG);
                LinearLayout.LayoutParams itemParams = new LinearLayout.LayoutParams(_ma.TileSize, _ma.TileSize);
                item.LayoutParameters = itemParams;
                item.SetImageResource(Convert.ToInt32(animal.SrcImage));

                // Positions 0–2 fill the first row and the rest fill the second, which gives two
                // rows of three for the six choices.
                if (i < 3)
                {
                    lyAwardLine1.AddView(item);
                }
                else
                {
                    lyAwardLine2.AddView(item);
                }
                i++;
            }
        }

        public AwardRewardedView(Context context, Action afterOK = null) : base(context)
        {
            InflateLayout(context);
            this._afterOK = afterOK;
        }
    }
}
