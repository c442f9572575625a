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
            if (!success) return;

            ma.ShowPopUpDialog("", "Your purchase of \"Unlock Multiplayer Full Features\" is successful.", null, 0, true, afterDialogClose, afterDialogClose == null);
            ma.UnlockMultiplayFFeature = MultiplayFullFeatureStatus.Unlocked;

            SharedPreferenceHelper.SaveMultiplayFFeatureStatus(ma, ma.UnlockMultiplayFFeature);

            //GA:
            ma.GAService.TrackAppPage("Purc MPlay");
        }

        public static void AfterPurchaseAllTrainingModes(bool success, MainActivity ma, Action afterDialogClose)
        {
            if (!success) return;

            ma.ShowPopUpDialog("", "Your purchase of \"Unlock All Training Modes\" is successful.", null, 0, true, afterDialogClose, afterDialogClose == null);
            ma.UnlockAllTraining = TrainModeStatus.Unlocked;

            SharedPreferenceHelper.SaveTrainModeStatus(ma, ma.UnlockAllTraining);

            //GA:
            ma.GAService.TrackAppPage("Purc Train");
        }
    }
}
