using MasterMindCrazy.Core.Items;

namespace MasterMindCrazy
{
    /// <summary>
    /// Item that reveals the covered secret tile it is used on.
    /// </summary>
    public class ShowChoiceItem : Iitem
    {
        private string _itemName = "ShowChoiceItem";
        private string _itemDisplayName = "Reveal Secret Magnifier";

        public string ItemName { get { return _itemName; } }

        public string ItemDisplayName { get { return _itemDisplayName; } }
    }
}
