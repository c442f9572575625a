/*
 * Shows a one-time achievement notice. Building the panel sets MainActivity.HideAchiveNotify and
 * saves "HideAchNotify" as true right away, so the flag is recorded when the panel is constructed,
 * not when the user dismisses it. The OK button detaches the panel from its parent ViewGroup,
 * clears the white cover and then runs the optional callback.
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
    public class AchivementNotifyView : LinearLayout
    {
        private MainActivity _ma;
        private Action _afterOK = null;
        private void InflateLayout(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            // The context must be a MainActivity, because _ma is used below without a null check.
            _ma = context as MainActivity;
            View view = inflater.Inflate(Resource.Layout.achievement_notify_view, this);
            Button btnOK = view.FindViewById<Button>(Resource.Id.btnOK);
            _ma.HideAchiveNotify = true;
            var editor = PreferenceManager.GetDefaultSharedPreferences(base.Context).Edit();
            editor.PutBoolean("HideAchNotify", true);
            editor.Commit();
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
        }

        public AchivementNotifyView(Context context, Action afterOK = null) : base(context)
        {
            InflateLayout(context);
            // It is assigned after inflation, which works because the callback is only read when
            // OK is clicked.
            this._afterOK = afterOK;
        }
    }
}
