/*
 * A general-purpose popup with a header image, a message, an optional alert line and one OK
 * button. InflateLayout reads all content from the properties when it runs, so the full
 * constructor assigns them first. Changing HeadImage, Text, OKText or OKImage afterwards does not
 * redraw the views. AfterOK and AutoClose are read at click time and take effect whenever they are
 * set.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace MasterMindCrazy
{
    public class GeneralView : PopupView
    {
        public int HeadImage { get; set; }
        public string Text { get; set; }
        public string OKText { get; set; }
        public int OKImage { get; set; }
        public Action AfterOK { get; set; }
        public bool AutoClose { get; set; }//if autoClose is True, the popup dialog is auto hidden at OK

        /// <summary>
        /// Settable only through the full constructor; the attribute constructor leaves it empty,
        /// so no alert line is shown.
        /// </summary>
        private string _alertText = string.Empty;

        void InflateLayout(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            View v = inflater.Inflate(Resource.Layout.General_View, this);
            base.FindViewById<ImageView>(Resource.Id.ivHead).SetImageResource(HeadImage);
            base.FindViewById<TextView>(Resource.Id.tvText).Text = Text;
            Button btnOK = v.FindViewById<Button>(Resource.Id.btnOK);
            // With no OKText the button keeps the text from the layout; when an icon is also set,
            // two spaces are appended to the label.
            if (!string.IsNullOrEmpty(OKText))
            {
                if (OKImage == 0)
                {
                    btnOK.Text = OKText;
                }
                else
                {
                    btnOK.Text = OKText + "  ";
                }
            }
            if (OKImage != 0)
            {
                // The icon is sized to a square of ButtonImageSize pixels and drawn left of the
                // text. The button then switches to a non-highlighting border with left,
                // vertically centred content.
                var drawable = Resources.GetDrawable(OKImage);
                drawable.SetBounds(0, 0, _ma.ButtonImageSize, _ma.ButtonImageSize);
                btnOK.SetCompoundDrawables(drawable, null, null, null);
                btnOK.SetBackgroundResource(Resource.Drawable.border_main_buttons_no_highlight);
                btnOK.Gravity = GravityFlags.CenterVertical | GravityFlags.Left;
            }

            if (!string.IsNullOrEmpty(_alertText))
            {
                var tvAlert = v.FindViewById<TextView>(Resource.Id.tvAlert);
                tvAlert.Visibility = ViewStates.Visible;
                tvAlert.Text = _alertText;
            }

            btnOK.Click += delegate (object sender, EventArgs e)
            {
                // Hiding happens before AfterOK runs; with AutoClose false the popup stays up and
                // only the callback runs.
                if (AutoClose) 
                    HideView();
                if (AfterOK != null)
                {
                    AfterOK();
                }
            };
        }

        public GeneralView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public GeneralView(Context context,
            int headImage = 0, string text = "", Action afterOK = null, 
            string okText = "", int okImage = 0, bool autoClose = true, string alertText = "" ) : base(context)
        {
            HeadImage = headImage;
            Text = text;
            AfterOK = afterOK;
            AutoClose = autoClose;

            OKText = okText;
            OKImage = okImage;

            _alertText = alertText;
            InflateLayout(context);
        }
    }
}
