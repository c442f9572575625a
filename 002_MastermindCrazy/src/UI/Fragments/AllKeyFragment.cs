/*
 * Builds the key-peg view for one history row from the Keys map. On a tap with the tile-marking
 * item selected, it asks the game to spend the item and then passes each key type and its indices
 * to the linked guess fragment.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace MasterMindCrazy.UI.Fragments
{
    /// <summary>
    /// Key pegs of one history row: a black peg for each AbsoluteCorrect and a white one for each
    /// PartlyCorrect. With the magic-wand item selected, a tap uses one and marks the row's tiles.
    /// </summary>
    public class AllKeyFragment : Fragment
    {
        /// <summary>
        /// Set once the item has been used on this row, so later taps do nothing and no second item
        /// is spent.
        /// </summary>
        bool _keyShownOnTile;

        public Dictionary<string, List<int>> Keys { get; set; }
        public GuessFragment RelativeGuess { get; set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.All_Key_Fragment_Layout, container, false);
            var rows = new[] { view.FindViewById<LinearLayout>(Resource.Id.FirstKeyRow_ly), view.FindViewById<LinearLayout>(Resource.Id.SecKeyRow_ly) };
            // Each peg is half the history row height, so the two peg rows fit one history row.
            int pegSize = (Activity as MainActivity).GuessHisLayoutHeight / 2;

            // Two pegs a row, black ones first.
            int count = 0;
            foreach (var type in new[] { "AbsoluteCorrect", "PartlyCorrect" })
            {
                if (Keys == null || !Keys.ContainsKey(type)) continue;
                foreach (var index in Keys[type])
                {
                    var img = new ImageView(Activity) { LayoutParameters = new LinearLayout.LayoutParams(pegSize, pegSize) };
                    img.SetImageResource(type == "AbsoluteCorrect" ? Resource.Drawable.KeyBlack : Resource.Drawable.KeyWhite);
                    // count / 2 picks the row, capped at the second: pegs 0 and 1 go in the first
                    // row, and pegs 2, 3 and any later ones go in the second.
                    rows[Math.Min(count++ / 2, 1)].AddView(img);
                }
            }

            view.Click += AllKeyFragment_OnClick;
            return view;
        }

        void AllKeyFragment_OnClick(object o, EventArgs e)
        {
            var game = (Activity as MainActivity).MainGameObj;
            if (_keyShownOnTile || Keys == null || RelativeGuess == null || game.SelectedItemName != "ShowKeyOnTileItem")
                return;
            // If the game refuses the item, nothing is marked and the row can still be tapped.
            if (!game.UseItem(game.SelectedItemName))
                return;

            _keyShownOnTile = true;
            foreach (var key in Keys)
            {
                RelativeGuess.IndicateKeyOnGuessTile(key.Key, key.Value);
            }
        }
    }
}
