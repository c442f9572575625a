/*
 * Builds the main menu as a full-screen dialog. Each button gets an icon squared to the activity's
 * button image size, and four badge images and the high-score text reflect the stored high score.
 * Clicks either call actions the host assigns (StartGame, TrainGame, LearnGame, ViewShop) or call
 * MainActivity directly for settings, leaderboards, friend play and Bluetooth play. Some of these
 * close the menu afterwards and others leave it open. GoogleSignIn and LoginUserTextView are
 * public and only set once OnCreateView runs. That lets the activity call SetSignInState later,
 * after a sign-in, to swap the sign-in button for the player's name. OnStart sizes the window,
 * installs a key listener and lets the activity decide whether to show a new-version alert.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using MasterMindCrazy;
using MasterMindCrazy.UI;
using AlertDialog = Android.App.AlertDialog;
using Android.Gms.Common;
using Xamarin.Facebook.Share.Widget;
using MasterMindCrazy.UI.Listener;

namespace MasterMindCrazy
{
    public class WelcomeScreenFragment : DialogFragment
    {
        /// <summary>
        /// Host-assigned callbacks. Every click handler checks for null first, so an unset action
        /// is simply skipped.
        /// </summary>
        public Action StartGame { get; set; }
        public Action TrainGame { get; set; }
        public Action LearnGame { get; set; }
        public Action ViewShop { get; set; }
        public Action Records { get; set; }
        /// <summary>
        /// Null until OnCreateView finds it in the layout. SetSignInState relies on that null to do
        /// nothing before the view exists.
        /// </summary>
        public SignInButton GoogleSignIn { get; set; }
        public Button SignOutButton { get; set; }
        public TextView LoginUserTextView { get; set; }

        public WelcomeScreenFragment()
        {

        }

        public override void OnStart()
        {
            base.OnStart();
            // Without a dialog there is no window to size or listen to.
            if (Dialog == null)
            {
                return;
            }
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent,
                                     ViewGroup.LayoutParams.MatchParent);
            // Passing 0 gives the window no animation style.
            Dialog.Window.SetWindowAnimations(0);
            // The listener is created with the activity and attached on every start, replacing any
            // earlier one.
            var dialogKeyListener = new DialogOnKeyListener(Activity);
            Dialog.SetOnKeyListener(dialogKeyListener);
            // A failure in the version check is only logged under the package name, so the menu
            // still opens.
            try
            {
                (Activity as MainActivity).DecideAlertNewVersion();
            }
            catch (Exception e)
            {
                Android.Util.Log.Error(Activity.PackageName, 
                                       "Cannot prompt new version alert.\n" 
                                       + e.Message + "\n" + e.StackTrace);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The style must be set before the dialog is built for it to apply.
            SetStyle(DialogFragmentStyle.NormalWithTitle, Resource.Style.Fragment_Dialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Android.Views.View view = inflater.Inflate(Resource.Layout.WelcomeScreenFragment,
                        container, false);

            Button btStart = view.FindViewById<Button>(Resource.Id.btWsStart);
            Button btTrain = view.FindViewById<Button>(Resource.Id.btWsTrainer);
            Button btShop = view.FindViewById<Button>(Resource.Id.btWsShop);
            Button btTutorial = view.FindViewById<Button>(Resource.Id.btWsTutorial);
            Button btSetting = view.FindViewById<Button>(Resource.Id.btWsSetting);
            Button btLearn = view.FindViewById<Button>(Resource.Id.btWsLearn);
            Button btFacebookWebSite = view.FindViewById<Button>(Resource.Id.btWsFacebookWeb);
            Button btFacebookMessage = view.FindViewById<Button>(Resource.Id.btWsFacebookMessage);
            Button btFriendPlay = view.FindViewById<Button>(Resource.Id.btWsFriendPlay);
            Button btBluetoothPlay = view.FindViewById<Button>(Resource.Id.btWsBluetoothPlay);
            Button btFacebookLogin = view.FindViewById<Button>(Resource.Id.btWsFacebookLogin);
            Button btRecord = view.FindViewById<Button>(Resource.Id.btWsRecord);
            GoogleSignIn = view.FindViewById<SignInButton>(Resource.Id.btWsGoogleSignIn);
            LoginUserTextView = view.FindViewById<TextView>(Resource.Id.tvLoginUserName);

            MainActivity ma = Activity as MainActivity;
            // When already signed in as the menu is built, the player's name is shown at once.
            // Otherwise the sign-in button stays until SetSignInState is called.
            if (ma.GameHelper.isSignedIn())
            {
                SetSignInState(ma);
            }

            // A ScreenHeight below 400 hides the whole lyUtilMenu row.
            if (ma.ScreenHeight < 400)
            {
                view.FindViewById<LinearLayout>(Resource.Id.lyUtilMenu).Visibility = ViewStates.Gone;
            }

            // Every icon below is squared to this size.
            int imageSize = ma.ButtonImageSize;

            // Set image size and position of LETS PLAY button  
            Android.Graphics.Drawables.Drawable d = Resources.GetDrawable(Resource.Drawable.h_start);
            // SetCompoundDrawables uses the drawable's bounds as they stand, so the bounds must be
            // set first or the icon is not sized.
            d.SetBounds(0, 0, imageSize, imageSize);
            btStart.SetCompoundDrawables(d, null, null, null);

            // Set image size and position of TRAIN button  
            Android.Graphics.Drawables.Drawable d2 = Resources.GetDrawable(Resource.Drawable.h_train);
            d2.SetBounds(0, 0, imageSize, imageSize);
            btTrain.SetCompoundDrawables(d2, null, null, null);
            // The same drawable object is used by both buttons, so they share its bounds.
            btLearn.SetCompoundDrawables(d2, null, null, null);

            // Set image size and position of GOODS button  
            Android.Graphics.Drawables.Drawable d3 = Resources.GetDrawable(Resource.Drawable.h_goods);
            d3.SetBounds(0, 0, imageSize, imageSize);
            btShop.SetCompoundDrawables(d3, null, null, null);

            // Set image size and position of LIST button  
            Android.Graphics.Drawables.Drawable d4 = Resources.GetDrawable(Resource.Drawable.h_list);
            d4.SetBounds(0, 0, imageSize, imageSize);
            btRecord.SetCompoundDrawables(d4, null, null, null);

            // Set image size and position of SETUP button  
            Android.Graphics.Drawables.Drawable d5 = Resources.GetDrawable(Resource.Drawable.h_setup);
            d5.SetBounds(0, 0, imageSize, imageSize);
            btSetting.SetCompoundDrawables(d5, null, null, null);

            // Set image size and position of HELP button  
            Android.Graphics.Drawables.Drawable d6 = Resources.GetDrawable(Resource.Drawable.h_help);
            d6.SetBounds(0, 0, imageSize, imageSize);
            btTutorial.SetCompoundDrawables(d6, null, null, null);

            // Set image size and position of FACEBOOK website button
            Android.Graphics.Drawables.Drawable d7 = Resources.GetDrawable(Resource.Drawable.h_facebook);
            d7.SetBounds(0, 0, imageSize, imageSize);
            btFacebookWebSite.SetCompoundDrawables(d7, null, null, null);

            // Set image size and position of FACEBOOK message and login buttons
            Android.Graphics.Drawables.Drawable d8 = Resources.GetDrawable(Resource.Drawable.h_line);
            d8.SetBounds(0, 0, imageSize, imageSize);
            btFacebookMessage.SetCompoundDrawables(d8, null, null, null);
            // Both buttons share this one drawable object.
            btFacebookLogin.SetCompoundDrawables(d8, null, null, null);

            // Set image size and position of CONNECT button  
            Android.Graphics.Drawables.Drawable d9 = Resources.GetDrawable(Resource.Drawable.h_connect);
            d9.SetBounds(0, 0, imageSize, imageSize);
            btFriendPlay.SetCompoundDrawables(d9, null, null, null);

            // Set image size and position of BLUETOOTH button  
            Android.Graphics.Drawables.Drawable d10 = Resources.GetDrawable(Resource.Drawable.h_menu);
            d10.SetBounds(0, 0, imageSize, imageSize);
            btBluetoothPlay.SetCompoundDrawables(d10, null, null, null);

            // Set image
            Android.Widget.ImageView imgSelect1 = view.FindViewById<ImageView>(Resource.Id.imgSelect1);
            Android.Widget.ImageView imgSelect2 = view.FindViewById<ImageView>(Resource.Id.imgSelect2);
            Android.Widget.ImageView imgSelect3 = view.FindViewById<ImageView>(Resource.Id.imgSelect3);
            Android.Widget.ImageView imgSelect4 = view.FindViewById<ImageView>(Resource.Id.imgSelect4);
            // Each badge switches at its own threshold. A high score of 3000 gives y_cube_01,
            // y_cube_02_0, y_cube_07_2 and y_cube_07; a score of 5000 or more turns on all four
            // upgraded images.
            int highScore = ma.HighScore;
            if (highScore >= 5000)
            {
                imgSelect1.SetImageResource(Resource.Drawable.y_cube_03);
            }
            else
            {
                imgSelect1.SetImageResource(Resource.Drawable.y_cube_01);
            }
            if (highScore >= 3500)
            {
                imgSelect2.SetImageResource(Resource.Drawable.y_cube_02_1);
            }
            else
            {
                imgSelect2.SetImageResource(Resource.Drawable.y_cube_02_0);
            }
            if (highScore >= 2000)
            {
                imgSelect3.SetImageResource(Resource.Drawable.y_cube_07_2);
            }
            else
            {
                imgSelect3.SetImageResource(Resource.Drawable.y_cube_02_0);
            }
            if (highScore >= 1000)
            {
                imgSelect4.SetImageResource(Resource.Drawable.y_cube_07);
            }
            else
            {
                imgSelect4.SetImageResource(Resource.Drawable.y_cube_02_0);
            }
            TextView tvHighScore = view.FindViewById<TextView>(Resource.Id.tvHighScore);
            tvHighScore.Text = highScore.ToString();

            // Set button clicked listener
            btStart.Click += (c, e) =>
            {
                // The start action runs before the menu is cancelled.
                if (StartGame != null)
                {
                    StartGame();
                }
                Dialog.Cancel();
            };
            // Learn and shop leave the menu open after their action.
            btLearn.Click += (c, e) =>
            {
                if (LearnGame != null)
                {
                    LearnGame();
                }
            };
            btShop.Click += (c, e) =>
            {
                if (ViewShop != null)
                {
                    ViewShop();
                }
            };
            btRecord.Click += (c, e) =>
            {
                // When not signed in, the handler sets ma.pendingLeaderboard, starts the user
                // sign-in and returns without showing the leaderboard.
                if (!ma.GameHelper.isSignedIn())
                {
                    ma.pendingLeaderboard = true;
                    ma.GameHelper.beginUserInitiatedSignIn();
                    return;
                }
                // A failure to show the leaderboard is logged only with its message.
                try
                {
                    ma.DisplayLeaderboard();
                }
                catch (Exception er)
                {
                    Android.Util.Log.Error(Activity.PackageName, er.Message);
                }
            };
            btSetting.Click += (c, e) =>
            {
                // The settings view is requested before the menu is cancelled.
                ma.ShowSettingView();
                Dialog.Cancel();
            };
            btFriendPlay.Click += (c, e) =>
            {
                // The host view is created with the arguments given here, shown as a popup, and
                // then the main screen is brought up before the menu closes.
                HostGameView hostView = new HostGameView(ma, 0, "", null, "", 0, true);
                ma.ShowPopUp(hostView, false);
                ma.ShowMainScreen();
                this.Dialog.Cancel();
            };
            btBluetoothPlay.Click += (c, e) =>
            {
                // The manager is created first, then initialised. If Initialise returns false, a
                // "not available" popup is shown and the menu stays open.
                ma.InitBluetoohGameManager();
                if (!ma.BlueToothGameManager.Initialise())
                {
                    ma.ShowPopUpDialog("", Resources.GetString(Resource.String.bluetooth_not_available),
                                       null, 0, true, null, true, false, null, true, false, 0, "", "", null);
                    return;
                }
                ScanDeviceView scanView = new ScanDeviceView(ma);
                ma.ShowPopUp(scanView, false);
                ma.ShowMainScreen();
                this.Dialog.Cancel();
            };
            // The tutorial button calls TrainGame and then closes the menu.
            btTutorial.Click += (c, e) =>
            {
                if (TrainGame != null)
                {
                    TrainGame();
                }
                Dialog.Cancel();
            };
            // Any exception from starting sign-in is swallowed and nothing is logged.
            GoogleSignIn.Click += (c, e) =>
            {
                try
                {
                    ma.GameHelper.beginUserInitiatedSignIn();
                }
                catch { }
            };
            // Errors from ShowLineExtension are swallowed as well.
            btFacebookMessage.Click += (c, e) =>
            {
                try
                {
                    ma.ShowLineExtension();
                }
                catch { }
            };
            btFacebookWebSite.Click += (c, e) =>
            {
                try
                {
                    // Opens the page through an ActionView intent. An exception, for example when
                    // no app can handle the intent, is ignored.
                    var uri = Android.Net.Uri.Parse("https://www.facebook.com/example.page/");
                    var intent = new Intent(Intent.ActionView, uri);
                    Activity.StartActivity(intent);
                }
                catch { }
            };

            var btFacebookShare = view.FindViewById<ShareButton>(Resource.Id.btFacebookShare);
            var btFacebookLike = view.FindViewById<LikeView>(Resource.Id.btFacebookLike);
            // The helper sets up the share content and the like widget for the activity.
            FacebookHelper helper = new FacebookHelper(ma);
            helper.SetLinkContentToShareButton(btFacebookShare);
            helper.SetLikeAppPageButton(btFacebookLike);

            // Removes the title bar that the NormalWithTitle style would otherwise add.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return view;
        }

        /// <summary>
        /// Does nothing before OnCreateView has set both views. Otherwise it hides the sign-in
        /// button and then shows "Logged in as" with the current player's display name, read
        /// through the activity's API client. That means a player must already be signed in when it
        /// is called.
        /// </summary>
        public void SetSignInState(MainActivity ma)
        {

            if (GoogleSignIn == null || LoginUserTextView == null)
            {
                return;
            }
            GoogleSignIn.Visibility = ViewStates.Gone;
            // The text view stays invisible while its text is replaced and becomes visible only
            // afterwards.
            LoginUserTextView.Visibility = ViewStates.Invisible;
            string loginUserName = Android.Gms.Games.GamesClass.Players.GetCurrentPlayer(ma.GameHelper.getApiClient()).DisplayName;
            LoginUserTextView.Text = "Logged in as " + loginUserName;
            LoginUserTextView.Visibility = ViewStates.Visible;
        }
    }
}
