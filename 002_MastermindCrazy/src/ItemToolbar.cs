/*
 * A toolbar button for a game item that shows the item's count. Within a shared list of such
 * buttons it acts as a single selection, and it stores its ItemName on the activity's MainGameObj.
 */
using System;
using Android.Content;
using Android.Content.Res;
using MasterMindCrazy.UI.CustomWidgets;
using System.Collections.Generic;
using MasterMindCrazy.Core;

namespace MasterMindCrazy
{
    public class ItemToolbar : TextImageBgButton
    {
        int _itemCount;

        List<ItemToolbar> _itemToolbarList;

        public string ItemName { get; set; }

        public int ItemCount
        {
            get
            {
                return _itemCount;
            }
            set
            {
                _itemCount = value;
                // Negative counts are kept but shown as "0"; for example, a count of 0 after
                // MinusItem holds -1 and still reads "0".
                TextView.Text = _itemCount < 0 ? "0" : _itemCount.ToString();
            }
        }

        public List<ItemToolbar> ItemToolbarList
        {
            get
            {
                return _itemToolbarList;
            }
            set
            {
                _itemToolbarList = value;
            }
        }

        public ItemToolbar(Context context, string itemName, int itemCount) : base(context)
        {
            ItemName = itemName;
            ItemCount = itemCount;
            this.Click += ItemToolbar_OnClick;
        }

        void ItemToolbar_OnClick(object o, EventArgs e)
        {
            var ma = Context as MainActivity;
            Game g = ma.MainGameObj;

            // Tapping the button that is already selected does nothing. Otherwise every button in
            // ItemToolbarList, this one included, is cleared first, so the list must be set before
            // the first tap.
            if (Selected == true) return;
          
            foreach (var itb in _itemToolbarList)
            {
                itb.Selected = false;
            }

            this.Selected = true;
            g.SelectedItemName = this.ItemName;
        }

        public void MinusItem()
        {
            _itemCount--;
            TextView.Text = _itemCount < 0 ? "0" : _itemCount.ToString();
        }
    }
}
