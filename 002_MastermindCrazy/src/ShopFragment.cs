/*
 * A full-screen dialog fragment that sells four unlocks through the store. OnCreateView wires and
 * enables a buy button only for an item not yet owned, shows store prices when all four are known,
 * and makes the back button cancel the dialog. Each buy handler awaits InAppPurchase.Purchase.
 * Animal icons and ad removal are handled here by updating and saving the activity's status, while
 * training modes and multiplayer go to ShopHelper. Any exception from a purchase shows a failure
 * popup.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using MasterMindCrazy.Core.Commons;
using MasterMindCrazy.Helper;
using MasterMindCrazy.AndroidHelper;
using MastermindCrazy.AndroidHelper;
using MasterMindCrazy.GooglePlay;

namespace MasterMindCrazy
{ 
    public class ShopFragment : DialogFragment
    {
        public ShopFragment()
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            // Dialog is null when the fragment is not shown as a dialog, so sizing is skipped
            // then; otherwise the window fills the screen in both directions.
            if (Dialog != null)
            {
                Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                //To resolve white effect when exit from dialog
                Dialog.Window.SetWindowAnimations(0);
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Style and theme are set here in OnCreate, before the dialog is created.
            SetStyle(DialogFragmentStyle.NoTitle, Resource.Style.MyDialogTheme);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            MainActivity ma = this.Activity as MainActivity;

            View view = inflater.Inflate(Resource.Layout.Shop, container, false);

            var btnBuyAds = view.FindViewById<Button>(Resource.Id.btnBuyAds);
            var btnBuyTrain = view.FindViewById<Button>(Resource.Id.btnBuyTrain);
            var btnBuyAnimal = view.FindViewById<Button>(Resource.Id.btnBuyAnimal);
            var btnBuyMultiPlay = view.FindViewById<Button>(Resource.Id.btnBuyMultiplay);
            var btnBack = view.FindViewById<Button>(Resource.Id.btnBack);

            // Owned items get no handler and are not enabled here, so they keep the layout's
            // state. For example, with ads already disabled, btnBuyAds never starts a purchase.
            if (ma.ShowAllAds != AdsStatus.Disabled)
            {
                btnBuyAds.Click += BtnBuyAds_Click;
                btnBuyAds.Enabled = true;
            }
            if (ma.UnlockAllTraining != TrainModeStatus.Unlocked)
            {
                btnBuyTrain.Click += BtnBuyTrain_Click;
                btnBuyTrain.Enabled = true;
            }
            if (ma.UnlockAnimalIcons != AnimalIconStatus.Unlocked)
            {
                btnBuyAnimal.Click += BtnBuyAnimal_Click;
                btnBuyAnimal.Enabled = true;
            }
            if (ma.UnlockMultiplayFFeature != MultiplayFullFeatureStatus.Unlocked)
            {
                btnBuyMultiPlay.Click += BtnBuyMultiplay_Click;
                btnBuyMultiPlay.Enabled = true;
            }
            btnBack.Click += delegate
            {
                Dialog.Cancel();
            };

            // Prices are written all or nothing: if any of the four is missing, every button keeps
            // its layout text.
            if (!string.IsNullOrEmpty(ma.AdsPrice) && !string.IsNullOrEmpty(ma.AllTrainingPrice)
                && !string.IsNullOrEmpty(ma.AnimalIconsPrice) && !string.IsNullOrEmpty(ma.MultiplayPrice))
            {
                btnBuyAds.Text = ma.AdsPrice;
                btnBuyTrain.Text = ma.AllTrainingPrice;
                btnBuyAnimal.Text = ma.AnimalIconsPrice;
                btnBuyMultiPlay.Text = ma.MultiplayPrice;
            }

            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // Touches outside do not close the shop, while Cancelable still lets the back key
            // cancel it.
            Dialog.SetCanceledOnTouchOutside(false);
            Cancelable = true;

            //GA:
            ma.GAService.TrackAppPage("Shop");

            return view;
        }

        /// <summary>
        /// On success the confirmation popup is shown, then the unlock is set on the activity and
        /// saved to preferences, then tracked. A false result leaves everything unchanged and shows
        /// no message.
        /// </summary>
        private async void BtnBuyAnimal_Click(object sender, EventArgs e)
        {
            var ma = this.Activity as MainActivity;
            try
            {
                var success = await InAppPurchase.Purchase(InAppPurchase.AnimalSetProductID);
                if (success)
                {
                    ma.ShowPopUpDialog("",
                        "Your purchase of \"Unlock Animal Icons\" is successful. You can enable that in the setting screen now.");
                    ma.UnlockAnimalIcons = AnimalIconStatus.Unlocked;

                    SharedPreferenceHelper.SaveAnimalIconStatus(ma, ma.UnlockAnimalIcons);

                    //GA:
                    ma.GAService.TrackAppPage("Purc Anim");
                }
            }
            catch (Exception ex)
            {
                ma.ShowPopUpDialog("", "Your purchase is not successful. Please try again. Error Details: " + ex.Message);
            }
        }

        

        /// <summary>
        /// Success and failure are both handed to ShopHelper with no after-close action; only an
        /// exception is reported here.
        /// </summary>
        private async void BtnBuyMultiplay_Click(object sender, EventArgs e)
        {
            var ma = this.Activity as MainActivity;
            try
            {
                var success = await InAppPurchase.Purchase(InAppPurchase.MultiplayProductID);
                ShopHelper.AfterPurchaseMultiplay(success, ma, null);//Because there is no show popup in non consumable IAP
            }
            catch (Exception ex)
            {
                ma.ShowPopUpDialog("", "Your purchase is not successful. Please try again. Error Details: " + ex.Message);
            }
        }

        /// <summary>
        /// Same flow as the multiplayer purchase, using the all-training product and
        /// ShopHelper.AfterPurchaseAllTrainingModes.
        /// </summary>
        private async void BtnBuyTrain_Click(object sender, EventArgs e)
        {
            var ma = this.Activity as MainActivity;
            try
            {
                var success = await InAppPurchase.Purchase(InAppPurchase.AllTrainingProductID);
                ShopHelper.AfterPurchaseAllTrainingModes(success, ma, null);//Because there is no show popup in non consumable IAP
            }
            catch (Exception ex)
            {
                ma.ShowPopUpDialog("", "Your purchase is not successful. Please try again. Error Details: " + ex.Message);
            }
        }

        /// <summary>
        /// Mirrors the animal purchase: the ads status becomes Disabled and is saved only when the
        /// purchase returns true.
        /// </summary>
        private async void BtnBuyAds_Click(object sender, EventArgs e)
        {
            var ma = this.Activity as MainActivity;
            try
            {
                var success = await InAppPurchase.Purchase(InAppPurchase.RemoveAdsProductID);
                if (success)
                {
                    ma.ShowPopUpDialog("",
                        "Your purchase of \"Removal of Ads\" is successful. Please relaunch the app for it to take effect.");
                    ma.ShowAllAds = AdsStatus.Disabled;

                    SharedPreferenceHelper.SaveAdsStatus(ma, ma.ShowAllAds);

                    //GA:
                    ma.GAService.TrackAppPage("Purc RemAd");
                }
            }
            catch (Exception ex)
            {
                ma.ShowPopUpDialog("", "Your purchase is not successful. Please try again. Error Details: " + ex.Message);
            }
        }

        public override void OnCancel(Android.Content.IDialogInterface dialog)
        {
            base.OnCancel(dialog);
        }
    }
}
