/*
 * Shows the six animal tiles in two rows of three, with an OK button and a hide checkbox.
 * MainActivity.HideAwardNotification is set and "HideAwardNotification" is persisted only if the
 * box is checked when OK is pressed; otherwise nothing is stored. Dismissing removes the panel
 * from its parent, turns off the white cover and then runs the optional callback passed to the
 * constructor.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.ImageButtons;

namespace MasterMindCrazy
{
    public class AwardNotificationView : LinearLayout
    {
        private MainActivity _ma;
        private Action _afterOK = null;
        private void InflateLayout(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            _ma = context as MainActivity;
            View view = inflater.Inflate(Resource.Layout.award_notification, this);
            LinearLayout lyAwardLine1 = view.FindViewById<LinearLayout>(Resource.Id.lyAwardLine1);
            LinearLayout lyAwardLine2 = view.FindViewById<LinearLayout>(Resource.Id.lyAwardLine2);
            Button btnOK = view.FindViewById<Button>(Resource.Id.btnOK);
            MyCheckBox cbHideAwardNotify = view.FindViewById<MyCheckBox>(Resource.Id.cbHideAwardNotify);

            
            btnOK.Click += (object sender, EventArgs e) =>
            {
                // The checkbox is read at click time, so its state when OK is pressed is what
                // counts.
                if (cbHideAwardNotify.Checked)
                {
                    _ma.HideAwardNotification = true;
                    var editor = PreferenceManager.GetDefaultSharedPreferences(base.Context).Edit();
                    editor.PutBoolean("HideAwardNotification", true);
                    editor.Commit();
                }

                ViewGroup viewGroup = this.Parent as ViewGroup;
                if (viewGroup != null)
                {
                    viewGroup.RemoveView(this);
                }
                _ma.SetVisibleWhiteCover(false, false);

                if (_afterOK != null) { _afterOK(); }

            };

            // Each choice becomes a TileSize-square ImageView. Its image resource id is SrcImage
            // converted to an int.
            AnimalChoiceSet animalSet = new AnimalChoiceSet(6);
            int i = 0;
            foreach (var animal in animalSet.Choices)
            {
                ImageView item = new ImageView(_ma);
                item.SetBackgroundResource(Resource.Drawable.ThreadGuess_BG);
                LinearLayout.LayoutParams itemParams = new LinearLayout.LayoutParams(_ma.TileSize, _ma.TileSize);
                item.LayoutParameters = itemParams;
                item.SetImageResource(Convert.ToInt32(animal.SrcImage));

                // Tiles are split by position: indices 0–2 go to the first row and 3 onward to the
                // second, so a six-item set gives 3 + 3.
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

        public AwardNotificationView(Context context, Action afterOK = null) : base(context)
        {
            InflateLayout(context);
            this._afterOK = afterOK;
        }
    }
}
