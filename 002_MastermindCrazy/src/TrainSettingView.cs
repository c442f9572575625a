/*
 * Training setup panel. The player picks a mode from a row of tagged tabs, uses plus and minus to
 * reveal or hide earlier tabs, and starts a game. Each tab carries a mode code and an unlocked
 * flag; code 30 is always unlocked, and the others follow MainActivity.UnlockAllTraining. Start
 * reads the first visible tab: an unlocked tab configures TrainGameObj and launches the game,
 * while a locked tab offers the all-training purchase instead. Closing through AfterDialogClose,
 * or after a purchase, returns to the game menu.
 */
using Android.Content;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using MastermindCrazy.AndroidHelper;
using System;
using MasterMindCrazy.Core.Commons;
using Plugin.InAppBilling;
using MasterMindCrazy.GooglePlay;
using MasterMindCrazy.AndroidHelper;

namespace MasterMindCrazy
{
    public class TrainSettingView : LinearLayout
    {
        private void InflateLayout(Context context)
        {
            View view = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.train_setting_view, this);

            MainActivity main = context as MainActivity;
            ImageButton ibnPlus = view.FindViewById<ImageButton>(Resource.Id.btnPlus);
            ImageButton ibnMinus = view.FindViewById<ImageButton>(Resource.Id.btnMinus);
            LinearLayout lyIcons = view.FindViewById<LinearLayout>(Resource.Id.lyIcon);
            Button btnStart = view.FindViewById<Button>(Resource.Id.btnStart);

            // Value holds the mode code and BoolVar holds whether the mode may be played. Start
            // relies on both.
            view.FindViewById<LinearLayout>(Resource.Id.tabCode3).Tag = new JavaObjWrapper<int>(30, true);

            bool isUnlocked = main.UnlockAllTraining == TrainModeStatus.Unlocked;
            view.FindViewById<LinearLayout>(Resource.Id.tabCode4).Tag = new JavaObjWrapper<int>(40, isUnlocked);
            // A locked tab can still be selected but shows the locked image; pressing Start then
            // turns the choice into a purchase prompt.
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabCode4).SetImageResource(Resource.Drawable.locked);

            view.FindViewById<LinearLayout>(Resource.Id.tabCode5).Tag = new JavaObjWrapper<int>(50, isUnlocked);
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabCode5).SetImageResource(Resource.Drawable.locked);

            view.FindViewById<LinearLayout>(Resource.Id.tabRandom5).Tag = new JavaObjWrapper<int>(51, isUnlocked);
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabRandom5).SetImageResource(Resource.Drawable.locked);

            view.FindViewById<LinearLayout>(Resource.Id.tabCode6).Tag = new JavaObjWrapper<int>(60, isUnlocked);
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabCode6).SetImageResource(Resource.Drawable.locked);

            view.FindViewById<LinearLayout>(Resource.Id.tabRandom6).Tag = new JavaObjWrapper<int>(61, isUnlocked);
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabRandom6).SetImageResource(Resource.Drawable.locked);

            view.FindViewById<LinearLayout>(Resource.Id.tabRandom9).Tag = new JavaObjWrapper<int>(62, isUnlocked);
            if (!isUnlocked) view.FindViewById<ImageView>(Resource.Id.imgTabRandom9).SetImageResource(Resource.Drawable.locked);
            
            // When a training game exists, this restores the last selection. Scanning back from
            // the last tab, every tab before the one whose code equals TrainMode is hidden, which
            // makes that tab the first visible one. If no code matches, all tabs stay visible.
            // Every child of lyIcons must be a LinearLayout tagged this way, or the cast fails.
            if (main.TrainGameObj != null)
            {
                int trainMode = main.TrainGameObj.TrainMode;
                bool foundSelected = false;
                for (int i = lyIcons.ChildCount - 1; i >= 0; i--)
                {
                    View child = lyIcons.GetChildAt(i);
                    if (foundSelected)
                    {
                        child.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        if (((JavaObjWrapper<int>)((LinearLayout)child).Tag).Value == trainMode)
                        {
                            foundSelected = true;
                        }
                    }
                }
            }

            ibnPlus.Click += (object sender, EventArgs e) =>
            {
                // Plus reveals the nearest hidden tab in front of the visible run, scanning back
                // from the second-last child. For example, with tabs 0–1 hidden it shows tab 1,
                // which becomes the new first visible tab.
                for (int i = lyIcons.ChildCount - 2; i >= 0; i--)
                {
                    View child = lyIcons.GetChildAt(i);
                    if (child.Visibility == ViewStates.Gone)
                    {
                        child.Visibility = ViewStates.Visible;
                        break;
                    }
                }
            };

            ibnMinus.Click += (object sender, EventArgs e) =>
            {
                // Minus hides the first visible tab but never reaches the last child, so at least
                // one tab stays visible. For example, with tab 2 first visible, it hides tab 2 and
                // tab 3 becomes the selection.
                for (int i = 0, len = lyIcons.ChildCount - 1; i < len; i++)
                {
                    View child = lyIcons.GetChildAt(i);
                    if (child.Visibility == ViewStates.Visible)
                    {
                        child.Visibility = ViewStates.Gone;
                        break;
                    }
                }
            };

            btnStart.Click += (object sender, EventArgs e) =>
            {
                // Only the first visible tab counts as the selection; the loop stops there whether
                // the tab is locked or not.
                for (int i = 0; i < lyIcons.ChildCount; i++)
                {
                    View child = lyIcons.GetChildAt(i);
                    if (child.Visibility == ViewStates.Visible)
                    {
                        JavaObjWrapper<int> tagContent = (JavaObjWrapper<int>)((LinearLayout)child).Tag;
                        // When the price is unknown, the message simply leaves out the " it for …"
                        // part.
                        string purchasePrice = string.IsNullOrEmpty(main.AllTrainingPrice) ? string.Empty : (" it for " + main.AllTrainingPrice);
                        string msg = string.Format("This training mode would only be available after you purchase \"Unlock All Training Modes\", do you want to purchase{0}?", purchasePrice);
                        Action yesAction = () =>
                        {
                            main.GAService.TrackAppPage("BPurc Train");
                            this.PurchaseTrainingMode();
                        };
                        if (tagContent.BoolVar)
                        {
                            // Maps the code to TrainGameObj settings. The tens digit becomes
                            // ChoiceNo (30 → 3, 51 → 5, 62 → 6), and PreloadGuessRandom is set per
                            // code from 0 to 3, for example 51 → 1 and 62 → 3.
                            switch (tagContent.Value)
                            {
                                case 30:
                                    main.TrainGameObj.ChoiceNo = 3;
                                    main.TrainGameObj.PreloadGuessRandom = 0;
                                    break;
                                case 40:
                                    main.TrainGameObj.ChoiceNo = 4;
                                    main.TrainGameObj.PreloadGuessRandom = 0;
                                    break;
                                case 50:
                                    main.TrainGameObj.ChoiceNo = 5;
                                    main.TrainGameObj.PreloadGuessRandom = 0;
                                    break;
                                case 51:
                                    main.TrainGameObj.ChoiceNo = 5;
                                    main.TrainGameObj.PreloadGuessRandom = 1;
                                    break;
                                case 60:
                                    main.TrainGameObj.ChoiceNo = 6;
                                    main.TrainGameObj.PreloadGuessRandom = 1;
                                    break;
                                case 61:
                                    main.TrainGameObj.ChoiceNo = 6;
                                    main.TrainGameObj.PreloadGuessRandom = 2;
                                    break;
                                case 62:
                                    main.TrainGameObj.ChoiceNo = 6;
                                    main.TrainGameObj.PreloadGuessRandom = 3;
                                    break;
                            }
                            // The chosen code is saved so that reopening this panel restores the
                            // same selection.
                            main.TrainGameObj.TrainMode = tagContent.Value;
                            break;
                        }
                        else
                        {
                            // The panel stays open and no game starts; choosing Yes runs the
                            // purchase flow.
                            main.ShowPopUpDialog("", msg, null, 0, true, null, false, true, null, false, true, 0, "Yes", "No", yesAction);
                            return;
                        }
                    }
                }

                ViewGroup viewGroup = this.Parent as ViewGroup;
                if (viewGroup != null)
                {
                    viewGroup.RemoveView(this);
                }
                main.SetVisibleWhiteCover(false, false);
                // After an unlocked selection, the panel is detached and the cover cleared before
                // SetupTrainGame(true) builds the game.
                main.SetupTrainGame(true);
            };

            // Replaces the shared AfterDialogClose slot, so closing a dialog dismisses this panel
            // and returns to the game menu.
            main.AfterDialogClose = () =>
            {
                CloseThis(main);
            };
        }

        /// <summary>
        /// This is async void, so the caller does not wait. Exceptions thrown while awaiting the
        /// purchase are caught here and shown in a popup with the error message.
        /// </summary>
        private async void PurchaseTrainingMode()
        {
            MainActivity ma = this.Context as MainActivity;
            try
            {
                bool purchased = await InAppPurchase.Purchase(InAppPurchase.AllTrainingProductID);
                Action afterPurchaseAction = () =>
                {
                    this.CloseThis(ma);
                };
                // ShopHelper receives the purchase result and a callback that closes this panel.
                ShopHelper.AfterPurchaseAllTrainingModes(purchased, ma, afterPurchaseAction);
            }
            catch (Exception e)
            {
                ma.ShowPopUpDialog("",
                                                 "Your purchase is not successful. Please try again. Error Details: " + e.Message,
                                                 null, 0, true, null, true, false, null, true, false, 0, "", "");
            }
        }

        public TrainSettingView(Context context) : base(context)
        {
            InflateLayout(context);
        }

        /// <summary>
        /// Shared close path: it detaches the panel, clears the white cover and shows the game
        /// menu. Any exception along the way is swallowed.
        /// </summary>
        public void CloseThis(MainActivity main)
        {
            try
            {
                ViewGroup viewGroup = this.Parent as ViewGroup;
                if (viewGroup != null)
                {
                    viewGroup.RemoveView(this);
                }
                main.SetVisibleWhiteCover(false, false);
                main.ShowGameMenu(false);
            }
            catch { }
        }
    }
}
