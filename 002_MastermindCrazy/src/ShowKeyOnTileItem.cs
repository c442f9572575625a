/*
 * An item whose internal name and display name are fixed strings, exposed read-only through Iitem.
 */
using MasterMindCrazy.Core.Items;

namespace MasterMindCrazy
{
    public class ShowKeyOnTileItem : Iitem
    {
        private string _itemName = "ShowKeyOnTileItem";
        private string _itemDisplayName = "Reveal Key Magic Wand";

        public string ItemName { get { return _itemName; } }

        public string ItemDisplayName { get { return _itemDisplayName; } }
    }
}
