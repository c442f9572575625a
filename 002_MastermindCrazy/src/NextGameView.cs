/*
 * Builds the overlay views shown between and after rounds, plus a callback for a leaderboard score
 * lookup. Each view inflates its layout into itself and reads game state from the MainActivity
 * passed as its context; with any other context the as-cast yields null and the first member
 * access throws. The round result, next-challenge, game-over and high-score views close the same
 * way: they remove themselves from their parent, hide the white cover, then run an optional
 * callback. Entering a name in HighScoreInputView inserts the score into main.HighScores, re-sorts
 * it, and replaces itself with a HighScoreView that carries the caller's callback on to its own
 * close.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.Core.Common;
using MasterMindCrazy.Core.Scenarios;

namespace MasterMindCrazy
{
    public class NextGameView : LinearLayout
    {
        private void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NextGameView, this);

            var main = context as MainActivity;
            // Pausing happens as soon as the view is built, before it is shown or its button is
            // pressed.
            main.Paused = true;

            var tvRoundScore = rootView.FindViewById<TextView>(Resource.Id.tvRoundScore);
            var ivNoBonus = rootView.FindViewById<ImageView>(Resource.Id.ivNoBonus);
            var ivBonus = rootView.FindViewById<ImageView>(Resource.Id.ivBonus);
            tvRoundScore.Text = main.MainGameObj.LastRoundScore.ToString();

            // Exactly one of the two bonus images ends up visible, and the bonus text is filled in
            // only for a positive bonus.
            if (main.MainGameObj.LastRoundBonus > 0)
            {
                rootView.FindViewById<TextView>(Resource.Id.tvRoundBonus).Text = " + " + main.MainGameObj.LastRoundBonus.ToString() + " ";
                ivNoBonus.Visibility = ViewStates.Gone;
                ivBonus.Visibility = ViewStates.Visible;
            }
            else
            {
                ivNoBonus.Visibility = ViewStates.Visible;
                ivBonus.Visibility = ViewStates.Gone;
            }

            var btnNextGame = rootView.FindViewById<Button>(Resource.Id.btnNextGame);
            // Unlike the options popup, this icon is loaded per view rather than cached, and it
            // sits left of the text. Its bounds must be set for SetCompoundDrawables to draw it at
            // all.
            Drawable drawPlay = Resources.GetDrawable(Resource.Drawable.icon_play);
            drawPlay.SetBounds(0, 0, main.ButtonImageSize, main.ButtonImageSize);
            btnNextGame.SetCompoundDrawables(drawPlay, null, null, null);

            btnNextGame.Click += (sender, e) =>
            {
                // A new Guid is made on every click; the same value is stored on main and passed
                // to AfterWinDialogShown.
                main.GuidNextGame = Guid.NewGuid();
                main.AfterWinDialogShown(this, main.GuidNextGame);
            };
        }

        public NextGameView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public NextGameView(Context context) : base(context)
        {
            InflateLayout(context);
        }
    }

    public class NextChallengeView : LinearLayout
    {
        /// <summary>
        /// Reads _scenario and _afterOK, so the constructor must set them before calling this. A
        /// null scenario, as from the attribute constructor, matches no case and leaves the title,
        /// description and hint as the layout defines them.
        /// </summary>
        private void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NextChallengeView, this);

                            var main = context as MainActivity;
                            var layoutView = rootView.FindViewById<LinearLayout>(Resource.Id.LayoutView);
                            // The panel is 80% of the screen width, truncated to an int: 1080 px
                            // gives 864.
                            layoutView.LayoutParameters = new LinearLayout.LayoutParams((int)(main.ScreenWidth * 0.8), LinearLayout.LayoutParams.WrapContent);

                            var txvTitle = rootView.FindViewById<TextView>(Resource.Id.txvTitle);
                            var txvDesc = rootView.FindViewById<TextView>(Resource.Id.txvDesc);

                            var ivHint = rootView.FindViewById<ImageView>(Resource.Id.ivHint);
                            var ivHint2 = rootView.FindViewById<ImageView>(Resource.Id.ivHint2);

                            switch (_scenario)
                            {
                                case ScenarioEnum.ReducedTime:
                                    ivHint.SetImageResource(Resource.Drawable.Hint_02_Clock);
                                    txvTitle.Text = "Lesser Time";
                                    // The shown time is GameTime plus GameTimeChange when
                                    // GamePropertyChange is set, and GameTime alone otherwise. For
                                    // example, 60 with a change of -10 gives 50, which fills the
                                    // description's format placeholder.
                                    var ngTime = main.MainGameObj.GameTime + (main.MainGameObj.GamePropertyChange == null ? 0 : main.MainGameObj.GamePropertyChange.GameTimeChange);

                                    txvDesc.Text = String.Format(_scenario.GetDescription(), ngTime);
                                    break;
                                case ScenarioEnum.ReducedLives:
                                    ivHint.SetImageResource(Resource.Drawable.Hint_00_Question);
                                    // 90 dp converted to pixels for the current density, e.g. 270
                                    // px at density 3. The view is not laid out yet, so the new
                                    // height is used at its first layout.
                                    ivHint.LayoutParameters.Height = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 90, Resources.DisplayMetrics);
                                    txvTitle.Text = "Lesser Guess";
                                    txvDesc.Text = _scenario.GetDescription();
                                    break;
                                case ScenarioEnum.AddedOneChoice:
                                    ivHint.SetImageResource(Resource.Drawable.Hint_11_Blur);
                                    txvTitle.Text = "Added Color";
                                    txvDesc.Text = _scenario.GetDescription();
                                    break;
                                case ScenarioEnum.AddedOneChoice2:
                                    ivHint.SetImageResource(Resource.Drawable.Hint_12_Empty    );
                                    txvTitle.Text = "Added Color";
                                    txvDesc.Text = _scenario.GetDescription();
                                    break;
                            }

                            var btnOK = rootView.FindViewById<Button>(Resource.Id.btnOK);

                            btnOK.Click += (sender, e) =>
                            {
                                // The view is detached and the cover hidden before afterOK runs,
                                // so the callback never sees this view still on screen.
                                var parent = this.Parent as ViewGroup;
                                if (parent != null)
                                    parent.RemoveView(this);
                                main.SetVisibleWhiteCover(false, false, "#E6F4F4F4");

                                if (_afterOK != null)
                                    _afterOK();
                            };
        }

        private ScenarioEnum? _scenario;
        private Action _afterOK;
        public NextChallengeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public NextChallengeView(Context context, ScenarioEnum? scenario, Action afterOK)
            : base(context)
        {
            _scenario = scenario;
            _afterOK = afterOK;
            InflateLayout(context);
        }

    }

    public class GameOverView : LinearLayout
    {
        /// <summary>
        /// Reads _desc, _desc2, _desc3 and _afterOK, which the full constructor sets before calling
        /// this.
        /// </summary>
        private void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.GameOverView, this);

            var main = context as MainActivity;
            var tvScore = rootView.FindViewById<TextView>(Resource.Id.tvScore);
            tvScore.Text = main.MainGameObj.Score.ToString();

            var imgCrown = rootView.FindViewById<ImageView>(Resource.Id.imgCrown);
            imgCrown.SetImageResource(ChooseCrownImage(main.MainGameObj));



            var tvDesc = rootView.FindViewById<TextView>(Resource.Id.tvDesc);
            tvDesc.Text = _desc;

            // Only non-empty extra descriptions are filled in and made visible.
            if (_desc2 != "")
            {
                var tvDesc2 = rootView.FindViewById<TextView>(Resource.Id.tvDesc2);
                tvDesc2.Text = _desc2;
                tvDesc2.Visibility = ViewStates.Visible;
            }
            if (_desc3  != "")
            {
                var tvDesc3 = rootView.FindViewById<TextView>(Resource.Id.tvDesc3);
                tvDesc3.Text = _desc3;
                tvDesc3.Visibility = ViewStates.Visible;
            }
            var tvPlayerScore = rootView.FindViewById<TextView>(Resource.Id.tvPlayerScore);
            // Completed rounds are taken as GameCount - 1; with none, both stats are 0 instead of
            // dividing by zero. The decimal cast avoids integer division: Score 3000 and
            // PerfectGuessCount 3 over 4 rounds give 750.0 and 75%.
            var gameNum = main.MainGameObj.GameCount - 1;
            decimal avgScore = (gameNum <= 0 ? 0 : Math.Round((decimal)main.MainGameObj.Score / gameNum, 1));
            // Math.Round without a mode rounds midpoints to even, so 1 perfect guess in 8 rounds,
            // 12.5, shows as 12%.
            decimal perfectGuessPercent = (gameNum <= 0 ? 0 : Math.Round(((decimal)main.MainGameObj.PerfectGuessCount / gameNum) * 100, 0));

            tvPlayerScore.Text = $"Completed Rounds : {gameNum}\nAvg Score : {String.Format("{0:0.0}", avgScore)}"
                + $"\nPerfect Guesses : {main.MainGameObj.PerfectGuessCount}\nPerfect Guess % : {perfectGuessPercent}%";

            var btnOK = rootView.FindViewById<Button>(Resource.Id.btnOK);

            btnOK.Click += (sender, e) =>
            {
                var parent = this.Parent as ViewGroup;
                if (parent != null)
                    parent.RemoveView(this);
                main.SetVisibleWhiteCover(false, false, "#E6F4F4F4");

                if (_afterOK != null)
                    _afterOK();
            };
        }

        /// <summary>
        /// Thresholds are tested from the highest down and are inclusive. 5000 or more gives
        /// Crown4, 3500 Crown3, 2000 Crown2, 1000 Crown1, and anything lower Crown0; e.g. 3600
        /// gives Crown3.
        /// </summary>
        private int ChooseCrownImage(Game game)
        {
            int crownImage = Resource.Drawable.Crown0;
            if (game.Score >= 5000)
                crownImage = Resource.Drawable.Crown4;
            else if (game.Score >= 3500)
                crownImage = Resource.Drawable.Crown3;
            else if (game.Score >= 2000)
                crownImage = Resource.Drawable.Crown2;
            else if (game.Score >= 1000)
                crownImage = Resource.Drawable.Crown1;
            return crownImage;
        }

        string _desc;
        string _desc2;
        string _desc3;
        int _newRecordImage;
        Action _afterOK;

        public GameOverView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public GameOverView(Context context, string desc, string desc2, string desc3, int newRecordImage = 0, Action afterOK = null) : base(context)
        {
            _desc = desc;
            _desc2 = desc2;
            _desc3 = desc3;
            _newRecordImage = newRecordImage;
            _afterOK = afterOK;

            InflateLayout(context);
        }
    }

    public class HighScoreInputView : LinearLayout
    {
        private void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.HighScoreInputView, this);

            var btnInputHS = rootView.FindViewById<Button>(Resource.Id.btnInputHS);

            var main = context as MainActivity;
            var etName = rootView.FindViewById<EditText>(Resource.Id.etName);
            btnInputHS.Click += (c, e) =>
            {
                // An empty name leaves the view open and changes nothing.
                if (etName.Text == "")
                    return;

                // When the list is full, its last entry is dropped to make room. If the list is in
                // the order this handler leaves it, that entry has the lowest score, and among
                // equal lowest scores the latest date.
                if (main.HighScores.Count >= main.MaxHighScoreNum)
                    main.HighScores.Remove(main.HighScores.Last());

                var rp = new RecordProfile(etName.Text, _score, DateTime.Now);
                main.HighScores.Add(rp);
                // Highest score comes first, and equal scores keep the earlier RecordDate ahead,
                // so two 800 entries list the older one first. ToList builds a new list that
                // replaces main.HighScores.
                main.HighScores = main.HighScores.OrderByDescending(x => x.Score).ThenBy(x => x.RecordDate).ToList();

                main.UpdateHighScoreUI();

                var parent = this.Parent as ViewGroup;
                if (parent != null)
                    parent.RemoveView(this);
                // The cover is switched off with this view, then, after the reward sound, switched
                // on again with plain white behind the high score table.
                main.SetVisibleWhiteCover(false, false, "#E6F4F4F4");

                main.PlaySound(main.RewardSnd, 1.0f, 1.0f, 0, 0, 1.0f);

                // Visible White Cover
                main.SetVisibleWhiteCover(true, false, "#FFFFFF");

                var flMain = main.FindViewById<FrameLayout>(Resource.Id.flMain);
                // The table gets this view's callback, so the caller hears back when the table
                // closes, not when the name is entered.
                var mhs = new HighScoreView(context, _afterHighScoreViewClosed) { };
                mhs.SetGravity(GravityFlags.Center);
                flMain.AddView(mhs);


                //用來爆掉其他項目焦點
                if (main.CurrentFocus != null)
                {
                    InputMethodManager inputMM = (InputMethodManager)main.GetSystemService(Android.Content.Context.InputMethodService);
                    inputMM.HideSoftInputFromWindow(main.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
                }

                // Dispose comes last, after every use of this view's members in the handler.
                Dispose();
            };

        }
        int _score;
        Action _afterHighScoreViewClosed;

        public HighScoreInputView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public HighScoreInputView(Context context, int score, Action afterHighScoreViewClosed = null) : base(context)
        {
            _score = score;
            _afterHighScoreViewClosed = afterHighScoreViewClosed;
            InflateLayout(context);
        }

    }




    public class HighScoreView : LinearLayout
    {
        private void InflateLayout(Context context)
        {
            View rootView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.HighScoreView, this);

            var main = context as MainActivity;

            // Widths are fractions of the screen width: at 1080 px the rank column is 108, the
            // outer panel 1026 and the table 864.
            var rankColumnWidth = (int)(main.ScreenWidth * 0.1);
            var RelativeRootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.relativeRootLayout);
            RelativeRootLayout.LayoutParameters = new LinearLayout.LayoutParams((int)(main.ScreenWidth * 0.95), LinearLayout.LayoutParams.WrapContent);
            var TableRootLayout = rootView.FindViewById<LinearLayout>(Resource.Id.tableRootLayout);
            TableRootLayout.LayoutParameters = new LinearLayout.LayoutParams((int)(main.ScreenWidth * 0.8), LinearLayout.LayoutParams.WrapContent);
            var itemColor = Android.Graphics.Color.ParseColor("#457D9B");

            var NoTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
            NoTextView.LayoutParameters = new LinearLayout.LayoutParams(rankColumnWidth, LinearLayout.LayoutParams.WrapContent);
            NoTextView.Text = "No";
            NoTextView.SetTextColor(itemColor);
            var NameTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
            // Width 0 with weight 1 lets the name column take whatever space the fixed rank column
            // and the wrap-content score column leave.
            NameTextView.LayoutParameters = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1);
            NameTextView.Text = "Name";
            NameTextView.SetTextColor(itemColor);
            var ScoreTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
            ScoreTextView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
            ScoreTextView.Text = "Score";
            ScoreTextView.SetTextColor(itemColor);

            var headerRow = new LinearLayout(main);
            headerRow.Orientation = Orientation.Horizontal;
            headerRow.SetPadding(0, 0, 0, (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 7, Resources.DisplayMetrics));
            headerRow.AddView(NoTextView);
            headerRow.AddView(NameTextView);
            headerRow.AddView(ScoreTextView);
            TableRootLayout.AddView(headerRow);

            // Ranks follow list order starting at 1, so the table shows whatever order
            // main.HighScores has; HighScoreInputView sorts it by score before opening this view.
            var Rank = 1;
            foreach (var x in main.HighScores)
            {
                var rankTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
                rankTextView.LayoutParameters = new LinearLayout.LayoutParams(rankColumnWidth, LinearLayout.LayoutParams.WrapContent);
                rankTextView.Text = Rank.ToString();
                var nameTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
                nameTextView.LayoutParameters = new LinearLayout.LayoutParams(0, LinearLayout.LayoutParams.WrapContent, 1);
                nameTextView.Text = x.Name;
                var scoreTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
                scoreTextView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                scoreTextView.Text = x.Score.ToString();

                var TableRow = new LinearLayout(main);
                TableRow.Orientation = Orientation.Horizontal;
                TableRow.AddView(rankTextView);
                TableRow.AddView(nameTextView);
                TableRow.AddView(scoreTextView);

                TableRootLayout.AddView(TableRow);
                Rank++;
            }


            // An empty list gets a single-space row, so the table still has a body below the
            // header.
            if (main.HighScores.Count == 0)
            {
                var emptyTextView = new TextView(main, null, Resource.Attribute.textAppearanceMedium);
                emptyTextView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
                emptyTextView.Text = " ";

                TableRootLayout.AddView(emptyTextView);
            }

            var btnOK = rootView.FindViewById<Button>(Resource.Id.btnOK);

            btnOK.Click += (c, e) =>
            {
                //remove this view
                var parent = this.Parent as ViewGroup;
                if (parent != null)
                    parent.RemoveView(this);
                main.SetVisibleWhiteCover(false, false, "#E6F4F4F4");

                if (_afterHighScoreViewClosed != null)
                    _afterHighScoreViewClosed();
            };
        }

        Action _afterHighScoreViewClosed;

        public HighScoreView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public HighScoreView(Context context, Action afterHighScoreViewClosed = null) : base(context)
        {
            _afterHighScoreViewClosed = afterHighScoreViewClosed;

            InflateLayout(context);
        }

    }



    /// <summary>
    /// Result callback for a Google Play Games player-score load. afterSubmit runs only when the
    /// load succeeds and either no score is recorded yet or _score is at least the recorded
    /// RawScore.
    /// </summary>
    public class LeaderBoardResult : Java.Lang.Object, Android.Gms.Common.Apis.IResultCallback
    {
        public Action afterSubmit { get; set; }

        MainActivity _ma;
        int _score;
        public LeaderBoardResult(MainActivity ma, int score)
        {
            _ma = ma;
            _score = score;
        }

        public void OnResult(Java.Lang.Object jlo)
        {
            // DoNotTransfer wraps the handle without taking ownership of the JNI reference, which
            // stays with jlo.
            var leaderboardScoreResult = Java.Lang.Object.GetObject<Android.Gms.Games.LeaderBoard.ILeaderboardsLoadPlayerScoreResult>(jlo.Handle, JniHandleOwnership.DoNotTransfer);

            // A failed or missing result returns without calling afterSubmit.
            if (leaderboardScoreResult == null ||
                leaderboardScoreResult.Status.StatusCode != Android.Gms.Common.Apis.CommonStatusCodes.Success)
                return;

            var currentLeaderboardScore = leaderboardScoreResult.Score;

            if (currentLeaderboardScore == null) // 沒記錄就是需要上傳
            {
                if (afterSubmit != null)
                    afterSubmit();
                return;
            }

            // Equal scores fall through. With a recorded 1200, a _score of 1200 or 1500 runs
            // afterSubmit, while 1000 returns here.
            if (_score < currentLeaderboardScore.RawScore) return; // 記錄偏低: 不上傳

            if (afterSubmit == null) return;

            afterSubmit();
        }
    }
}
