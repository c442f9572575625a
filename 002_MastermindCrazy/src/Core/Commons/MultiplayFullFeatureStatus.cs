namespace MasterMindCrazy.Core.Commons
{
    /// <summary>
    /// Saved as its number; Pending (0) is what a fresh install reads, so its purchases are checked again.
    /// </summary>
    public enum MultiplayFullFeatureStatus
    {
        Pending = 0,
        Locked,
        Unlocked,
        NotPurchased
    }
}
