using System;
using MasterMindCrazy.Core.Commons;
using MastermindCrazy.AndroidHelper;

namespace MasterMindCrazy.AndroidHelper
{
    /// <summary>
    /// What follows a purchase of a non-consumable product: on success a popup, the unlock (saved,
    /// so it survives a restart) and an analytics hit; the popup's OK runs afterDialogClose.
    /// </summary>
    public static class ShopHelper
    {
        public static void AfterPurchaseMultiplay(bool success, MainActivity ma, Action afterDialogClose)
        {
            AfterPurchase(success, ma, afterDialogClose, "Unlock Multiplayer Full Features", () =>
            {
                ma.UnlockMultiplayFFeature = MultiplayFullFeatureStatus.Unlocked;
                SharedPreferenceHelper.SaveMultiplayFFeatureStatus(ma, ma.UnlockMultiplayFFeature);
            }, "Purc MPlay");
        }

        public static void AfterPurchaseAllTrainingModes(bool success, MainActivity ma, Action afterDialogClose)
        {
            AfterPurchase(success, ma, afterDialogClose, "Unlock All Training Modes", () =>
            {
                ma.UnlockAllTraining = TrainModeStatus.Unlocked;
                SharedPreferenceHelper.SaveTrainModeStatus(ma, ma.UnlockAllTraining);
            }, "Purc Train");
        }

        /// <summary>
        /// unlock sets and saves the product's status; gaPage is the analytics page for the purchase.
        /// </summary>
        private static void AfterPurchase(bool success, MainActivity ma, Action afterDialogClose, string productName, Action unlock, string gaPage)
        {
            if (!success) return;

            ma.ShowPopUpDialog("", "Your purchase of \"" + productName + "\" is successful.", null, 0, true, afterDialogClose, afterDialogClose == null);
            unlock();

            //GA:
            ma.GAService.TrackAppPage(gaPage);
        }
    }
}
