/*
 * Shows the long-press tip once. Constructing the panel sets MainActivity.HideLongPress and tries
 * to persist "HideLongPress" as true. Its OK button then removes the panel from its parent, clears
 * the white cover and runs the optional callback.
 */
using System;
using Android.Content;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace MasterMindCrazy
{
    public class LongPressTipsView : LinearLayout
    {
        private MainActivity _ma;
        private Action _afterOK = null;
        private void InflateLayout(Context context)
        {
            LayoutInflater inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            _ma = context as MainActivity;
            _ma.HideLongPress = true;
            // Any failure while saving the preference is swallowed, so the in-memory flag stays
            // set even if persisting fails.
            try
            {
                var editor = PreferenceManager.GetDefaultSharedPreferences(base.Context).Edit();
                editor.PutBoolean("HideLongPress", true);
                editor.Commit();
            }
            catch { }
            View view = inflater.Inflate(Resource.Layout.long_press_tip_view, this);
            Button btnOK = view.FindViewById<Button>(Resource.Id.btnTipOK);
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

        public LongPressTipsView(Context context, Action afterOK = null) : base(context)
        {
            InflateLayout(context);
            // It is stored after inflation and is only read when OK is clicked.
            this._afterOK = afterOK;
        }
    }
}
