namespace MasterMindCrazy.Core.Items
{
    /// <summary>
    /// A game item: ItemName is its key, ItemDisplayName the text shown to the player.
    /// </summary>
    public interface Iitem
    {
        string ItemName { get; }
        string ItemDisplayName { get; }
    }
}
