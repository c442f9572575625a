/*
 * A popup that lists multiplayer results: an optional header image, the winner's name, and a name
 * column and a score column with one entry per player. A Close button hides the popup through the
 * PopupView base. The data constructor sets Players, WinnerName and HeadImage before inflating,
 * because InflateLayout reads them once to build the rows. Changing the properties afterwards does
 * not rebuild the view.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using MasterMindCrazy.Core.MultiPlay;

namespace MasterMindCrazy
{
    public class MultiplayResView : PopupView
    {
        public List<Player> Players { get; set; }
        public string WinnerName { get; set; }
        public int HeadImage { get; set; }

        private void InflateLayout(Context context)
        {
            View view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.multiplay_rst_view, this);

            var headImgView = FindViewById<ImageView>(Resource.Id.imgHead);
            // Zero means no image was given, so the layout's own image is kept.
            if (HeadImage != 0)
            {
                headImgView.SetImageResource(HeadImage);
            }
            var tvWinnerName = FindViewById<TextView>(Resource.Id.tvWinnerName);
            tvWinnerName.Text = this.WinnerName;

            var lyRstName = FindViewById<LinearLayout>(Resource.Id.lyRstName);
            var lyRstScore = FindViewById<LinearLayout>(Resource.Id.lyRstScore);

            var paddingsize = Resources.GetDimensionPixelSize(Resource.Dimension.mystyle_etc_padding);
            // The attribute-set constructor inflates with Players still null, and then no rows are
            // added.
            foreach (Player p in this.Players ?? new List<Player>())
            {
                // Names and scores go into two separate LinearLayouts, one TextView each per
                // player, so a player's name and score match only by position.
                TextView tvPlayer = new TextView(this.Context, null, 0, Resource.Style.mystyle_etc);
                LinearLayout.LayoutParams paraPlayer = new LinearLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                tvPlayer.LayoutParameters = paraPlayer;
                tvPlayer.SetPadding(0, 0, paddingsize, 0);
                tvPlayer.Text = p.Name;
                lyRstName.AddView(tvPlayer);

                TextView tvScore = new TextView(this.Context, null, 0, Resource.Style.mystyle_etc);
                LinearLayout.LayoutParams paraScore = new LinearLayout.LayoutParams(WindowManagerLayoutParams.WrapContent, WindowManagerLayoutParams.WrapContent);
                tvScore.LayoutParameters = paraScore;
                tvScore.Text = p.Score.ToString();
                lyRstScore.AddView(tvScore);
            }

            Button btnClose = view.FindViewById<Button>(Resource.Id.btnClose);
            // This only hides the popup; nothing is passed back to the caller.
            btnClose.Click += (sender, e) =>
            {
                this.HideView();
            };
        }

        public MultiplayResView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            InflateLayout(context);
        }

        public MultiplayResView(Context context, int headImage, List<Player> players, string winnerName)
            : base(context)
        {
            // These are set before InflateLayout, which reads all three.
            this.Players = players;
            this.WinnerName = winnerName;
            this.HeadImage = headImage;
            InflateLayout(context);
        }
    }
}
