/*
 * Sets up a hosted Bluetooth game from the host's name, a set of allowed colour counts taken from
 * four checkboxes, and one number picked with plus and minus buttons over a row of labels.
 * Pressing host checks the input, initialises the activity's BlueToothGameManager, starts hosting
 * and shows a waiting message, then saves the name and closes the keyboard. Without the
 * multiplayer unlock, the five- and six-colour boxes are disabled and tapping them offers the
 * purchase, which PurchaseMultiplay carries out. Closing the dialog removes the view and returns
 * to the game menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using MasterMindCrazy.UI.ImageButtons;
using MasterMindCrazy.Core.Commons;
using MasterMindCrazy.Core;
using MasterMindCrazy.Helper;
using MasterMindCrazy.AndroidHelper;
using Android.Graphics;

namespace MasterMindCrazy
{
    public class HostGameView : PopupView
    {
        void InflateLayout(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

            View v = inflater.Inflate(Resource.Layout.Host_Game, this);
            EditText etHostName = v.FindViewById<EditText>(Resource.Id.etHostName);
            ImageButton ibHostGameMinus = v.FindViewById<ImageButton>(Resource.Id.ibHostGameMinus);
            ImageButton ibHostGamePlus = v.FindViewById<ImageButton>(Resource.Id.ibHostGamePlus);
            LinearLayout lyHostGameNo = v.FindViewById<LinearLayout>(Resource.Id.lyHostGameNo);
            MyCheckBox cbHostGame3color = v.FindViewById<MyCheckBox>(Resource.Id.cbHostGame3color);
            MyCheckBox cbHostGame4color = v.FindViewById<MyCheckBox>(Resource.Id.cbHostGame4color);
            MyCheckBox cbHostGame5color = v.FindViewById<MyCheckBox>(Resource.Id.cbHostGame5color);
            MyCheckBox cbHostGame6color = v.FindViewById<MyCheckBox>(Resource.Id.cbHostGame6color);
            Button btnHostGame = v.FindViewById<Button>(Resource.Id.btnHostGame);

            TextView tvHostGameMes = v.FindViewById<TextView>(Resource.Id.tvHostGameMes);

            etHostName.Text = MastermindCrazy.AndroidHelper.SharedPreferenceHelper.GetPlayerName(context);

            cbHostGame3color.Checked = true;
            cbHostGame4color.Checked = true;
            cbHostGame5color.Checked = false;
            cbHostGame6color.Checked = false;

            if (_ma.UnlockMultiplayFFeature != MultiplayFullFeatureStatus.Unlocked)
            {
                // With a known price the prompt asks to purchase "it for <price>"; with an empty
                // price it asks just to purchase "it".
                var msgPrice = !string.IsNullOrEmpty(_ma.MultiplayPrice) ? " it for " + _ma.MultiplayPrice : " it";

                string unlockMessage = "5 & 6 colors games are only available after you purchase \"Full Feature of Multiplayer Games\". " +
                    "Do you want to purchase" + msgPrice + "?" +
                    "\n\n\n* Client doesn't need to purchase this in order to join 5 & 6 colors games";

                Action purchase = delegate {
                    
                    //GA:
                    _ma.GAService.TrackAppPage("BPurc Multiplay");

                    PurchaseMultiplay();
                };

                Action showPurchasePrompt = delegate {

                    //Shows pop up to propmt player to buy Multiplay Feature
                    _ma.ShowPopUpDialog("", unlockMessage, null, 0, true, null, false, true, null, false, true, 0, "Yes", "No", purchase);
                };

                // Both locked boxes get the same purchase prompt as their DisabledAction.
                cbHostGame5color.Disabled = true;
                cbHostGame5color.DisabledAction = showPurchasePrompt;

                cbHostGame6color.Disabled = true;
                cbHostGame6color.DisabledAction = showPurchasePrompt;
            }

            // Scans from the second-to-last label back toward the first and shows the first hidden
            // one it meets, one label per tap; the last label is never touched here. If the
            // visible labels form a run ending at the last one, each tap extends the run by one
            // toward the front, and a tap with all labels visible does nothing.
            ibHostGamePlus.Click += delegate (object sender, EventArgs e)
            {
                //Shows next items
                for (int i = lyHostGameNo.ChildCount - 1 - 1; i >= 0; i--)
                {
                    var cColor = lyHostGameNo.GetChildAt(i);

                    if (cColor.Visibility == ViewStates.Gone)
                    {
                        cColor.Visibility = ViewStates.Visible;
                        break;
                    }
                }
            };

            // Scans from the first label up to, but not including, the last, and hides the first
            // visible one, so the last label can never be hidden. With three labels all visible,
            // successive taps hide index 0, then index 1, then nothing.
            ibHostGameMinus.Click += delegate (object sender, EventArgs e)
            {
                //Hides tail end item
                for (int i = lyHostGameNo.ChildCount - 1, j = 0; j < i; j++)
                {
                    var cColor = lyHostGameNo.GetChildAt(j);

                    if (cColor.Visibility == ViewStates.Visible)
                    {
                        cColor.Visibility = ViewStates.Gone;
                        break;
                    }
                }
            };

            btnHostGame.Click += delegate (object sender, EventArgs e)
            {
                tvHostGameMes.Text = "";
                tvHostGameMes.Visibility = ViewStates.Gone;
                // The message is cleared and set back to the error colour on every press, so an
                // error from an earlier press disappears.
                tvHostGameMes.SetTextColor(Color.ParseColor("#DC6555"));

                if (string.IsNullOrEmpty(etHostName.Text.Trim()))
                {
                    tvHostGameMes.Text = "your name is required.";
                    tvHostGameMes.Visibility = ViewStates.Visible;
                    return;
                }

                List<int> colorNos = new List<int>();
                if (cbHostGame3color.Checked) { colorNos.Add(3); }
                if (cbHostGame4color.Checked) { colorNos.Add(4); }
                if (cbHostGame5color.Checked) { colorNos.Add(5); }
                if (cbHostGame6color.Checked) { colorNos.Add(6); }

                if (!colorNos.Any())
                {
                    tvHostGameMes.Text = "no. of colors is required.";
                    tvHostGameMes.Visibility = ViewStates.Visible;
                    return;
                }

                var gameName = etHostName.Text.Truncate(7);

                // The chosen number is the text of the first visible label, which must be a
                // TextView holding an integer; if no label is visible, 5 is used. Example: with
                // labels at indexes 0 to 2 and only 1 and 2 visible, index 1's text is parsed.
                var colorNo = 5;
                for (int i = 0; i < lyHostGameNo.ChildCount; i++)
                {
                    var cColor = lyHostGameNo.GetChildAt(i);

                    if (cColor.Visibility == ViewStates.Visible)
                    {
                        colorNo = Convert.ToInt32((cColor as TextView).Text);
                        break;
                    }
                }

                // The manager is set up here and must pass Initialise before HostGame; on failure
                // the error string is shown and the name is not saved.
                _ma.InitBluetoohGameManager();

                if (!_ma.BlueToothGameManager.Initialise())
                {
                    tvHostGameMes.Text = Resources.GetString(Resource.String.error_not_of_two_bt_check);
                    tvHostGameMes.Visibility = ViewStates.Visible;
                    return;
                }

                // gameName is the name after Truncate(7), colorNo is the picked number, and
                // colorNos lists the checked counts, which is [3, 4] for the default boxes.
                _ma.BlueToothGameManager.HostGame(gameName, colorNo, colorNos);
                _ma.ShowProgreeView("waiting for client", false);

                //Saves player's name
                MastermindCrazy.AndroidHelper.SharedPreferenceHelper.SavePlayerName(context, gameName);

                //Close Keyboard
                MasterMindCrazy.AndroidHelper.KeyboardHelper.CloseKeyboard(_ma);
            };

            //After dialog close
            _ma.AfterDialogClose = delegate
            {
                // Assigned when the view is built, replacing any earlier hook, so closing the
                // dialog before or after hosting removes this view and shows the menu.
                HideView();
                _ma.ShowGameMenu(false);
            };
        }

        public HostGameView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public HostGameView(Context context, 
            int headImage = 0, string text = "", Action afterOK = null, 
            string okText = "", int okImage = 0, bool autoClose = true) : base(context)
        {
            InflateLayout(context);
        }

        /// <summary>
        /// Awaits the store purchase and hands its result to ShopHelper.AfterPurchaseMultiplay with
        /// a close action that removes this view and shows the game menu. Any exception, including
        /// one from that helper, shows a failure popup with the exception message. Being async
        /// void, it returns to its caller at the first await.
        /// </summary>
        private async void PurchaseMultiplay()
        {
            var ma = this.Context as MainActivity;

            try
            {
                var success = await GooglePlay.InAppPurchase.Purchase(GooglePlay.InAppPurchase.MultiplayProductID);

                Action afterDialogClose = delegate {
                    this.HideView();
                    _ma.ShowGameMenu(false);
                };
                ShopHelper.AfterPurchaseMultiplay(success, ma, afterDialogClose);//Because there is no show popup in non consumable IAP
            }
            catch (Exception ex)
            {
                ma.ShowPopUpDialog("", "Your purchase is not successful. Please try again. Error Details: " + ex.Message);
            }
        }
    }
}
