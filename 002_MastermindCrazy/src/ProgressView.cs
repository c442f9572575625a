/*
 * A popup showing a progress message and an optional alert line. Text can change while the popup
 * is shown, because its setter also writes to the TextView captured during inflation. The
 * constructor stores the text in the field first, so the first inflate already shows it.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace MasterMindCrazy
{
    public class ProgressView : PopupView
    {
        private Action _backAction;
        private string _text = string.Empty;
        private string _alertText = string.Empty;

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;

                // Before inflation _textView is null, so the value is only stored and appears once
                // InflateLayout runs.
                if (_textView != null)
                    _textView.Text = value;
            }
        }
        TextView _textView { get; set; }

        void InflateLayout(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            View v = inflater.Inflate(Resource.Layout.Progress_View, this);

            TextView tvProgressText = v.FindViewById<TextView>(Resource.Id.tvProgressText);
            this._textView = tvProgressText;

            tvProgressText.Text = Text;

            if (!string.IsNullOrEmpty(_alertText))
            {
                var tvAlert = v.FindViewById<TextView>(Resource.Id.tvAlert);
                tvAlert.Visibility = ViewStates.Visible;
                tvAlert.Text = _alertText;
            }

            // Only a non-null backAction replaces the activity's AfterDialogClose; otherwise the
            // hook an earlier view installed stays in effect.
            if (_backAction != null)
            {
                _ma.AfterDialogClose = _backAction;
            }
        }

        public ProgressView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public ProgressView(Context context, string text, Action backAction = null, string alertText = "") : base(context)
        {
            this._text = text;
            this._backAction = backAction;
            this._alertText = alertText;
            InflateLayout(context);
        }
    }
}
