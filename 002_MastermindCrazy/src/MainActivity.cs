/*
 * Runs a timed code-breaking game on Android in three modes: single-player, training and Bluetooth
 * multiplayer. The mode setters point GameObj, _gameBoard, the Back-key action and
 * _proceedAfterGameFinished at the active mode's objects, and the other methods work through those
 * references. A round starts by clearing the board UI, preloading random guesses through
 * SetRandom4 and SubmitGuess, and starting two handler-thread timers. Each tick calls
 * ProcessTimerSecond and expiry calls GameTimeFinished. A win or a timeout goes through
 * _proceedAfterGameFinished, which halts the round and returns an action that flips the secret and
 * then shows the next-round, game-over or result view. Every popup shares one frame layout behind
 * a cover that also steers the Back key, and high scores live in shared preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Collections.Specialized;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Games;
using Android.Gms.Ads;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Util;
using Android.Views.Animations;
using Android.Widget;
using BaseGameUtils;
using MasterMindCrazy.Core;
using MasterMindCrazy.Core.Interface;
using MasterMindCrazy.UI.CustomWidgets;
using MasterMindCrazy.UI.Fragments;
using MasterMindCrazy.Core.Items;
using MastermindCrazy.AndroidHelper;
using MasterMindCrazy.Core.Scenarios;
using MasterMindCrazy.Core.Commons;
using Plugin.InAppBilling;
using MasterMindCrazy.Core.MultiPlay;
using MasterMindCrazy.Multiplayer;
using MasterMindCrazy.Timer;
using MasterMindCrazy.GooglePlay;
using Object = Java.Lang.Object;
using Thread = Java.Lang.Thread;
using Xamarin.Facebook;

namespace MasterMindCrazy
{
    [Activity(Icon = "@drawable/icon", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.SensorPortrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MainActivity : Activity, IGameHelperListener
    {
        #region Fields

        /// <summary>
        /// Set once the second rate prompt has been shown, after which AfterGameOverDialog stops
        /// offering it. It is saved as "RateMeShown" and read back in OnCreate.
        /// </summary>
        public bool ratemeShown = false;
        /// <summary>
        /// Score a finished game must reach before the rate prompt appears. AfterGameOverDialog
        /// raises it from 250 to 400 after the first prompt and saves it as "RateMeScore".
        /// </summary>
        public int ratemeScore = 250;

        /// <summary>
        /// Created on demand by InitBluetoohGameManager. While it is null, OnResume and the
        /// multiplayer Back action skip it.
        /// </summary>
        public BluetoothGameManager BlueToothGameManager;
        /// <summary>
        /// True while the white cover is up. OnKeyDown uses it to choose between the mode's Back
        /// action and AfterDialogClose.
        /// </summary>
        private bool _dialogShown = false;
        /// <summary>
        /// Pixel text size for history row numbers: half the row height, set once in ResetGameUI.
        /// </summary>
        private float _guessHisTextSize;
        /// <summary>
        /// -1 means the history row height has not been measured yet. The first ResetGameUI after
        /// layout computes it, and every later row reuses it.
        /// </summary>
        private int _guessHisLayoutHeight = -1;
        /// <summary>
        /// True between rounds. It starts true so GameTimeFinished does nothing before the first
        /// round. ResetGameUI clears it, and HaltRound and EndTrainGame set it.
        /// </summary>
        private bool _gameEnd = true;

        /// <summary>
        /// Upper bound in pixels for TileSize, applied in OnCreate so large screens do not get
        /// oversized tiles.
        /// </summary>
        private int _maxTileSize = 250;

        /// <summary>
        /// Drives the main countdown on _timeHandlerThread's looper, and _timeHandler2 drives the
        /// second display on its own thread. InitialiseGameTimer creates each of them once and
        /// restarts them every round.
        /// </summary>
        private TimerHandler _timeHandler;
        private TimerHandler2 _timeHandler2;
        /// <summary>
        /// Both handler threads live as long as the activity and are quit in OnDestroy.
        /// </summary>
        private HandlerThread _timeHandlerThread;
        private HandlerThread _timeHandlerThread2;
        private TextView _timeHolder;
        private TextView _timeHolder2;
        /// <summary>
        /// Reset to "0" when the countdown runs out.
        /// </summary>
        private string _strFasttime = "0";

        /// <summary>
        /// Board of the active mode, set by the Set...GameType methods. SubmitGuess and the
        /// guess-count UI read it, so the matching setter must run before a round starts.
        /// </summary>
        private Board _gameBoard;
        /// <summary>
        /// Token for the pending next-round view. ProceedToNextGame sets a fresh Guid before
        /// showing it, and AfterWinDialogShown ignores a call carrying any other value, so a stale
        /// view cannot start a second round.
        /// </summary>
        private Guid _guidNextGame = Guid.Empty;


        /// <summary>
        /// ShouldShowIntAd offers an interstitial only once NoGamePlayed exceeds this many
        /// milliseconds.
        /// </summary>
        public int IntAdsTime = 240000; //240,000 (ms), 4 min 
        /// <summary>
        /// A Pending value in any of these four statuses is settled by the background purchase
        /// check in OnCreate, which saves the outcome.
        /// </summary>
        public AdsStatus ShowAllAds = AdsStatus.Enabled;
        public TrainModeStatus UnlockAllTraining = TrainModeStatus.Locked;
        public AnimalIconStatus UnlockAnimalIcons = AnimalIconStatus.Locked;
        public MultiplayFullFeatureStatus UnlockMultiplayFFeature = MultiplayFullFeatureStatus.Locked;

        private bool _hideLongPress = true;

        /// <summary>
        /// The single-player game, kept for the activity's lifetime. GameObj points at whichever
        /// game is active, and may be this one, TrainGameObj or a multiplayer object.
        /// </summary>
        private Game _gameObj;
        public IGameObj GameObj { get; set; }

        public IMultiPlayGameObj MultiPlayGameObj { get; set; }

        public TrainGameObj TrainGameObj { get; set; }
        
        public MultiPlayHostGameObj MultiPlayHostGameObj { get; set; }
        public MultiPlayClientGameObj MultiPlayClientGameObj { get; set; }

        private bool _inHighScores;

        private List<Iitem> _rewardedItems = new List<Iitem>();
        /// <summary>
        /// One ItemToolbar per item name, kept across rounds. SetItemToolbar adds only kinds not
        /// yet present, and each button gets this list as its group.
        /// </summary>
        private List<ItemToolbar> _itemToolbars = new List<ItemToolbar>();
        private bool _hideAwardNotification;
        private bool _hideAchieveNotify = false;

        /// <summary>
        /// Milliseconds of play since the last interstitial. ProceedToNextGame and EndTrainGame add
        /// to it, and LoadInterstitialAds zeroes it.
        /// </summary>
        private long _noGamePlayed = 0;
        public bool SoundEnabled = true;
        /// <summary>
        /// User guesses counted within the current halt-hint window; ProcessTimerSecond clears the
        /// count every five ticks. In SubmitGuess, guesses one to seven raise it to 7, and from the
        /// eighth in a window on, each guess calls NotifyHaltedHint instead.
        /// </summary>
        private int _numberOfGuess = 0;
        private int _haltHintCount = 0;
        private const int _noGuessThreshold = 6;
        /// <summary>
        /// Number of secret tiles passed to MainGameObj.InitialiseGame.
        /// </summary>
        private int _secretNum = 4;

        /// <summary>
        /// Timestamp suffix added to fragment tags so that rows from different rounds never share a
        /// tag. ResetGameUI regenerates it only after removing the old round's fragments under the
        /// previous value.
        /// </summary>
        private string _gameIdentity = "";

        /// <summary>
        /// Cached value of the "ShowSecretReordered" preference. An empty string means it has not
        /// been read yet.
        /// </summary>
        private string _showSecretReordered = "";

        /// <summary>
        /// These defaults are overwritten in ResetGameUI from GameObj.GameTime. ProcessTimerSecond
        /// compares the remaining time with the first two values.
        /// </summary>
        private int _revealTime1 = 44;
        private int _revealTime2 = 29;
        private int _revealTime3 = 14;

        /// <summary>
        /// Null until HighScores is first read, which loads it from preferences.
        /// </summary>
        private List<RecordProfile> _highScores;
        /// <summary>
        /// Number of stored high-score slots. With a value of 1, only the keys "HighScore0_Name",
        /// "HighScore0_Score" and "HighScore0_Date" are read.
        /// </summary>
        public const int _maxHighScoreNum = 1;
        /// <summary>
        /// Format used both to write and to parse the stored record date.
        /// </summary>
        private const string _hsDateFormat = "dd/MM/yyyy HH:mm:ss";

        /// <summary>
        /// OnSaveInstanceState saves a running game only while this is true. The next-round action
        /// in NextGame clears it.
        /// </summary>
        private bool _paused;
        private GameHelper _gh;

        private bool _hasSignIn;

        /// <summary>
        /// Number of secret tiles the timer has revealed this round, at most two.
        /// ProcessTimerSecond uses it to reveal each tile only once.
        /// </summary>
        private int _gameRevealCount;
        private int _fastTime;
        /// <summary>
        /// 0 shows detailed time across both time views, 1 shows whole seconds only. It comes from
        /// the "DetailedTime" preference.
        /// </summary>
        private int _timeShowMod;

        /// <summary>
        /// Icon set chosen in settings, stored as the integer preference "IconSet" and passed to
        /// each game reset.
        /// </summary>
        private IconSet _iconSet;

        /// <summary>
        /// Set by PauseGame to stop play after the current round, and cleared by ResetGameUI and
        /// AfterWinDialogShown.
        /// </summary>
        private bool _pausing;
        /// <summary>
        /// Most recent next-round view. The eye button in OnCreate shows or hides it.
        /// </summary>
        private NextGameView _ngv;
        /// <summary>
        /// Text view waiting for a sign-in result. OnSignInSucceeded writes the player name into it
        /// once and then drops it.
        /// </summary>
        private TextView _tvLoginUser;
        /// <summary>
        /// _gotNewVers is set by the background version check. _promptNewVers ensures
        /// DecideAlertNewVersion prompts at most once per activity instance.
        /// </summary>
        private bool _gotNewVers = false;
        private bool _promptNewVers = false;

        /// <summary>
        /// While true, the teaching message is added each round. The first real guess clears it and
        /// saves "Teach1" as false.
        /// </summary>
        private bool _teach;

        /// <summary>
        /// Localized store prices, filled in by the background task in OnCreate. Each stays empty
        /// if its lookup fails.
        /// </summary>
        public string AdsPrice = "";
        public string AllTrainingPrice = "";
        public string MultiplayPrice = "";
        public string AnimalIconsPrice = "";

        private ICallbackManager _callbackManager;

        /// <summary>
        /// Sound ids returned by SoundPool.Load in OnCreate. PlaySound plays them by id.
        /// </summary>
        public SoundPool Sounds;
        public int WinSnd;
        public int NewRoundSnd;
        public int FillSnd;
        public int PullSnd;
        public int GameOverSnd;
        public int ClickSnd;
        public int RewardSnd;

        /// <summary>
        /// Views of the score panel. _scoreAnim fades the increment row, and its end handler blanks
        /// the increment texts.
        /// </summary>
        private TextView _tvScore;
        private TextView _tvBonus;
        private LinearLayout _lyScoreAdd;
        private TextView _tvIncre;
        private Animation _scoreAnim;

        #endregion

        #region Properties

        /// <summary>
        /// Created on the first non-retained SetMessage. Its finish handler hides the message.
        /// </summary>
        public EventTimer _messTimer { get; set; }

        public EventTimer _incrementTimer { get; set; }

        public int ScreenWidth { get; set; }
        public int ScreenHeight { get; set; }

        /// <summary>
        /// Side length in pixels of one tile, computed in OnCreate from screen width and capped at
        /// _maxTileSize.
        /// </summary>
        public int TileSize { get; set; }

        /// <summary>
        /// When set, OnSignInSucceeded opens the leaderboard. DisplayLeaderboard clears it.
        /// </summary>
        public bool pendingLeaderboard { get; set; }

        
        public int ButtonImageSize { get; set; }
        
        public ImageView Emo1 { get; set; }
        public ImageView Emo2 { get; set; }
        public ImageView Emo3 { get; set; }
        public ImageView Emo4 { get; set; }
        public ImageView Emo5 { get; set; }
        public ImageView Emo6 { get; set; }

        /// <summary>
        /// One progress view, created on first use and reused with new text by ShowProgreeView.
        /// </summary>
        private ProgressView _progressView { get; set; }

        public bool Teach
        {
            get { return _teach; }
            set { _teach = value; }
        }

        public bool GameEnd
        {
            get { return _gameEnd; }
        }

        /// <summary>
        /// The callback manager is created on first access and the same instance is returned
        /// afterwards.
        /// </summary>
        public ICallbackManager CallbackManager
        {
            get
            {
                if (_callbackManager != null)
                {
                    return _callbackManager;
                }
                _callbackManager = CallbackManagerFactory.Create();
                return _callbackManager;
            }
        }

        public GuessFragment PreviousGuessFragment { get; set; }

        public SecretFragment SecretFragment { get; set; }

        public GAService GAService { get; set; }
        
        public bool HideAwardNotification {
            get { return _hideAwardNotification; }
            set { _hideAwardNotification = value; }
        }

        public bool HideAchiveNotify {
            get { return _hideAchieveNotify; }
            set { _hideAchieveNotify = value; }
        }

        public bool HideLongPress {
            get { return _hideLongPress; }
            set { _hideLongPress = value; }
        }

        public int TimeShowMod {
            get { return _timeShowMod; }
            set { _timeShowMod = value; }
        }

        public IconSet IconSet {
            get { return _iconSet; }
            set { _iconSet = value; }
        }

        public long NoGamePlayed
        {
            get { return _noGamePlayed; }
            set { _noGamePlayed = value; }
        }
        
        public bool HasSignIn
        {
            get { return _hasSignIn; }
            set { _hasSignIn = value; }
        }

        public GameHelper GameHelper {
            get { return _gh; }
            set { _gh = value; }
        }

        public bool Paused {
            get { return _paused; }
            set { _paused = value; }
        }

        public Game MainGameObj {
            get { return _gameObj; }
            set { _gameObj = value; }
        }

        public List<Iitem> RewardedItems {
            get { return _rewardedItems; }
            set { _rewardedItems = value; }
        }

        public Guid GuidNextGame {
            get { return _guidNextGame; }
            set { _guidNextGame = value; }
        }

        public int MaxHighScoreNum { get { return _maxHighScoreNum; } }

        /// <summary>
        /// Stays -1 until the first ResetGameUI measures the layout.
        /// </summary>
        public int GuessHisLayoutHeight { get { return _guessHisLayoutHeight; } }

        #endregion

        #region Stored properties

        public Drawable DrawPlay { get; set; }
        public Drawable DrawPause { get; set; }
        public Drawable DrawRestart { get; set; }
        public Drawable DrawEnd { get; set; }
        public Drawable DrawGiveup { get; set; }
        public Drawable DrawTutorial { get; set; }   

        /// <summary>
        /// Run by the Back or Menu key while the cover is shown. Hiding the cover resets it to
        /// AfterDialogBackDefault, which only multiplayer sets.
        /// </summary>
        public Action AfterDialogClose { get; set; }
        public ChoiceToolbarSet ChoiceToolbarSet { get; set; }

        /// <summary>
        /// Loaded lazily from shared preferences and kept in memory. Callers change the returned
        /// list and then assign it back to HighScores, which runs the setter and saves every entry.
        /// </summary>
        public List<RecordProfile> HighScores {
            get {
                // Each slot is read separately. A slot with score 0, a date that does not parse,
                // or a read that throws is skipped, so a broken slot leaves the list shorter
                // instead of failing.
                if (_highScores == null)
                {
                    _highScores = new List<RecordProfile>();
                    for (int i = 0; i < _maxHighScoreNum; i++)
                    {
                        try
                        {
                            // Keys are built from the slot index, for example "HighScore0_Name"
                            // for slot 0.
                            string name = PreferenceManager.GetDefaultSharedPreferences(this).GetString("HighScore" + i.ToString() + "_Name", "");
                            int score = PreferenceManager.GetDefaultSharedPreferences(this).GetInt("HighScore" + i.ToString() + "_Score", 0);
                            string dt = PreferenceManager.GetDefaultSharedPreferences(this).GetString("HighScore" + i.ToString() + "_Date", "");

                            // A zero score marks an empty slot, which is also the default when the
                            // key is missing.
                            if (score == 0) continue;

                            DateTime date;
                            // The date is parsed with the invariant culture, as the setter writes it.
                            if (!DateTime.TryParseExact(dt, _hsDateFormat, CultureInfo.InvariantCulture,
                                DateTimeStyles.None, out date)) continue;

                            RecordProfile record = new RecordProfile(name, score, date);
                            _highScores.Add(record);
                            
                        }
                        catch (Exception)
                        {
                            //do nothing
                        }
                    }

                    // Highest score first, and the earlier date wins a tie. For example, 900 on
                    // one day sorts above 900 on a later day.
                    _highScores = _highScores.OrderByDescending(x => x.Score).ThenBy(x => x.RecordDate).ToList();
                }
                return _highScores;
            }
            set
            {
                _highScores = value;
                // Every entry is written under the index it holds in the list, and all changes are
                // committed in one step.
                ISharedPreferencesEditor preferencesEditor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                for (int i = 0; i < _highScores.Count; i++)
                {
                    preferencesEditor.Remove("HighScore" + i.ToString() + "_Name");
                    preferencesEditor.Remove("HighScore" + i.ToString() + "_Score");
                    preferencesEditor.Remove("HighScore" + i.ToString() + "_Date");

                    preferencesEditor.PutString("HighScore" + i.ToString() + "_Name", _highScores[i].Name);
                    preferencesEditor.PutInt("HighScore" + i.ToString() + "_Score", _highScores[i].Score);
                    // Written with the invariant culture in the same layout as _hsDateFormat, so
                    // the getter's TryParseExact reads it back whatever the device culture.
                    preferencesEditor.PutString("HighScore" + i.ToString() + "_Date", 
                        String.Format(CultureInfo.InvariantCulture, "{0:dd/MM/yyyy HH:mm:ss}", _highScores[i].RecordDate));
                }
                preferencesEditor.Commit();
            }
        }

        /// <summary>
        /// Score of the top entry, or 0 when no record is stored.
        /// </summary>
        public int HighScore {
            get {
                int highest = 0;
                RecordProfile topRecord = HighScores.FirstOrDefault();
                if (topRecord != null)
                {
                    highest = topRecord.Score;
                }
                return highest;
            }
        }

        #endregion

        /// <summary>
        /// Cancels the main countdown and quits both handler threads, then releases the sound pool
        /// so its loaded samples are freed.
        /// </summary>
        protected override void OnDestroy()
        {
            if (_timeHandler != null)
            {
                _timeHandler.Cancel();
            }
            if (_timeHandlerThread != null)
            {
                _timeHandlerThread.Quit();
            }
            if (_timeHandlerThread2 != null)
            {
                _timeHandlerThread2.Quit();
            }
            if (Sounds != null)
            {
                Sounds.Release();
            }

            base.OnDestroy();
        }

        /// <summary>
        /// LoadInterstitialAds(true) sets _toStartNewGame before showing an ad at game start.
        /// Returning here afterwards starts the deferred standard game once and clears the flag.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            
            if (_toStartNewGame)
            {
                _toStartNewGame = false;
                ShowMainScreen();
                SetupStandardGame();
            }

            if (BlueToothGameManager != null)
            {
                BlueToothGameManager.ResumeService();
            }
        }

        /// <summary>
        /// Builds the whole activity: measures tiles, creates the main game, reads settings and
        /// purchase states, wires views, ads and sounds, starts background checks, and then opens
        /// either the menu or a restored game.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            DisplayMetrics dm = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(dm);
            ScreenWidth = dm.WidthPixels;
            ScreenHeight = dm.HeightPixels;

            // Tile ratio by screen shape. A 1080x1920 phone has ratio 0.5625 and keeps 0.96, so
            // TileSize = 1080 * 0.96 / 6 = 172. A wide non-tablet screen (ratio 0.74 or more) gets
            // 0.75, and other screens at 0.7 or more get 0.88.
            double tileScreenRatio = 0.96;
            double screenWidthHeightRatio = ScreenWidth*1.0/ScreenHeight;
            if (screenWidthHeightRatio >= 0.74 && Resources.GetString(Resource.String.is_tablet) == "n")
            {
                tileScreenRatio = 0.75;
            }
            else if (screenWidthHeightRatio >= 0.7)
            {
                tileScreenRatio = 0.88;
            }

            // Six tiles across make up the row width. For example, a 1536-wide tablet at 0.88
            // gives 225, under the 250 cap.
            TileSize = (int)(ScreenWidth * tileScreenRatio / 6);
            if (TileSize > _maxTileSize) TileSize = _maxTileSize;

            string packageName = PackageName;
            MainGameObj = new Game();
            Log.Info(packageName, "Started...");
            // Logs unhandled managed and Java exceptions under the package name.
            AndroidEnvironment.UnhandledExceptionRaiser += delegate(object sender, RaiseThrowableEventArgs e)
            {
                Log.Error(packageName, e.Exception.Message + "\n" + e.Exception.StackTrace);
            };
            Thread.DefaultUncaughtExceptionHandler = new DefaultExceptionHandler(this);

            // The saved bundle is not handed to the base class. This method reads it itself at the
            // end.
            base.OnCreate(null);
            BackBtnActionDefault = MainGameBackBtnAction;

            // The main game is built and its events wired before any view exists. Handlers that
            // touch views only run later, once the layout is set.
            MainGameObj.InitialiseGame(_secretNum);
            MainGameObj.HaltedHintTriggered += GameObj_HaltedHintTriggered;
            MainGameObj.Board.PropertyChanged += BoardPropertyChangedHandler;
            MainGameObj.ItemList.CollectionChanged += GameItemsChangedHandler;


            // GameObj must point at the main game before UI code such as ResetTimerUI reads it.
            GameObj = MainGameObj;

            FacebookSdk.SdkInitialize(ApplicationContext);

            // SetContentView must come before any FindViewById call below.
            SetContentView(Resource.Layout.Main);
            
            // Reading HighScores here loads the stored records from preferences.
            UpdateHighScoreUI();
            
            // "DetailedTime" true gives mode 0 (detailed), false gives mode 1 (whole seconds).
            bool showDetailTime =  PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("DetailedTime", true);
            _timeShowMod = showDetailTime ? 0 : 1;

            int iconSetNum = PreferenceManager.GetDefaultSharedPreferences(this).GetInt("IconSet", 0);
            _iconSet = (IconSet)iconSetNum;

            _teach = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("Teach1", true);
            _hideAwardNotification = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("HideAwardNotification", false);
            _hideAchieveNotify = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("HideAchNotify", false);
            _hideLongPress = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("HideLongPress", false);
            SoundEnabled = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("Sound", true);
            
            ShowAllAds = SharedPreferenceHelper.GetAdsStatus(this);
            UnlockAllTraining = SharedPreferenceHelper.GetTrainModeStatus(this);
            UnlockAnimalIcons = SharedPreferenceHelper.GetAnimalIconStatus(this);
            UnlockMultiplayFFeature = SharedPreferenceHelper.GetMultiplayFFeatureStatus(this);

            ratemeShown = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("RateMeShown", false);
            ratemeScore = PreferenceManager.GetDefaultSharedPreferences(this).GetInt("RateMeScore", 250);
            
            _tvScore = FindViewById<TextView>(Resource.Id.tvScore);
            _tvBonus = FindViewById<TextView>(Resource.Id.tvBonus);
            _lyScoreAdd = FindViewById<LinearLayout>(Resource.Id.lyScoreAdd);
            _tvIncre = FindViewById<TextView>(Resource.Id.tvIncre);

            // When the score animation ends, the "+increment" texts are blanked.
            _scoreAnim = AnimationUtils.LoadAnimation(this, Resource.Animation.GeneralAlpha);
            _scoreAnim.AnimationEnd += delegate { HideIncrementText(); };

            
            Emo1 = FindViewById<ImageView>(Resource.Id.Emo1);
            Emo3 = FindViewById<ImageView>(Resource.Id.Emo3);
            Emo4 = FindViewById<ImageView>(Resource.Id.Emo4);
            Emo5 = FindViewById<ImageView>(Resource.Id.Emo5);
            Emo6 = FindViewById<ImageView>(Resource.Id.Emo6);
            
            // The choice toolbar is kept at least four tiles wide.
            FindViewById<LinearLayout>(Resource.Id.llChoiceToolbar).SetMinimumWidth(TileSize*4);
            _timeHolder = FindViewById<TextView>(Resource.Id.tvTimeHolder);
            _timeHolder2 = FindViewById<TextView>(Resource.Id.tvTimeHolder2);
            
            // The eye button toggles the next-round view so the finished board can be seen. The
            // cover switches to a more see-through shade while the view is hidden and back when it
            // is shown.
            ImageView imgEye = FindViewById<ImageView>(Resource.Id.imgEye);
            imgEye.Click += delegate
            {
                if (_ngv == null) return;

                if (_ngv.Visibility == ViewStates.Gone)
                {
                    _ngv.Visibility = ViewStates.Visible;
                    FindViewById<RelativeLayout>(Resource.Id.rlWhiteCover).SetBackgroundColor(Color.ParseColor("#E6F4F4F4"));
                    imgEye.SetImageResource(Resource.Drawable.eyeclosed);
                }
                else
                {
                    _ngv.Visibility = ViewStates.Gone;
                    FindViewById<RelativeLayout>(Resource.Id.rlWhiteCover).SetBackgroundColor(Color.ParseColor("#93F4F4F4"));
                    imgEye.SetImageResource(Resource.Drawable.eyeopen);
                }
            };

            // Both fragments come from the static layout, so they exist as soon as SetContentView
            // has run.
            PreviousGuessFragment = (GuessFragment)FragmentManager.FindFragmentById(Resource.Id.lyGuessFragment);
            PreviousGuessFragment.EnableFlip = true;

            SecretFragment = (SecretFragment)FragmentManager.FindFragmentById(Resource.Id.lySecretFragment);

            LinearLayout llChoices = FindViewById<LinearLayout>(Resource.Id.llChoiceToolbar);

            ChoiceToolbarSet = new ChoiceToolbarSet(llChoices);

            // The toolbar is filled from the main board's choices. BoardPropertyChangedHandler
            // rebuilds it when the choice set changes.
            ChoiceToolbarSet.SetupChoiceToolbar(MainGameObj.Board.ChoiceSet.Choices);

            ButtonImageSize = (int) Resources.GetDimension(Resource.Dimension.MenuTileSize);

            GAService = new GAService(this);

            // A banner is added for both Enabled and Pending, so a Pending status shows ads until
            // the purchase check finishes.
            if (ShowAllAds != AdsStatus.Disabled)
            {
                FrameLayout ad = FindViewById<FrameLayout>(Resource.Id.flAdPlaceHolder);
                AdView adView = new AdView(this);
                adView.AdSize = AdSize.SmartBanner;
                adView.AdUnitId = "ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID";
                
                ad.AddView(adView);

                AdRequest.Builder adRequest = new AdRequest.Builder();
                adView.LoadAd(adRequest.Build());
            }
            else
            {
                HideAds();
            }

            // Up to 10 streams can play at once on the music stream.
            Sounds = new SoundPool(10, Android.Media.Stream.Music, 0);

            WinSnd = Sounds.Load(ApplicationContext, Resource.Raw.winround, 1);
            NewRoundSnd = Sounds.Load(ApplicationContext, Resource.Raw.newround, 1);
            FillSnd = Sounds.Load(ApplicationContext, Resource.Raw.fill, 1);
            PullSnd = Sounds.Load(ApplicationContext, Resource.Raw.pull, 1);
            ClickSnd = Sounds.Load(ApplicationContext, Resource.Raw.click, 1);
            GameOverSnd = Sounds.Load(ApplicationContext, Resource.Raw.gameover, 1);
            RewardSnd = Sounds.Load(ApplicationContext, Resource.Raw.reward, 1);
            
            _gh = new GameHelper(this, 1);

            TextView loginText = new TextView(this);
            _gh.setup(this, loginText);

            // Runs off the UI thread. Each Pending purchase state is settled by a blocking store
            // query and saved. A failed query is logged and leaves the state Pending, so the next
            // launch tries again.
            ThreadPool.QueueUserWorkItem(o =>
            {
                if (UnlockAllTraining == TrainModeStatus.Pending)
                {
                    try
                    {
                        Log.Info("Train Mode Purchase Check", "Get user purchase ...");
                        var tt = InAppPurchase.CheckPurchase(InAppPurchase.AllTrainingProductID);
                        tt.Wait();
                        UnlockAllTraining = tt.Result ? TrainModeStatus.Unlocked : TrainModeStatus.NotPurchased;
                        SharedPreferenceHelper.SaveTrainModeStatus(this, UnlockAllTraining);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Train Mode Purchase Check", e.Message + " " + e.StackTrace);
                    }
                }

                if (UnlockAnimalIcons == AnimalIconStatus.Pending)
                {
                    try
                    {
                        Log.Info("Animal Icons Purchase Check", "Get user purchase ...");
                        var tt = InAppPurchase.CheckPurchase(InAppPurchase.AnimalSetProductID);
                        tt.Wait();
                        UnlockAnimalIcons = tt.Result ? AnimalIconStatus.Unlocked : AnimalIconStatus.NotPurchased;
                        SharedPreferenceHelper.SaveAnimalIconStatus(this, UnlockAnimalIcons);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Animal Icons Purchase Check", e.Message + " " + e.StackTrace);
                    }
                }
                
                if (UnlockMultiplayFFeature == MultiplayFullFeatureStatus.Pending)
                {
                    try
                    {
                        Log.Info("Multiplay Purchase Check", "Get user purchase ...");
                        var tt = InAppPurchase.CheckPurchase(InAppPurchase.MultiplayProductID);
                        tt.Wait();
                        UnlockMultiplayFFeature = tt.Result ? MultiplayFullFeatureStatus.Unlocked : MultiplayFullFeatureStatus.NotPurchased;
                        SharedPreferenceHelper.SaveMultiplayFFeatureStatus(this, UnlockMultiplayFFeature);
                    }
                    catch (Exception e)
                    {
                        Log.Error("Multiplay Purchase Check", e.Message + " " + e.StackTrace);
                    }
                }

                // A restored ad removal cannot take down the banner already added above, so the
                // dialog asks for a relaunch.
                if (ShowAllAds == AdsStatus.Pending)
                {
                    try
                    {
                        Log.Info("Ad Remove Purchase Check", "Get user purchase ...");
                        var tt = InAppPurchase.CheckPurchase(InAppPurchase.RemoveAdsProductID);
                        tt.Wait();
                        ShowAllAds = tt.Result ? AdsStatus.Disabled : AdsStatus.Enabled;
                        SharedPreferenceHelper.SaveAdsStatus(this, ShowAllAds);
                        if (ShowAllAds == AdsStatus.Disabled)
                        {
                            RunOnUiThread(() =>
                            {
                                ShowPopUpDialog("",
                                    "Your in-app purchase \"Removal of Ads\" has been restored. Please relaunch the app for it to take effect.",
                                    showOK: true, lostFocusClosed: false, anim: false, solidBack: true);
                            });
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("Ad Remove Purchase Check", e.Message + " " + e.StackTrace);
                    }
                }

                // Each price lookup is independent. A failure or a missing product leaves that
                // price as an empty string.
                try
                {
                    var product = InAppPurchase.GtProductInfo(new[] { InAppPurchase.RemoveAdsProductID }).Result.FirstOrDefault();
                    if (product != null)
                        AdsPrice = product.LocalizedPrice;
                }
                catch { }

                try
                {
                    var product = InAppPurchase.GtProductInfo(new[] { InAppPurchase.AllTrainingProductID }).Result.FirstOrDefault();
                    if (product != null)
                        AllTrainingPrice = product.LocalizedPrice;
                }
                catch { }

                try
                {
                    var product = InAppPurchase.GtProductInfo(new[] { InAppPurchase.MultiplayProductID }).Result.FirstOrDefault();
                    if (product != null)
                        MultiplayPrice = product.LocalizedPrice;
                }
                catch { }

                try
                {
                    var product = InAppPurchase.GtProductInfo(new[] { InAppPurchase.AnimalSetProductID }).Result.FirstOrDefault();
                    if (product != null)
                        AnimalIconsPrice = product.LocalizedPrice;
                }
                catch { }
            });

            // Version check off the UI thread. The prompt is shown only if the menu dialog is
            // visible when the check finishes.
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    _gotNewVers = AppUpdater.NewVersionExists(this);
                    if (_gotNewVers)
                    {
                        RunOnUiThread(() =>
                        {
                            try
                            {
                                if (_GameMenu == null || !_GameMenu.IsVisible) return;
                                DecideAlertNewVersion();
                            }
                            catch (Exception e)
                            {
                                Log.Error(PackageName, "Cannot prompt new version alert.\n" + e.Message + "\n" + e.StackTrace);
                            }
                        });
                    }
                }
                catch (Exception e)
                {
                    Log.Error(PackageName, "Cannot prompt new version alert.\n" + e.Message + "\n" + e.StackTrace);
                }
            });
            
            // The listener is handed the reload action, and a first load is requested straight
            // after setup.
            if (_interstitialAd == null)
            {
                _interstitialAd = new InterstitialAd(this);
                _interstitialAd.AdUnitId = "ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID";
                Action loadIAd = () =>
                {
                    AdRequest iadRequest = new AdRequest.Builder()
                        .Build();
                    _interstitialAd.LoadAd(iadRequest);
                };
                _interstitialAd.AdListener = new InterstitialAdListener(loadIAd);

            }
            AdRequest intRequest = new AdRequest.Builder()
                .Build();
            _interstitialAd.LoadAd(intRequest);
            
            // Starts Play Games sign-in at launch. The result arrives through OnSignInSucceeded or
            // OnSignInFailed.
            _gh.beginUserInitiatedSignIn();
            
            // A fresh start opens the menu. A saved bundle with a nonzero "Score" rebuilds a
            // running game and resumes at the next-round view, matching what OnSaveInstanceState
            // writes.
            if (bundle == null)
            {
                ShowGameMenu(false);
            }
            else
            {
                var recoverscore = bundle.GetInt("Score", 0);
                if (recoverscore == 0)
                {
                    ShowGameMenu(false);
                }
                else
                {
                    ShowMainScreen();
                    SetMainGameType();
                    MainGameObj.ResetGame(_iconSet);
                    MainGameObj.Score = recoverscore;
                    MainGameObj.GameCount = bundle.GetInt("GameCount", 1);
                    MainGameObj.RemainedTime = bundle.GetLong("RemainTime", MainGameObj.RemainedTime);
                    MainGameObj.GameTime = bundle.GetInt("GameTime", 10);
                    MainGameObj.MaxLives = bundle.GetInt("MaxLives", 6);
                    UpdateScoreUI(bundle.GetInt("PrevScore", 0), 0, 0);

                    bool hasSignIn = bundle.GetBoolean("HasSignIn", false);

                    int colorsetnum = bundle.GetInt("ColorNum", 5);
                    if (hasSignIn)
                    {
                        _gh.beginUserInitiatedSignIn();
                    }

                    // Adds choices until the count matches the saved one. For example, 7 saved
                    // with StartChoiceNo 5 makes two AddChoice calls, while a smaller saved count
                    // adds none.
                    int addChoiceCount = colorsetnum - MainGameObj.StartChoiceNo;
                    for (int i = 0; i < addChoiceCount; i++)
                    {
                        MainGameObj.Board.ChoiceSet.AddChoice();
                    }

                    if (addChoiceCount > 0)
                    {
                        // Assigning ChoiceSet to itself passes through the board's setter.
                        // BoardPropertyChangedHandler rebuilds the choice toolbar when a
                        // "ChoiceSet" change is raised.
                        MainGameObj.Board.ChoiceSet = MainGameObj.Board.ChoiceSet;
                    }

                    MainGameObj.LastRoundScore = bundle.GetInt("TimeScore", 0);
                    MainGameObj.LastRoundBonus = bundle.GetInt("GameBonus", 0);

                    Log.Info(GetType().FullName, "Recovered instance state");
                    NextGameDialog();
                }
            }
        }

        /// <summary>
        /// Raised by the game's halted hint, which shows the Emo6 face.
        /// </summary>
        public void GameObj_HaltedHintTriggered(object e)
        {
            SetEmoIcon(Emo6);
        }

        /// <summary>
        /// Points the Back key, the finish handler and the active game and board at single-player
        /// play. It must run before a reset, because ResetGameUI and SubmitGuess read GameObj and
        /// _gameBoard.
        /// </summary>
        public void SetMainGameType()
        {
            BackBtnActionDefault = MainGameBackBtnAction;
            AfterDialogBackDefault = null;
            _proceedAfterGameFinished = ProceedToNextGame;

            GameObj = MainGameObj;
            _gameBoard = MainGameObj.Board;
        }

        /// <summary>
        /// Same switch for training. TrainGameObj must already exist, which ShowTrainGame ensures.
        /// </summary>
        public void SetTrainGameType()
        {
            BackBtnActionDefault = TrainGameBackBtnAction;
            AfterDialogBackDefault = null;
            _proceedAfterGameFinished = EndTrainGame;

            GameObj = TrainGameObj;
            _gameBoard = TrainGameObj.Board;
        }
        
        /// <summary>
        /// Sets only the shared multiplayer handlers. Back runs the end-game confirmation even
        /// while a dialog is shown, because AfterDialogBackDefault is set too. The host and client
        /// setters then choose the game object.
        /// </summary>
        public void SetMultiPlayGameType()
        {
            BackBtnActionDefault = MultiplayGameBackBtnAction;
            AfterDialogBackDefault = MultiplayGameBackBtnAction;
            _proceedAfterGameFinished = MultiPlayEndRound;
        }

        public void SetHostGameType()
        {
            SetMultiPlayGameType();
            GameObj = MultiPlayHostGameObj;
            MultiPlayGameObj = MultiPlayHostGameObj;
            _gameBoard = MultiPlayHostGameObj.Board;
        }

        public void SetClientGameType()
        {
            SetMultiPlayGameType();
            GameObj = MultiPlayClientGameObj;
            MultiPlayGameObj = MultiPlayClientGameObj;
            _gameBoard = MultiPlayClientGameObj.Board;
        }

        /// <summary>
        /// Mode 1 shows plain seconds, so GameTime 60 shows "60" with the second view blank. Mode 0
        /// shows "60:0" and "0".
        /// </summary>
        public void ResetTimerUI()
        {
            if (_timeShowMod == 1)
            {
                _timeHolder.Text = GameObj.GameTime.ToString();
                _timeHolder2.Text = "";
            }
            else
            {
                _timeHolder.Text = GameObj.GameTime + ":0";
                _timeHolder2.Text = "0";
            }
        }

        /// <summary>
        /// Starts a single-player game. Order matters: stop the timer, switch mode, close any
        /// record mark, reset the game, then rebuild the UI and preload guesses. At most one notice
        /// popup is shown. Its close path ends in SetupNewGame(false), which resets the board again
        /// and starts the timer only once every notice is gone.
        /// </summary>
        public void SetupNewGame(bool showPopup = true)
        {
            StopTimer();
            SetMainGameType();
            // A record mark left by a game that ended without a game over is kept, unreported.
            CloseRecordMark();
            MainGameObj.ResetGame(_iconSet);

            UpdateGameInfoUI();
            ResetTimerUI();
            ResetGameUI();
            GATrackMainGame();

            SetVisibleWhiteCover(false, false, "#E6F4F4F4");
            ClearPopupFrameLayout();

            SetRandom4(MainGameObj.Board.Secret);

            ResetGuessCountUI();

            if (_teach)
            {
                AddTeachMessage1();
            }

            if (showPopup && !_hideAchieveNotify)
            {
                Action afterClose = () =>
                {
                    if(checkNoAnimalAwards(true))
                        SetupNewGame(false);
                };

                SetVisibleWhiteCover(true, false, "#E6F4F4F4");
                FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                AchivementNotifyView alert = new AchivementNotifyView(this, afterClose);
                alert.SetGravity(GravityFlags.Center);

                fl.AddView(alert);
                // Returning here skips the round sound. The SetupNewGame(false) call made after
                // the popups plays it.
                return;
            }
            else if (showPopup && !_hideLongPress)
            {
                Action afterClose = () =>
                {
                    if (checkNoAnimalAwards(true))
                        SetupNewGame(false);
                };

                SetVisibleWhiteCover(true, false, "#E6F4F4F4");
                FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                LongPressTipsView alert = new LongPressTipsView(this, afterClose);
                alert.SetGravity(GravityFlags.Center);

                fl.AddView(alert);
                return;
            }
            else if(checkNoAnimalAwards(showPopup))
            {
                // With showPopup false, checkNoAnimalAwards returns true at once, so the timer
                // starts.
                InitialiseGameTimer();
            }

            LoadNewRoundSound();
        }

        /// <summary>
        /// Sends the page name, for example "Game3_1200" for game 3 at score 1200, from a pool
        /// thread.
        /// </summary>
        private void GATrackMainGame()
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                GAService.TrackAppPage("Game" + MainGameObj.GameCount + "_" + MainGameObj.Score);
            });
        }

        /// <summary>
        /// Resets the training board and preloads its guesses the same way as the main game,
        /// without the score UI or notice popups.
        /// </summary>
        public void SetupTrainGame(bool showPopup = true)
        {
            StopTimer();
            SetTrainGameType();
            TrainGameObj.ResetGame(_iconSet);
            ResetGameUI();

            SetVisibleWhiteCover(false, false, "#E6F4F4F4");
            ClearPopupFrameLayout();

            SetRandom4(TrainGameObj.Board.Secret);

            ResetGuessCountUI();

            if (_teach)
            {
                AddTeachMessage1();
            }
            
            ThreadPool.QueueUserWorkItem(o =>
            {
                GAService.TrackAppPage("Training" + TrainGameObj.ChoiceNo);
            });

            LoadNewRoundSound();
        }

        /// <summary>
        /// Returns false after showing the award notice, whose close restarts via
        /// SetupNewGame(false). Returns true when nothing was shown and the caller may go on.
        /// </summary>
        public bool checkNoAnimalAwards(bool showPopup)
        {
            if (showPopup && !_hideAwardNotification && UnlockAnimalIcons != AnimalIconStatus.Unlocked)
            {
                Action afterClose = () => {
                    SetupNewGame(false);
                };
                SetVisibleWhiteCover(true, false, "#E6F4F4F4");
                FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                AwardNotificationView alert = new AwardNotificationView(this, afterClose);
                alert.SetGravity(GravityFlags.Center);
                
                fl.AddView(alert);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Inserts the hint at the top of llMain with tags that DeleteTeachMessage and
        /// AddTeachMessage2 look up. ResetGameUI's RemoveAllViews also removes it.
        /// </summary>
        public void AddTeachMessage1()
        {
            LinearLayout layouts = FindViewById<LinearLayout>(Resource.Id.llMain);
            LinearLayout teachLayout = new LinearLayout(this);
            teachLayout.Tag = "LayoutTeach";

            LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            
            teachLayout.LayoutParameters = lp;

            TextView tv = new TextView(this, null, 0, Resource.Style.TeachingText);

            lp = new LinearLayout.LayoutParams(
                LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);

            tv.LayoutParameters = lp;
            tv.Gravity = GravityFlags.CenterHorizontal;
            tv.Tag = "TextViewTeach";
            tv.Text = "Make Your Guess On Tiles Above";

            teachLayout.AddView(tv);

            layouts.AddView(teachLayout, 0);
        }

        /// <summary>
        /// Runs on the UI thread so pool threads may call it. It does nothing when the hint is
        /// absent.
        /// </summary>
        public void DeleteTeachMessage()
        {
            RunOnUiThread(() =>
            {
                LinearLayout layouts = FindViewById<LinearLayout>(Resource.Id.llMain);
                View teachLayout = layouts.FindViewWithTag("LayoutTeach");
                if (teachLayout == null) return;
                layouts.RemoveView(teachLayout);
            });
        }

        /// <summary>
        /// Changes the hint's text in place, or does nothing if the hint has already gone.
        /// </summary>
        public void AddTeachMessage2()
        {
            LinearLayout teachMessages = FindViewById<LinearLayout>(Resource.Id.llMain);
            TextView tv = (TextView)teachMessages.FindViewWithTag("TextViewTeach");

            if (tv == null) return;

            tv.Text = "Pull Down Any Tiles Above";
        }

        #region UI Updates

        private void UpdateGameInfoUI()
        {
            UpdateScoreUI(MainGameObj.Score);
            UpdateHighScoreUI();
        }

        /// <summary>
        /// Clears per-round state and every history row before a new round. On its first run it
        /// also measures the history row size, which needs llMain to be laid out.
        /// </summary>
        private void ResetGameUI()
        {
            LinearLayout llCurrent = FindViewById<LinearLayout>(Resource.Id.llGuessHis);
            
            // Example: llMain 900 high and TileSize 172 give 900 / 6 = 150, capped at (int)(0.86 *
            // 172) = 147. The text size is then 147 / 2 = 73 by integer division.
            if (_guessHisLayoutHeight == -1)
            {
                LinearLayout lyboard = FindViewById<LinearLayout>(Resource.Id.llMain);
                _guessHisLayoutHeight = lyboard.Height/6;
                int maxLayoutHeight = (int) (0.86*TileSize);
                if (_guessHisLayoutHeight > maxLayoutHeight)
                {
                    _guessHisLayoutHeight = maxLayoutHeight;
                }

                _guessHisTextSize = _guessHisLayoutHeight/2;
                
                LinearLayout llKeyCurrent = FindViewById<LinearLayout>(Resource.Id.llKeyCurrent);
                llKeyCurrent.LayoutParameters.Height = TileSize;
                llKeyCurrent.LayoutParameters.Width = _guessHisLayoutHeight;
                llCurrent.LayoutParameters.Height = TileSize;
                llCurrent.LayoutParameters.Width = _guessHisLayoutHeight;

                FindViewById<TextView>(Resource.Id.tvCurrNum).SetTextSize(ComplexUnitType.Px, _guessHisTextSize);
                FindViewById<TextView>(Resource.Id.tvGuessLeftNum).SetTextSize(ComplexUnitType.Px, _guessHisTextSize);
            }
            
            _gameEnd = false;
            _pausing = false;
            _gameRevealCount = 0;
            _fastTime = 0;
            _numberOfGuess = 0;
            _haltHintCount = 0;

            // Integer arithmetic gives the two reveal moments. GameTime 60 gives 60 / 3 * 2 - 1 =
            // 39 and 60 / 3 - 1 = 19, and GameTime 45 gives 29 and 14.
            _revealTime1 = GameObj.GameTime / 3 * 2 - 1;
            _revealTime2 = GameObj.GameTime / 3 - 1;
            
            llCurrent.SetBackgroundResource(Resource.Drawable.redtilebg);

            HideMessage();

            SetItemToolbar();
            
            PreviousGuessFragment.ResetToBlank();
            SecretFragment.Reset();
            
            LinearLayout llGuessHisAll = FindViewById<LinearLayout>(Resource.Id.llMain);
            // Fragments are removed in one transaction before the views are cleared, using tags
            // built from the current _gameIdentity.
            FragmentTransaction ftGuessHis = FragmentManager.BeginTransaction();

            // Rows are numbered from 1, and llMain holds each of them (and the teaching message at
            // most), so every row of the last round is looked up and removed here.
            for (int i = 1; i <= llGuessHisAll.ChildCount; i++)
            {
                Fragment guessHisFragment = FragmentManager.FindFragmentByTag("GuessHis" + _gameIdentity + i);
                if (guessHisFragment != null)
                {
                    ftGuessHis.Remove(guessHisFragment);
                }
                AllKeyFragment keyHisFragment = (AllKeyFragment)FragmentManager.FindFragmentByTag("KeyHis" + _gameIdentity + i);
                if (keyHisFragment != null)
                {
                    ftGuessHis.Remove(keyHisFragment);
                }
            }
            ftGuessHis.Commit();

            llGuessHisAll.RemoveAllViews();

            ResetEmoIcons();

            // A fresh identity, set after the removal, so rows added from now on never match tags
            // from the round just cleared.
            _gameIdentity = $"{DateTime.Now:ddMMyyHHmmss}";
        }

        /// <summary>
        /// Single-player banner and score panel, then a new game with its notice popups.
        /// </summary>
        public void SetupStandardGame()
        {
            ShowSingleMultiGameBanner();
            ShowStandardScore();
            SetupNewGame();
        }

        public void ShowSingleMultiGameBanner()
        {
            RelativeLayout rlSingleHeader = FindViewById<RelativeLayout>(Resource.Id.rlSingleHeader);
            LinearLayout llGameButton = FindViewById<LinearLayout>(Resource.Id.llGameButton);
            rlSingleHeader.Visibility = ViewStates.Visible;
            llGameButton.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Prepares only the header and score panels. The round itself is started by
        /// StartMultiPlayGame.
        /// </summary>
        public void SetupMultiPlayGame()
        {
            ShowSingleMultiGameBanner();
            ShowPlayerScore();
        }

        /// <summary>
        /// Like a single-player reset, but the preloaded rows come from
        /// MultiPlayGameObj.Random4Guess and the timer starts at once, with no popups.
        /// </summary>
        public void StartMultiPlayGame()
        {
            StopTimer();
            
            ResetTimerUI();

            ResetPlayerScoreBoard();
            ResetGameUI();
            
            SetVisibleWhiteCover(false, false, "#E6F4F4F4");
            ClearPopupFrameLayout();

            SetRandom4(MainGameObj.Board.Secret, MultiPlayGameObj.Random4Guess);

            ResetGuessCountUI();

            InitialiseGameTimer();

            LoadNewRoundSound();
        }

        /// <summary>
        /// Training shows the button bar instead of the header. TrainGameObj is created on first
        /// use with four secret tiles, and its board is subscribed only then, so the handler is
        /// attached once.
        /// </summary>
        public void ShowTrainGame()
        {
            RelativeLayout rlSingleHeader = FindViewById<RelativeLayout>(Resource.Id.rlSingleHeader);
            LinearLayout llGameButton = FindViewById<LinearLayout>(Resource.Id.llGameButton);
            rlSingleHeader.Visibility = ViewStates.Invisible;
            llGameButton.Visibility = ViewStates.Visible;

            if (TrainGameObj == null)
            {
                TrainGameObj = new TrainGameObj();
                TrainGameObj.InitialiseGame(4);
                TrainGameObj.Board.PropertyChanged += BoardPropertyChangedHandler;
            }

            TrainSettingView alert = new TrainSettingView(this);
            ShowPopUp(alert);
        }

        public void ShowPlayerScore()
        {
            FindViewById<LinearLayout>(Resource.Id.llMpScore).Visibility = ViewStates.Visible;
            FindViewById<FrameLayout>(Resource.Id.flStandardScore).Visibility = ViewStates.Gone;
        }

        public void ShowStandardScore()
        {
            FindViewById<LinearLayout>(Resource.Id.llMpScore).Visibility = ViewStates.Gone;
            FindViewById<FrameLayout>(Resource.Id.flStandardScore).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The first player fills the client fields and the second fills the host fields. The
        /// method stops early if the list is null or holds fewer entries.
        /// </summary>
        public void ResetPlayerScoreBoard()
        {
            if (MultiPlayGameObj.Players == null) return;

            Player client = MultiPlayGameObj.Players.FirstOrDefault();
            if (client == null) return;

            FindViewById<TextView>(Resource.Id.tvClientScore).Text = client.Name;
            FindViewById<TextView>(Resource.Id.tvClientGuess).Text = client.Score.ToString();

            Player host = MultiPlayGameObj.Players.ElementAtOrDefault(1);
            if (host == null) return;

            FindViewById<TextView>(Resource.Id.tvHostScore).Text = host.Name;
            FindViewById<TextView>(Resource.Id.tvHostGuess).Text = host.Score.ToString();
        }

        /// <summary>
        /// Restarts both countdowns from GameObj.RemainedTime plus a margin of 80 ms in detailed
        /// mode or 800 ms in seconds mode. For example, 60000 left starts the main timer at 60080.
        /// Threads and handlers are created once and reused.
        /// </summary>
        private void InitialiseGameTimer()
        {
            StopTimer();

            int extraMs = 80;

            if (_timeShowMod == 1)
                extraMs = 800;

            if(_timeHandlerThread == null)
            {
                _timeHandlerThread = new HandlerThread("TimerHandlerThread");
                _timeHandlerThread.Start();
            }

            if (_timeHandler == null)
                _timeHandler = new TimerHandler(_timeHolder, this, _timeHandlerThread.Looper);

            if (_timeHandlerThread2 == null)
            {
                _timeHandlerThread2 = new HandlerThread("TimerHandlerThread2");
                _timeHandlerThread2.Start();
            }

            if (_timeHandler2 == null)
                _timeHandler2 = new TimerHandler2(_timeHolder2, this, _timeHandlerThread2.Looper);

            _timeHandler.Start(GameObj.RemainedTime + extraMs);
            _timeHandler2.Start();
        }

        /// <summary>
        /// Prompts at most once per activity instance. OK opens the store page.
        /// </summary>
        public void DecideAlertNewVersion()
        {
            if (_gotNewVers && !_promptNewVers)
            {
                ShowPopUpDialog(Resources.GetString(Resource.String.Common_Congratulations), "New version is available, Do you want to update?", imageResource: Resource.Drawable.mmcm_icon_host_wins_512, 
                    showOK: true, afterOK: OpenGooglePlay, showCancel: true, anim: false, solidBack: true);

                _promptNewVers = true;
            }
        }

        #endregion

        /// <summary>
        ///     Process every round of countdown timer
        /// </summary>
        /// <param name="remain"></param>
        public void ProcessTimerSecond(long remain)
        {
            if (remain == _revealTime1 && _gameRevealCount < 1)
            {
                _gameRevealCount++;
                RevealSecretAnyOne();
            }
            else if (remain == _revealTime2 && _gameRevealCount < 2)
            {
                _gameRevealCount++;
                RevealSecretAnyOne();
            }

            if (_haltHintCount >= 5)
            {
                _haltHintCount = 1;
                _numberOfGuess = 0;
            }
            else
            {
                _haltHintCount ++;
            }
        }

        private void RevealSecretAnyOne()
        {
            SecretFragment.RevealBasedOnSeq();
        }
        
        /// <summary>
        /// Called by OnKeyDown without a null check. OnCreate sets it before any key can arrive,
        /// and the mode setters replace it.
        /// </summary>
        private Action BackBtnActionDefault;
        private Action AfterDialogBackDefault;

        /// <summary>
        /// Set by the mode setters. Called with the win flag and a message, it returns the action
        /// to run once the board's finish effect ends.
        /// </summary>
        private ProceedAfterGameFinished _proceedAfterGameFinished; 
 
        /// <summary>
        /// Single-player finish handler. It halts the round and adds the played time to
        /// NoGamePlayed, for example GameTime 60 with 22000 ms left adds 38000. A loss leads to the
        /// game-over view. A win scores the round and leads to the next-round view, each shown 200
        /// ms later on the UI thread.
        /// </summary>
        private Action ProceedToNextGame(bool isWin, string gameOverMsg)
        {
            Action endTheGame;
            // HaltRound reads MillisLeft into RemainedTime before the line below uses it, so the
            // order must stay.
            HaltRound();

            NoGamePlayed += (GameObj.GameTime * 1000) - GameObj.RemainedTime;

            if (!isWin)
            {
                endTheGame = delegate
                {
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        System.Threading.Thread.Sleep(200);
                        RunOnUiThread(() =>
                        {
                            SetGameOver(gameOverMsg);
                        });
                    });
                };
            }
            else
            {
                // The face shown depends on CalculateScore, which is given the first reveal
                // moment.
                if (MainGameObj.CalculateScore(_revealTime1))
                {
                    SetEmoIcon(Emo5);
                }
                else
                {
                    SetEmoIcon(Emo4);
                }


                endTheGame = () =>
                {
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        System.Threading.Thread.Sleep(200);
                        RunOnUiThread(() =>
                        {
                            // A new token here makes any earlier next-round view's callback stale
                            // in AfterWinDialogShown.
                            _guidNextGame = Guid.NewGuid();

                            if (ShouldShowIntAd())
                            {
                                LoadInterstitialAds();
                            }

                            NextGameDialog();
                        });
                    });
                };
            }


            // The returned action flips the secret open first and then runs endTheGame.
            return () => RevealSecret(endTheGame);
        }

        /// <summary>
        /// Training finish handler. It always adds a flat 60000 ms of play time, shows the better
        /// face for a win in one attempt or fewer, and opens TrainEndView 200 ms after the secret
        /// flips.
        /// </summary>
        public Action EndTrainGame(bool isWin = false, string gameOverMsg = "")
        {
            _gameEnd = true;
            NoGamePlayed += 60 * 1000;
            
            if (isWin && _gameBoard.AttemptCount <= 1)
            {
                SetEmoIcon(Emo5);
            }
            else if(isWin)
            {
                SetEmoIcon(Emo4);
            }

            Action endTheGame = delegate
            {
                ThreadPool.QueueUserWorkItem(o =>
                {
                    System.Threading.Thread.Sleep(200);
                    RunOnUiThread(() =>
                    {
                        TrainEndView alert = new TrainEndView(this, isWin, gameOverMsg);
                        ShowPopUp(alert);
                    });
                });
            };


            return () => RevealSecret(endTheGame);
        }

        /// <summary>
        /// Adapts the finish-handler signature: no message and no follow-up action, so a loss waits
        /// for results.
        /// </summary>
        private Action MultiPlayEndRound(bool isWin, string gameOverMsg)
        {
            return MultiPlayEndRound(isWin, String.Empty, null);
        }

        /// <summary>
        /// Multiplayer finish. A loss runs the caller's action if given, or otherwise waits for
        /// results and reports the failed guess. A win scores, sets the face and reports the win.
        /// Either way the secret flips first.
        /// </summary>
        public Action MultiPlayEndRound(bool isWin, string gameOverMsg, Action gameOverNxAction)
        {
            Action endTheRound;

            HaltRound();

            if (!isWin)
            {
                if (gameOverNxAction != null)
                {
                    endTheRound = gameOverNxAction;
                }
                else
                {
                    endTheRound = delegate
                    {
                        ShowProgreeView("waiting for results...", true);
                        BlueToothGameManager.RoundEndUpdateFailedGuess();
                    };
                }
            }
            else
            {
                if (GameObj.CalculateScore(_revealTime1))
                {
                    SetEmoIcon(Emo5);
                }
                else
                {
                    SetEmoIcon(Emo4);
                }
                endTheRound = delegate
                {
                    ShowProgreeView("waiting for results...", true);
                    BlueToothGameManager.RoundEndUpdateWin();
                };
            }
            
            return () => RevealSecret(endTheRound);
        }

        /// <summary>
        /// Ends the single-player game. If the score is positive it is submitted to the
        /// leaderboard, and closing a pending record mark adds "NEW RECORD" to the dialog. desc3
        /// and the image stay empty.
        /// </summary>
        private void SetGameOver(String message)
        {
            _gameEnd = true;

            _inHighScores = false;
            string desc3 = "";
            string desc2 = "";
            int newRecordImgRes = 0;
            
            // Reading HighScores loads the stored records if they are not loaded yet.
            List<RecordProfile> getter = this.HighScores;
            Action afterOK = delegate
            {
                AfterGameOverDialog();
            };

            MainGameObj.GameOver = true;
            if (MainGameObj.Score > 0)
            {
                UpdateSignInUserScore(MainGameObj.Score);
                
                if (CloseRecordMark())
                {
                    desc2 = "NEW RECORD";
                }
            }

            GAService.TrackAppPage("GameE" + MainGameObj.GameCount + "_" + MainGameObj.Score);

            PlaySound(GameOverSnd, 1, 1, 0, 0, 1);

            ShowGameOverDialog(message, desc2, desc3, newRecordImgRes, afterOK);

            HideMessage();
        }



        /// <summary>Renames the "currgame" record mark, if the list holds one, and saves it; true when it did.</summary>
        private bool CloseRecordMark()
        {
            // Only the top entry is checked, because NextGame only ever marks the top entry.
            if (!HighScores.Any() || HighScores.First().Name != "currgame") return false;
            HighScores.First().Name = "P1";
            // Assigning the list back runs the setter, which saves the renamed entry.
            HighScores = HighScores;
            return true;
        }

        /// <summary>
        /// Does nothing while sound is off. Otherwise it plays a sound id loaded in OnCreate.
        /// </summary>
        public void PlaySound(int soundID, float leftVolume = 1, float rightVolume = 1, int priority = 0, int loop = 0, float rate = 1)
        {
            if (!SoundEnabled) return;
            
            Sounds.Play(soundID, leftVolume, rightVolume, priority, loop, rate);
        }

        /// <summary>
        /// After game over, a score of 3500 or more with icons still locked plays the reward sound
        /// and shows the reward view. Otherwise a rate prompt may appear. At the 250 threshold, a
        /// score of 300 prompts and raises the threshold to 400. A later score of 400 or more
        /// prompts once more and marks it shown.
        /// </summary>
        public void AfterGameOverDialog()
        {
            if (MainGameObj.Score >= 3500 && UnlockAnimalIcons != AnimalIconStatus.Unlocked)
            {
                Action afterOK = () => { AfterRewardsUnlockedView(); };

                PlaySound(RewardSnd, 1, 1, 0, 0, 1);

                SetVisibleWhiteCover(true, false, "#E6F4F4F4");
                FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                AwardRewardedView alert = new AwardRewardedView(this, afterOK);
                alert.SetGravity(GravityFlags.Center);

                fl.AddView(alert);
            }
            else if (MainGameObj.Score >= ratemeScore && !ratemeShown)
            {
                if (ratemeScore <= 250)
                {
                    ratemeScore = 400;
                    SharedPreferenceHelper.SaveRateMeScore(this, ratemeScore);
                }
                else
                {
                    ratemeShown = true;
                    SharedPreferenceHelper.SaveRateMeShown(this, ratemeShown);
                }
                ShowPopUpDialog("Please\nRate Me", "Do you want to rate me on Google Play?", imageResource: Resource.Drawable.star_100,
                        showOK: true, afterOK: delegate
                        {
                            OpenGooglePlay();
                        }, lostFocusClosed: false, showCancel: true, anim: true, imgBack: Resource.Drawable.mmcm_icon_rate_bg);
            }
        }
        
        public void AfterAwardNotificationDialog()
        {

        }
        
        public void AfterRewardsUnlockedView()
        {
        }

        public void ShowHighScoreView(Action afterClosed = null)
        {
            SetVisibleWhiteCover(true, false, "#E6F4F4F4");
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            HighScoreInputView alert = new HighScoreInputView(this, MainGameObj.Score, afterClosed);
            alert.SetGravity(GravityFlags.Center);

            fl.AddView(alert);
        }

        /// <summary>
        /// Only acts when signed in. Offline, it offers a retry that calls itself again. Online, it
        /// submits the score and then loads the player's own score with a callback that opens the
        /// leaderboard.
        /// </summary>
        public void UpdateSignInUserScore(int score)
        {
            if (_gh.isSignedIn())
            {
                if (!isConnected(this))
                {
                    Action retry = () => { UpdateSignInUserScore(score); };

                    ShowPopUpDialog("", "Cannot submit score to leaderboard because there's no internet connection.\nClick [ok] to retry, [cancel] to cancel submission.",
                        showOK: true, afterOK: retry, lostFocusClosed: false, showCancel: true, solidBack: true);
                    return;
                }
                LeaderBoardResult leader = new LeaderBoardResult(this, score);
                leader.afterSubmit = delegate
                {
                    DisplayLeaderboard();
                };
                GamesClass.Leaderboards.SubmitScore(GameHelper.getApiClient(), Resources.GetString(Resource.String.leaderboard_score_all), score);
                GamesClass.Leaderboards.LoadCurrentPlayerLeaderboardScore(_gh.getApiClient(), Resources.GetString(Resource.String.leaderboard_score_all), 2, 0).SetResultCallback(leader);
            }
        }

        /// <summary>
        /// Clears the pending flag and opens the leaderboard screen with request code 100. Its
        /// result reaches OnActivityResult.
        /// </summary>
        public void DisplayLeaderboard()
        {
            pendingLeaderboard = false;
            StartActivityForResult(GamesClass.Leaderboards.GetLeaderboardIntent(_gh.getApiClient(), Resources.GetString(Resource.String.leaderboard_score_all)), 100);
        }

        #region UI Related
        
        private void RevealSecret(Action actionAfterReveal = null)
        {
            SecretFragment.FlipIt(true, actionAfterReveal);
        }

        /// <summary>
        /// A "ChoiceSet" change rebuilds the toolbar from the active game's board. A
        /// "PreloadedGuess" change passes the remaining guesses, MaxLives minus preloaded guesses,
        /// to UpdateMaxGuessUI.
        /// </summary>
        public void BoardPropertyChangedHandler(object e, MyPropertyChangedEventArgs args)
        {
            switch (args.ChangedProperty)
            {
                case "ChoiceSet":
                    ChoiceToolbarSet.SetupChoiceToolbar(GameObj.Board.ChoiceSet.Choices);
                    break;
                    
                case "PreloadedGuess":
                    UpdateMaxGuessUI(MainGameObj.MaxLives - MainGameObj.Board.PreloadedGuess);
                    break;
            }
        }

        /// <summary>
        /// Hides the secret again and dims every row in llMain to half opacity. The preference is
        /// read from storage only on the first call and cached after that.
        /// </summary>
        private void SecretOrderChangedHandler(object e, ChoiceCombOrderChangedEventArgs args)
        {
            SecretFragment.Reset(true);

            LinearLayout llAll = FindViewById<LinearLayout>(Resource.Id.llMain);
            for (var i = 0; i < llAll.ChildCount; i++)
            {
                llAll.GetChildAt(i).Alpha = 0.5f;
            }

            if (_showSecretReordered == "")
            {
                _showSecretReordered = PreferenceManager.GetDefaultSharedPreferences(this).GetString("ShowSecretReordered", "true");
            }

            if (_showSecretReordered == "false") return;
        }

        private void PromptLastChance()
        {
            ((GuessFragment)FragmentManager.FindFragmentById(Resource.Id.lyGuessFragment)).SetAlertState();
        }

        private void ChoiceGetReplacedHandler(object e, ChoiceGetReplacedEventArgs eargs)
        {
        }
        
        /// <summary>
        /// The score is always shown. The "+increment" and "+bonus" texts change only when
        /// increment is positive, and stay until the score animation ends.
        /// </summary>
        private void UpdateScoreUI(int score, int increment = 0, int bonus = 0)
        {
            _tvScore.Text = score.ToString();

            if (increment > 0)
            {
                _tvIncre.Text = " +" + increment;
                _tvBonus.Text = " +" + bonus;
            }
        }

        private void AnimateScoreUI()
        {
            _lyScoreAdd.StartAnimation(_scoreAnim);
        }

        private void HideIncrementText()
        {
            _tvIncre.Text = " ";
            _tvBonus.Text = " ";
        }

        /// <summary>
        /// Remaining guesses are MaxLives - PreloadedGuess - guessCount + 1. For example, 6 - 4 - 2
        /// + 1 = 1, which turns both panels beige and prompts the last chance.
        /// </summary>
        private void SetGuessCountAndAlertUI(int guessCount)
        {
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.llKeyCurrent);
            LinearLayout llCurrent = FindViewById<LinearLayout>(Resource.Id.llGuessHis);

            FindViewById<TextView>(Resource.Id.tvCurrNum).Text = _gameBoard.GuessCount.ToString();

            int lastguesscount = GameObj.MaxLives - GameObj.Board.PreloadedGuess - guessCount + 1;
            if (lastguesscount <= 1)
            {
                ll.SetBackgroundResource(Resource.Drawable.layout_bg_beigetitle);
                llCurrent.SetBackgroundResource(Resource.Drawable.layout_bg_beigetitle);
                PromptLastChance();
            }

            FindViewById<TextView>(Resource.Id.tvGuessLeftNum).Text = lastguesscount.ToString();
        }

        private void UpdateGameLivesUI(int lives)
        {
        }

        private void UpdateMaxGuessUI(int maxguess)
        {
        }

        /// <summary>
        /// Shows the top stored score, or "0" if it is negative.
        /// </summary>
        public void UpdateHighScoreUI()
        {
            int highestScore = HighScore;
            FindViewById<TextView>(Resource.Id.tvBestScore).Text = (highestScore < 0) ? "0" : highestScore.ToString();
        }
        #endregion

        #region Dialog Creations

        /// <summary>
        /// Builds a themed full-screen dialog from the AlertPane layout. Plain text takes priority
        /// over formatted text, and formatted text gets clickable links. OK runs beforeOK, closes
        /// the dialog and then runs afterOK, in that order. lostFocusClosed controls both outside
        /// taps and the Back key.
        /// </summary>
        public AlertDialog ShowPopUpDialog(string title = "", string text0 = "", Android.Text.ISpanned formatedText0 = null, int imageResource = 0,
            bool showOK = false, Action afterOK = null, bool lostFocusClosed = true,
            bool showCancel = false, List<Button> otherButtons = null, bool anim = true, bool solidBack = false, int imgBack = 0, string okText = "", string cancelText = "", Action beforeOK = null)
        {
            AlertDialog alert = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.SimpleAlertDialog)).Create();

            LinearLayout layout = (LinearLayout)LayoutInflater.Inflate(Resource.Layout.AlertPane, null);

            if (solidBack)
            {
                layout.SetBackgroundColor(Color.ParseColor("#F4F4F4"));
            }

            TextView tvTitle = layout.FindViewById<TextView>(Resource.Id.tvAlertTitle);
            LinearLayout llTitle = layout.FindViewById<LinearLayout>(Resource.Id.llTitle);
            TextView tvAlertText = layout.FindViewById<TextView>(Resource.Id.tvAlertText);


            if (title != "")
            {
                tvTitle.Text = title;
                llTitle.Visibility = ViewStates.Visible;
            }

            if (imageResource != 0)
            {
                ImageView img = layout.FindViewById<ImageView>(Resource.Id.imgAlert);
                img.SetImageResource(imageResource);
                llTitle.Visibility = ViewStates.Visible;

                if (imgBack > 0)
                {
                    img.SetBackgroundResource(imgBack);
                }
            }

            if (text0 != "")
            {
                tvAlertText.Text = text0;
                tvAlertText.Visibility = ViewStates.Visible;
            }
            else if (formatedText0 != null)
            {
                tvAlertText.TextFormatted = formatedText0;
                tvAlertText.MovementMethod = Android.Text.Method.LinkMovementMethod.Instance;
                tvAlertText.Visibility = ViewStates.Visible;
            }

            if (showOK)
            {
                Button bt = layout.FindViewById<Button>(Resource.Id.btAlertOK);
                bt.Visibility = ViewStates.Visible;
                bt.Text = okText != string.Empty ? okText : bt.Text;
                bt.Click += delegate
                {
                    if (beforeOK != null)
                    {
                        beforeOK();
                    }
                    if (alert != null)
                    {
                        alert.Cancel();
                    }
                    if (afterOK != null)
                    {
                        afterOK();
                    }
                };
            }

            if (showCancel)
            {
                Button bt = layout.FindViewById<Button>(Resource.Id.btAlertCancel);
                bt.Visibility = ViewStates.Visible;
                bt.Text = cancelText != string.Empty ? cancelText : bt.Text;
                bt.Click += delegate
                {
                    alert.Cancel();
                };
            }

            if (otherButtons != null)
            {
                LinearLayout holder = layout.FindViewById<LinearLayout>(Resource.Id.llAlertButtonsHolder);

                foreach (Button bt in otherButtons)
                {
                    holder.AddView(bt);
                }
            }

            if (!anim)
            {
                alert.Window.Attributes.WindowAnimations = 0;
            }

            // The layout is set after Show, and the window is then stretched to fill the screen.
            alert.Show();
            alert.SetContentView(layout);
            alert.SetCanceledOnTouchOutside(lostFocusClosed);
            alert.SetCancelable(lostFocusClosed);
            alert.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            return alert;
        }

        /// <summary>
        /// Puts the game-over view above a translucent cover. Its OK runs afterOK, which
        /// SetGameOver sets to AfterGameOverDialog.
        /// </summary>
        public void ShowGameOverDialog(string desc, string desc2, string desc3, int newRecordImage = 0, Action afterOK = null)
        {
            SetVisibleWhiteCover(true, false, "#E6F4F4F4");
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            GameOverView alert = new GameOverView(this, desc, desc2, desc3, newRecordImage, afterOK);
            alert.SetGravity(GravityFlags.Center);
            
            fl.AddView(alert);
        }

        /// <summary>
        /// Shows the next-round view with the eye button and keeps it in _ngv so the eye can toggle
        /// it. It also plays the win sound.
        /// </summary>
        public void NextGameDialog()
        {
            SetVisibleWhiteCover(true, true, "#E6F4F4F4");
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            NextGameView alert = new NextGameView(this);
            alert.SetGravity(GravityFlags.Center);

            _ngv = alert;
            fl.AddView(alert);

            PlaySound(WinSnd, 1, 1, 0, 0, 1);
        }

        private void PauseGame(Button pauseButton, TextView pauseTextView)
        {
        }

        /// <summary>
        /// Shows only the first new scenario. An empty list shows nothing, so afterOK never runs in
        /// that case. NextGame calls it only when the list is non-empty.
        /// </summary>
        public void NextChallengeDialog(List<ScenarioEnum> newScenarios, Action afterOK = null)
        {
            ScenarioEnum? scenario = newScenarios.Cast<ScenarioEnum?>().FirstOrDefault();

            if (scenario == null) return;

            SetVisibleWhiteCover(true, false, "#E6F4F4F4");
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            NextChallengeView alert = new NextChallengeView(this, scenario, afterOK);
            alert.SetGravity(GravityFlags.Center);

            fl.AddView(alert);
        }

        private void CloseDialog(Dialog alert)
        {
            alert.Cancel();
        }

        private void CloseAlertDialog(AlertDialog alert)
        {
            alert.Cancel();
        }

        /// <summary>
        /// Starts the next round only for the current token. A call from an older view returns
        /// without doing anything.
        /// </summary>
        public void AfterWinDialogShown(LinearLayout alert, Guid nextGameGuid)
        {
            if (nextGameGuid != _guidNextGame) return;

            _pausing = false;
            HideMessage();

            if (alert != null)
            {
                FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                fl.RemoveView(alert);
                SetVisibleWhiteCover(false, false, "#E6F4F4F4");
            }
            NextGame();
        }

        /// <summary>
        /// Blocks its caller for two seconds before closing the dialog and then starts the timer on
        /// the UI thread. Called on the UI thread, it would freeze the screen for those two
        /// seconds.
        /// </summary>
        private void AfterScenarioDialogShown(AlertDialog alert)
        {
            System.Threading.Thread.Sleep(2000);
            CloseAlertDialog(alert);

            RunOnUiThread(() =>
            {
                InitialiseGameTimer();
            });
        }

        /// <summary>
        /// Scenarios for the coming round are prepared first. The round action then advances the
        /// game, rebuilds the board, applies the scenario, preloads guesses, updates the record
        /// mark and score, and starts the timer.
        /// </summary>
        private void NextGame()
        {
            IList<ScenarioEnum> newScenarios = MainGameObj.PrepareScenarios();

            Action nextgame = delegate
            {
                _paused = false;
                MainGameObj.NextGame();

                ResetGameUI();
                GATrackMainGame();

                if (newScenarios.Count > 0)
                {
                    ScenarioEnum? scenario = newScenarios.FirstOrDefault();
                    if (scenario != null)
                    {
                        SetMessage(((ScenarioEnum)scenario).ToFriendlyString(_iconSet), false, false);
                    }
                }

                MainGameObj.HandleScenario();

                SetRandom4(MainGameObj.Board.Secret);
                ResetGuessCountUI();

                // The running score is recorded as "currgame". With no record, 500 is added as a
                // new entry. With a top score of 800, a score of 900 takes over the top entry,
                // keeping its date, and the reward sound plays only once per game.
                if (MainGameObj.Score > 0)
                {
                    if (!HighScores.Any())
                    {
                        RecordProfile record = new RecordProfile("currgame", MainGameObj.Score, DateTime.Now);
                        HighScores.Add(record);
                        HighScores = HighScores;
                    }
                    else if (MainGameObj.Score > HighScores.First().Score)
                    {
                        HighScores.First().Name = "currgame";
                        HighScores.First().Score = MainGameObj.Score;
                        HighScores = HighScores;
                        if (!MainGameObj.promptedHighScore)
                        {
                            PlaySound(RewardSnd, 1, 1, 0, 0, 1);
                            MainGameObj.promptedHighScore = true;
                        }
                    }
                }

                UpdateScoreUI(MainGameObj.Score, MainGameObj.LastRoundScore, MainGameObj.LastRoundBonus);
                UpdateHighScoreUI();

                InitialiseGameTimer();

                LoadNewRoundSound();
                AnimateScoreUI();
            };

            // A round that brings a challenge shows it first; its OK starts the round.
            if (newScenarios.Count > 0) NextChallengeDialog(newScenarios.ToList(), nextgame);
            else nextgame();
        }

        /// <summary>
        /// Plays the round sound at 1.5 times normal rate.
        /// </summary>
        private void LoadNewRoundSound()
        {
            PlaySound(NewRoundSnd, 1, 1, 0, 0, 1.5f);
        }

        /// <summary>
        /// Example: MaxLives 6 with 4 preloaded guesses shows 2 guesses left and 5 as the current
        /// guess number.
        /// </summary>
        private void ResetGuessCountUI()
        {
            FindViewById<TextView>(Resource.Id.tvGuessLeftNum).Text = (GameObj.MaxLives - GameObj.Board.PreloadedGuess).ToString();
            FindViewById<TextView>(Resource.Id.tvCurrNum).Text = (GameObj.Board.PreloadedGuess + 1).ToString();
        }

        /// <summary>
        /// Buttons are only added, never removed. After the add loop, each button's count is set
        /// from the current items, and a kind no longer held gets 0.
        /// </summary>
        private void SetItemToolbar()
        {
            LinearLayout llItemToolbar = FindViewById<LinearLayout>(Resource.Id.llItemToolbar);
            Dictionary<string, int> svitems = GroupGameItemsList();
            // One button per item kind, added the first time that kind is held; all share one group.
            foreach (string itemName in GetUniqueGameItemsList())
            {
                if (_itemToolbars.Exists(x => x.ItemName == itemName)) continue;
                var itb = new ItemToolbar(this, itemName, 0) { ItemToolbarList = _itemToolbars, LayoutParameters = new LinearLayout.LayoutParams(TileSize, TileSize) };
                // The key-reveal item gets its own image, and every other kind uses the
                // secret-reveal image.
                itb.SetBackgroundResource(itemName == "ShowKeyOnTileItem" ? Resource.Drawable.RevealKey : Resource.Drawable.RevealSecret);
                _itemToolbars.Add(itb);
                llItemToolbar.AddView(itb);
            }
            for (int i = 0; i < llItemToolbar.ChildCount; i++)
            {
                if (!(llItemToolbar.GetChildAt(i) is ItemToolbar child)) continue;
                if (!svitems.ContainsKey(child.ItemName))
                {
                    child.ItemCount = 0;
                }
                else
                {
                    child.ItemCount = svitems[child.ItemName];
                }
            }
        }

        /// <summary>
        /// Counts items per name, for example two of one kind and one of another give {A: 2, B: 1}.
        /// </summary>
        private Dictionary<string, int> GroupGameItemsList()
        {
            Dictionary<string, int> gameItemCount = new Dictionary<string, int>();
            foreach (Iitem item in MainGameObj.ItemList)
            {
                if (gameItemCount.ContainsKey(item.ItemName))
                {
                    gameItemCount[item.ItemName] += 1;
                }
                else
                {
                    gameItemCount[item.ItemName] = 1;
                }
            }

            return gameItemCount;
        }

        /// <summary>
        /// Item names in the order they were first seen, without repeats.
        /// </summary>
        private List<string> GetUniqueGameItemsList()
        {
            List<string> uniqueItems = new List<string>();
            foreach (Iitem item in MainGameObj.ItemList)
            {
                if (!uniqueItems.Contains(item.ItemName))
                {
                    uniqueItems.Add(item.ItemName);
                }
            }

            return uniqueItems;
        }

        /// <summary>
        /// Reacts only to removals. Each removed item decrements the first button with the same
        /// name.
        /// </summary>
        public void GameItemsChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Remove) return;

            LinearLayout itemToolbar = (LinearLayout)FindViewById(Resource.Id.llItemToolbar);
            foreach (Iitem item in e.OldItems)
            {
                for (int i = 0; i < itemToolbar.ChildCount; i++)
                {
                    if (!(itemToolbar.GetChildAt(i) is ItemToolbar child)) continue;
                    if (child.ItemName == item.ItemName)
                    {
                        child.MinusItem();
                        break;
                    }
                }
            }
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            return false;
        }

        private void ResetEmoIcons()
        {
            Emo1.Visibility = ViewStates.Visible;
            
            Emo3.Visibility = ViewStates.Gone;
            Emo4.Visibility = ViewStates.Gone;
            Emo5.Visibility = ViewStates.Gone;
            Emo6.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// No change after a win. Otherwise four or more correct or partly correct keys show Emo3,
        /// and fewer show Emo1. res must hold both keys.
        /// </summary>
        private void DecideEmoAfterWin(Dictionary<string, List<int>> res, Board gameBoard)
        {
            if (gameBoard.IsWin) return;

            if (res["AbsoluteCorrect"].Count + res["PartlyCorrect"].Count >= 4)
            {
                SetEmoIcon(Emo3);
            }
            else
            {
                SetEmoIcon(Emo1);
            }
        }

        /// <summary>
        /// Same rule per guess, but it is also skipped once the halted hint has fired, so Emo6
        /// stays on screen.
        /// </summary>
        private void DecideEmoEachGuess(Dictionary<string, List<int>> res, Board gameBoard)
        {
            if (gameBoard.IsWin || GameObj.HaltedHint) return;
            
            if (res["AbsoluteCorrect"].Count + res["PartlyCorrect"].Count >= 4)
            {
                SetEmoIcon(Emo3);
            }
            else
            {
                SetEmoIcon(Emo1);
            }
        }

        /// <summary>
        /// Hides the faces it manages and then shows the one passed in.
        /// </summary>
        public void SetEmoIcon(ImageView Emo)
        {
            Emo1.Visibility = ViewStates.Gone;
            Emo3.Visibility = ViewStates.Gone;
            Emo4.Visibility = ViewStates.Gone;
            Emo5.Visibility = ViewStates.Gone;
            Emo6.Visibility = ViewStates.Gone;
            Emo.Visibility = ViewStates.Visible;

        }

        /// <summary>
        /// To submit the current guess
        /// </summary>
        /// <param name="preload">True if it is a random pre-existing guess</param>
        /// <returns>True if the submission is successful, otherwise false..</returns>
        public bool SubmitGuess(bool preload = false, bool flipTile = true, Dictionary<string,List<int>> result = null, bool IsUserGuess = false)
        {
            // Does nothing and returns false unless the board accepts its last guess.
            if (!_gameBoard.LastGuessIsValid()) return false;

            // The first guess that is not preloaded removes the hint and saves "Teach1" as false
            // on a pool thread.
            if (!preload && _teach)
            {
                _teach = false;
                DeleteTeachMessage();
                ThreadPool.QueueUserWorkItem(o =>
                {
                    ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                    editor.PutBoolean("Teach1", false);
                    editor.Commit();
                });
            }

            Guess currGuess = _gameBoard.GetLastGuess();
            if (result == null)
            {
                result = _gameBoard.CheckResult();
            }
            // Preloaded and non-user guesses are committed with AddNewGuess and get a history row.
            // User guesses only raise AttemptCount, feed the halt-hint count and set the face.
            if (!IsUserGuess)
            {
                _gameBoard.AddNewGuess();
            }
            else
            {
                _gameBoard.AttemptCount++;
                if (_numberOfGuess > _noGuessThreshold)
                {
                    GameObj.NotifyHaltedHint();
                }
                else
                {
                    _numberOfGuess++;
                }
                DecideEmoEachGuess(result, _gameBoard);
            }

            // A winning guess stops the timer and passes the finish handler's action to the guess
            // fragment, which runs it after its effect. The GameOver check ignores guesses made
            // after the game has ended.
            if (_gameBoard.IsWin && !GameObj.GameOver)
            {
                StopTimer();
                Action tellAction = _proceedAfterGameFinished(true, "You didn't guess it correctly");
                PreviousGuessFragment.ShowEffectAndDisablePullDOwn(false, tellAction);
                return true;
            }

            if(IsUserGuess) return true; //is User Guess returns here

            // Preloaded rows take ids 1, 2, 3 and so on. Each row's layout Id doubles as the
            // fragment container id and as the suffix of the "GuessHis" and "KeyHis" tags that
            // ResetGameUI looks up later.
            int guessNo = _gameBoard.GuessCount - 1;

            LinearLayout layoutMain = FindViewById<LinearLayout>(Resource.Id.llMain);
            LinearLayout layoutHistory = new LinearLayout(this)
            {
                LayoutParameters =
                    new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent, _guessHisLayoutHeight),
                Orientation = Orientation.Horizontal,
                Id = guessNo
            };

            layoutMain.AddView(layoutHistory, 0);

            GuessFragment guessfrag = new GuessFragment();
            guessfrag.DefaultGuess = currGuess;

            AllKeyFragment keyfrag = new AllKeyFragment();
            keyfrag.Keys = result;
            keyfrag.RelativeGuess = guessfrag;
            guessfrag.Mode = GuessFragmentMode.history;

            LinearLayout layoutHistoryNo = new LinearLayout(this)
            {
                LayoutParameters = new LinearLayout.LayoutParams(_guessHisLayoutHeight, _guessHisLayoutHeight)
            };
            layoutHistoryNo.SetGravity(GravityFlags.Center);
            layoutHistoryNo.SetBackgroundResource(Resource.Drawable.redtilebg);
            TextView tv = new TextView(this, null, 0, Resource.Style.GuessHisNumberText)
            {
                LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent),
                Text = guessNo.ToString()
            };

            tv.SetTextSize(ComplexUnitType.Px, _guessHisTextSize);
            layoutHistoryNo.AddView(tv);

            FragmentTransaction fragTransaction = FragmentManager.BeginTransaction();

            // The number cell is added before the fragments so that it stays first in the row.
            layoutHistory.AddView(layoutHistoryNo); // must be added before adding fragment

            // Guess and key fragments go into the row by its Id, with tags that ResetGameUI later
            // removes.
            fragTransaction.Add(layoutHistory.Id, guessfrag, "GuessHis" + _gameIdentity + layoutHistory.Id);
            fragTransaction.Commit();


            FragmentTransaction fragTransaction2 = FragmentManager.BeginTransaction();

            fragTransaction2.Add(layoutHistory.Id, keyfrag, "KeyHis" + _gameIdentity + layoutHistory.Id);

            fragTransaction2.Commit();

            // Only a real guess raises the game's guess count. A preloaded row plays the effect
            // only when flipTile is set, which SetRandom4 does for the last row.
            if (!preload)
            {
                GameObj.GuessCount++;
                PreviousGuessFragment.ShowEffectAndDisablePullDOwn();
            }
            else if (flipTile)
            {
                PreviousGuessFragment.ShowEffectAndDisablePullDOwn();
            }

            return true;
        }

        #endregion

        #region Stop Timer

        /// <summary>
        /// Safe to call before the timers exist. The main countdown is cancelled, and the second
        /// timer is cancelled with false. GameTimeFinished cancels it with true instead.
        /// </summary>
        public void StopTimer()
        {
            if (_timeHandler != null)
                _timeHandler.Cancel();
            if (_timeHandler2 != null)
                _timeHandler2.Cancel(false);
        }
        #endregion

        #region Back Button Action

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Both keys run the same branches, but for the last one, which swallows the Back key.
            bool isBack = keyCode == Keycode.Back;
            bool isMenu = keyCode == Keycode.Menu;
            if ((isMenu || isBack) && !_dialogShown)
            {
                BackBtnActionDefault();
                return true;
            }
            if ((isMenu || isBack) && _dialogShown && AfterDialogClose != null)
            {
                AfterDialogClose();
                return true;
            }
            if (isBack) return false;
            return base.OnKeyDown(keyCode, e);

        }

        /// <summary>
        /// A transparent popup gets the translucent cover, and an opaque one gets a solid cover.
        /// Showing the cover first clears any earlier popups.
        /// </summary>
        public void ShowPopUp(LinearLayout popup, bool transparent = true)
        {
            if (!transparent)
            {
                SetVisibleWhiteCover(true, false, "#F4F4F4");
            }
            else
            {
                SetVisibleWhiteCover(true, false, "#E6F4F4F4");
            }
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            popup.SetGravity(GravityFlags.Center);
            fl.AddView(popup);
        }

        /// <summary>
        /// Back during single-player opens the game options popup, and during training it opens the
        /// training options popup.
        /// </summary>
        private void MainGameBackBtnAction()
        {
            ShowPopUp(new GameOptionView(this));
        }

        private void TrainGameBackBtnAction()
        {
            ShowPopUp(new TrainOptionView(this));
        }

        /// <summary>
        /// Asks for confirmation. Ending then closes the Bluetooth game, returns to the menu and
        /// shows an interstitial whenever ads are on, whatever the play time.
        /// </summary>
        private void MultiplayGameBackBtnAction()
        {
            if (BlueToothGameManager == null) return;

            Action endGameAction = () =>
            {
                BlueToothGameManager.EndGame();
                SetVisibleWhiteCover(false, false, "#E6F4F4F4");
                ClearPopupFrameLayout();
                ShowGameMenu(false);

                if (ShudShowIntAdIgnPlay())
                {
                    LoadInterstitialAds();
                }
            };

            BlueToothGameManager.ShowConfirmEndGamePopup(endGameAction);
        }

        /// <summary>
        /// Only 1, 2 and 3 get "st", "nd" and "rd". Every other number gets "th", for example
        /// "4th".
        /// </summary>
        private string ReturnOrderedNumString(int num)
        {
            string suffix = "th";

            if (num == 1)
                suffix = "st";
            else if (num == 2)
                suffix = "nd";
            else if (num == 3)
                suffix = "rd";

            return num.ToString() + suffix;
        }

        /// <summary>
        /// Shows the tutorial dialog. When cancelable is false it must be closed by its button,
        /// whose label is closeButtonName and which runs afterClose.
        /// </summary>
        public void ShowTutorial(string closeButtonName = "", Action afterClose = null, bool cancelable = true)
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            var tutorialSetting = new TutorialFragment1(closeButtonName, cancelable)
            {
                AfterClose = afterClose
            };
            tutorialSetting.Show(ft, "Tutorial1");

        }

        #endregion

        #region Navigations
        private void ShowShop()
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();
            var shopFrag = new ShopFragment();
            shopFrag.Show(ft, "Shop");

        }

        /// <summary>
        /// Latest menu dialog. The version check and OnSignInSucceeded look at it.
        /// </summary>
        public WelcomeScreenFragment _GameMenu;

        public void ShowMainScreen()
        {
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.mainwrap);
            ll.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Builds the menu and its actions. StartGame shows the tutorial only on the first run,
        /// saving "TutorShown" before showing it, and the game begins once the tutorial closes. An
        /// interstitial may be shown first, which defers the start to OnResume.
        /// </summary>
        private WelcomeScreenFragment CreateGameMenu(bool canCancel)
        {
            return new WelcomeScreenFragment
            {
                Cancelable = canCancel,

                StartGame = () =>
                {
                    bool tutorShown = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("TutorShown", false);

                    Action afterTutorial = () =>
                    {
                        if (ShouldShowIntAd())
                        {
                            StartGameShowAd();
                        }
                        else
                        {
                            ShowMainScreen();
                            SetupStandardGame();
                        }
                    };

                    if (tutorShown == true)
                    {
                        afterTutorial();
                        return;
                    }

                    ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                    editor.PutBoolean("TutorShown", true);
                    editor.Commit();


                    ShowTutorial("Start Game", afterTutorial, false);

                },
                TrainGame = () =>
                {
                    ShowMainScreen();
                    ShowTrainGame();
                },
                LearnGame = () =>
                {
                    ShowTutorial();
                    ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                    editor.PutBoolean("TutorShown", true);
                    editor.Commit();
                },
                ViewShop = () =>
                {
                    ShowShop();

                },
                Records = () =>
                {
                    SetVisibleWhiteCover(true, false, "#FFFFFF");
                    FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
                    Action afterClose = () =>
                    {
                        ShowGameMenu(true);
                    };

                    HighScoreView alert = new HighScoreView(this, afterClose);
                    alert.SetGravity(GravityFlags.Center);

                    fl.AddView(alert);
                    LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.mainwrap);
                    ll.Visibility = ViewStates.Visible;
                
                }
            };
        }

        /// <summary>
        /// Each call builds a new menu dialog and hides the game screen behind it.
        /// </summary>
        public void ShowGameMenu(bool canCancel = false)
        {
            FragmentTransaction ft = FragmentManager.BeginTransaction();

            _GameMenu = CreateGameMenu(canCancel);

            _GameMenu.Show(ft, "WelcomeScreen");
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.mainwrap);
            ll.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Does nothing if no menu dialog has been shown.
        /// </summary>
        public void HideGameMenu()
        {
            if (_GameMenu == null || _GameMenu.Dialog == null)return;
            _GameMenu.Dialog.Cancel();
        }

        #endregion


        /// <summary>
        /// Saves state only for a paused, running game with a positive score, which is the case
        /// OnCreate restores. The previous score is parsed from the score text, and 0 is used if
        /// the text does not parse.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            if (MainGameObj.Score > 0 && !MainGameObj.GameOver && _paused)
            {
                outState.PutInt("TimeScore", MainGameObj.LastRoundScore);
                outState.PutInt("GameBonus", MainGameObj.LastRoundBonus);
                outState.PutInt("Score", MainGameObj.Score);
                outState.PutInt("GameCount", MainGameObj.GameCount);
                outState.PutLong("RemainTime", MainGameObj.RemainedTime);
                outState.PutInt("GameTime", MainGameObj.GameTime);
                outState.PutInt("MaxLives", MainGameObj.MaxLives);
                outState.PutInt("ColorNum", MainGameObj.Board.ChoiceSet.Choices.Count);
                int formerScore = 0;
                int.TryParse(_tvScore.Text, out formerScore);
                outState.PutInt("PrevScore", formerScore);

                outState.PutBoolean("HasSignIn", HasSignIn);

                Log.Info(GetType().FullName, "Saved instance state");
            }

            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Asks the active board's choice set for preloaded guesses and their keys, then submits
        /// them.
        /// </summary>
        private void SetRandom4(ChoiceCombination secret)
        {
            List<ChoiceSetWithKey> res = GameObj.Board.ChoiceSet.Get4RandomChoices(secret, GameObj.PreloadGuessRandom);
            SetRandom4(secret, res);
        }

        /// <summary>
        /// Submits every row but the last without the flip effect and the last one with it. For
        /// example, 4 rows give three silent rows, one flip, and PreloadedGuess = 4. res must hold
        /// at least one entry, because res[resCount - 1] is indexed.
        /// </summary>
        private void SetRandom4(ChoiceCombination secret, List<ChoiceSetWithKey> res)
        {
            int resCount = res.Count;
            for (int i = 0; i < resCount - 1; i++)
            {
                PreviousGuessFragment.PutChoices(res[i].Choices);
                SubmitGuess(true, false, res[i].Keys, false);
            }

            PreviousGuessFragment.PutChoices(res[resCount - 1].Choices);
            SubmitGuess(true, true, res[resCount - 1].Keys, false);
            GameObj.Board.PreloadedGuess = resCount;
        }

        /// <summary>
        /// Showing the cover clears old popups, marks a dialog as shown and sets the eye button.
        /// Hiding it clears the flag and resets AfterDialogClose to the mode's default.
        /// </summary>
        public void SetVisibleWhiteCover(bool visible, bool showEye = false, string color = "#E6F4F4F4")
        {
            RelativeLayout rl = FindViewById<RelativeLayout>(Resource.Id.rlWhiteCover);
            if (visible)
            {
                rl.SetBackgroundColor(Color.ParseColor(color));
                ClearPopupFrameLayout();
                rl.Visibility = ViewStates.Visible;
                _dialogShown = true;
                ImageView img = FindViewById<ImageView>(Resource.Id.imgEye);
                if (showEye)
                {
                    img.Visibility = ViewStates.Visible;
                }
                else
                {
                    img.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                rl.Visibility = ViewStates.Gone;
                _dialogShown = false;
                AfterDialogClose = AfterDialogBackDefault;
            }
        }

        /// <summary>
        /// The first two children of the popup holder are kept. With 5 children, the 3 from index 2
        /// on are removed, and 2 or fewer leaves it unchanged.
        /// </summary>
        public void ClearPopupFrameLayout()
        {
            FrameLayout ll = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            int layoutCount = ll.ChildCount;
            if (layoutCount <= 2) return;
            ll.RemoveViews(2, layoutCount - 2);
        }

        /// <summary>
        /// These module callbacks do nothing except on failure, which calls loadDisplayAd.
        /// </summary>
        public void OnModuleFailed()
        {
            loadDisplayAd();
        }

        public void OnModuleLoaded()
        {
        }

        public void OnModuleClosed()
        {
        }

        public void OnModuleCached()
        {
        }

        private void loadDisplayAd()
        {
        }

        /// <summary>
        /// True only when an active network reports that it is connected.
        /// </summary>
        private bool isConnected(Context context)
        {
            ConnectivityManager cm = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
            NetworkInfo netInfo = cm.ActiveNetworkInfo;
            return netInfo != null && netInfo.IsConnected;
        }

        public void OnSignInFailed()
        {
            Log.Info(this.PackageName, "User sign in failed");
        }

        /// <summary>
        /// Fills a waiting login label once, marks the user as signed in, updates the menu's
        /// sign-in state and opens a pending leaderboard. Without a menu it returns before setting
        /// HasSignIn.
        /// </summary>
        public void OnSignInSucceeded()
        {
            Log.Info(PackageName, "User has signed in");
            if (_tvLoginUser != null)
            {
                _tvLoginUser.Text = "Logged in as " + GamesClass.Players.GetCurrentPlayer(GameHelper.getApiClient()).DisplayName;
                _tvLoginUser = null;
            }
            if (_GameMenu == null) return;
            HasSignIn = true;
            _GameMenu.SetSignInState(this);
            if (pendingLeaderboard)
            {
                DisplayLeaderboard();
            }
        }
        
        /// <summary>
        /// Forwards each result to the game helper, the Facebook callback manager and in-app
        /// billing, in that order.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result responseCode, Intent intent)
        {
            base.OnActivityResult(requestCode, responseCode, intent);
            _gh.onActivityResult(requestCode, (int)responseCode, intent);

            if (CallbackManager != null)
            {
                CallbackManager.OnActivityResult(requestCode, (int)responseCode, intent);
            }
            
            InAppBillingImplementation.HandleActivityResult(requestCode, responseCode, intent);
        }

        /// <summary>
        /// Show settings dialog
        /// </summary>
        public void ShowSettingView()
        {
            SetVisibleWhiteCover(true, false, "#FFFFFF");
            FrameLayout fl = FindViewById<FrameLayout>(Resource.Id.flPopupHolder);
            SettingView alert = new SettingView(this);

            alert.SetGravity(GravityFlags.Center);

            fl.AddView(alert);
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.mainwrap);
            ll.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Remembers which label should show the player name once sign-in succeeds.
        /// </summary>
        public void SignInUser(TextView srcText)
        {
            _tvLoginUser = srcText;
            GameHelper.beginUserInitiatedSignIn();
        }

        /// <summary>
        /// Replaces the default message with text, blinking forever if requested. A retained
        /// message stays until HideMessage is called. Otherwise the single message timer is
        /// restarted, so only the latest message's timer runs.
        /// </summary>
        public void SetMessage(string text, bool retain = false, bool blink = false)
        {
            LinearLayout defaultM = FindViewById<LinearLayout>(Resource.Id.llDefaultMessage);
            defaultM.Visibility = ViewStates.Invisible;
            LinearLayout messager = FindViewById<LinearLayout>(Resource.Id.llUpdateMessage);
            messager.Visibility = ViewStates.Visible;


            TextView display = FindViewById<TextView>(Resource.Id.tvMessage);
            display.Text = text;

            if (blink)
            {
                Animation anim = AnimationUtils.LoadAnimation(this, Resource.Animation.fadeout);
                anim.RepeatMode = RepeatMode.Reverse;
                anim.RepeatCount = Animation.Infinite;
                anim.Duration = 1000;

                display.StartAnimation(anim);
            }

            if (retain) return;

            if (_messTimer == null)
            {
                _messTimer = new EventTimer(6000, 15000);
                _messTimer.OnFinished += delegate {
                    HideMessage();
                };
            }
            _messTimer.Cancel();
            _messTimer.Start();
        }

        /// <summary>
        /// Restores the default message and stops any blink animation.
        /// </summary>
        public void HideMessage()
        {
            LinearLayout defaultM = FindViewById<LinearLayout>(Resource.Id.llDefaultMessage);
            defaultM.Visibility = ViewStates.Visible;
            LinearLayout messager = FindViewById<LinearLayout>(Resource.Id.llUpdateMessage);
            messager.Visibility = ViewStates.Gone;
            TextView display = FindViewById<TextView>(Resource.Id.tvMessage);
            display.ClearAnimation();
        }

        /// <summary>
        /// Shows a retained, blinking notice that the game will pause after this round.
        /// </summary>
        public void PauseGame()
        {
            _pausing = true;
            SetMessage("Game Paused\nAfter This Round", true, true);
        }
        
        
        #region InterstitialAds
        /// <summary>
        /// Shows the interstitial only if one is loaded. It then zeroes the play time, saves
        /// "ShowAds" as false and records whether a game should start on return. Returns false when
        /// no ad was ready.
        /// </summary>
        public bool LoadInterstitialAds(bool toStartGame = false)
        {
            if (_interstitialAd != null && _interstitialAd.IsLoaded)
            {
                NoGamePlayed = 0;
                ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                editor.PutBoolean("ShowAds", false);
                editor.Commit();
                _toStartNewGame = toStartGame;
                _interstitialAd.Show();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Example: 250000 ms played with ads on is above 240000, so true.
        /// </summary>
        public bool ShouldShowIntAd()
        {
            return (ShowAllAds != AdsStatus.Disabled && NoGamePlayed > IntAdsTime);
        }

        /// <summary>
        /// Ignores play time and checks only whether ads are disabled.
        /// </summary>
        public bool ShudShowIntAdIgnPlay()
        {
            return (ShowAllAds != AdsStatus.Disabled);
        }

        #endregion

        /// <summary>
        /// Marks the main game as over and stops the timers, without any dialog.
        /// </summary>
        public void EndGame()
        {
            MainGameObj.GameOver = true;
            StopTimer();
        }

        /// <summary>
        /// Starts the game at once when no ad is ready. Otherwise the start waits for OnResume.
        /// </summary>
        public void StartGameShowAd()
        {
            if (!LoadInterstitialAds(true))
            {
                ShowMainScreen();
                SetupStandardGame();
            }
        }

        bool _toStartNewGame = false;

        InterstitialAd _interstitialAd;

        /// <summary>
        /// Opens the share chooser with the app's link text from resources.
        /// </summary>
        public void ShowLineExtension()
        {
            var i = new Intent(Intent.ActionSend);
            i.SetType("text/plain");
            i.PutExtra(Intent.ExtraText, Resources.GetString(Resource.String.MastermindCrazyAppURL));
            StartActivity(Intent.CreateChooser(i, "Share via"));
        }

        /// <summary>
        /// Opens this package's store page through a market URI.
        /// </summary>
        public void OpenGooglePlay()
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + this.PackageName);

            Intent gpintent = new Intent(Intent.ActionView, uri);
            StartActivity(gpintent);
        }

        /// <summary>
        /// Hides the banner holder and adds a dimension-based padding to the root and the header in
        /// place of the ad space.
        /// </summary>
        private void HideAds()
        {
            FrameLayout flAdHolder = FindViewById<FrameLayout>(Resource.Id.flAdPlaceHolder);
            flAdHolder.Visibility = ViewStates.Gone;

            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.llMainRoot);
            int extrapadding = this.Resources.GetDimensionPixelSize(Resource.Dimension.FHmarginbottom);
            ll.SetPadding(0, extrapadding, 0, extrapadding);

            LinearLayout llSingleHeader = FindViewById<LinearLayout>(Resource.Id.llSingleHeader);
            llSingleHeader.SetPadding(0, extrapadding, 0, 0);
        }

        /// <summary>
        /// Called when the countdown expires. The second timer is cancelled first. The _gameEnd
        /// guard stops a round that has already ended, by a win or a halt, from being finished
        /// twice. The time views are then zeroed and the finish action runs.
        /// </summary>
        public void GameTimeFinished()
        {
            _timeHandler2.Cancel(true);
            if (_gameEnd == true) return;

            Action tellAction = _proceedAfterGameFinished(false, "You didn't guess it correctly");

            _timeHolder.Text = "00:0";
            _timeHolder2.Text = "0";
            _strFasttime = "0";
            if (tellAction != null)
                tellAction();
        }

        /// <summary>
        /// Creates the manager once and keeps it for later calls.
        /// </summary>
        public void InitBluetoohGameManager()
        {
            if (BlueToothGameManager == null)
                BlueToothGameManager = new BluetoothGameManager(this);
        }

        /// <summary>
        /// The first call creates the view and takes afterDialogClose. Later calls change only the
        /// text and reuse that view.
        /// </summary>
        public void ShowProgreeView(string text, bool transparent = true, Action afterDialogClose = null)
        {
            if (_progressView == null)
                _progressView = new ProgressView(this, text, afterDialogClose);
            else
                _progressView.Text = text;

            ShowPopUp(_progressView, transparent);
        }

        #region Miscellaneous

        /// <summary>
        /// Ends the round: marks it over, stops the timers and stores the main timer's remaining
        /// milliseconds as the game's remaining time.
        /// </summary>
        public void HaltRound()
        {
            _gameEnd = true;
            StopTimer();
            GameObj.RemainedTime = _timeHandler.MillisLeft;
        }

        #endregion
        
    }
}
