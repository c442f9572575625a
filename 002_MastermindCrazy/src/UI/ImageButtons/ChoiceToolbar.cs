/*
 * Image button for one game choice within a ChoiceToolbarSet, shown as a square tile of the
 * activity's TileSize. Clicking plays the click sound and selects the button. Selection is
 * exclusive across the set's ChoiceToolbars and copies this button's Choice into the set's
 * SelectedChoice.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using System;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.CustomWidgets;
using Android.Graphics;

namespace MasterMindCrazy.UI.ImageButtons
{
    public class ChoiceToolbar : ImageButton
    {
        private Choice _choice;
        private ChoiceToolbarSet _choiceToolbarSet;

        public ChoiceToolbarSet ChoiceToolbarSet { get => _choiceToolbarSet; set => _choiceToolbarSet = value; }

        MainActivity _ma;

        /// <summary>
        /// Setting a null Choice throws, because SrcImage is read without a null check.
        /// </summary>
        public Choice Choice
        {
            get { return _choice; }
            set
            {
                _choice = value;
                // SrcImage holds a resource id as a string; if it is empty the current image is
                // left as it is.
                if (!string.IsNullOrEmpty(_choice.SrcImage))
                {
                    this.SetImageResource(Convert.ToInt32(_choice.SrcImage));
                }
            }
        }

        public ChoiceToolbar(Context context) : base(context)
        {
        }

        public ChoiceToolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public ChoiceToolbar(Context context, IAttributeSet attrs, int defSTyle) : base(context, attrs, defSTyle)
        {
        }

        /// <summary>
        /// Requires context to be a MainActivity, because _ma comes from the cast and its TileSize
        /// is read below. The other constructors leave _ma null, and clicks then select without
        /// sound.
        /// </summary>
        public ChoiceToolbar(Context context, Choice choice) : base(context, null, Resource.Attribute.ToolBarAttr_Default)
        {
            _ma = context as MainActivity;

            _choice = choice;
            // Turns off the platform click sound, since the click handler plays the game's own
            // sound.
            this.SoundEffectsEnabled = false;
            if (!string.IsNullOrEmpty(choice.SrcImage))
            {
                this.SetImageResource(Convert.ToInt32(choice.SrcImage));
            }
            this.SetBackgroundResource(Resource.Drawable.grid_idtf_bg);

            LinearLayout.LayoutParams llp = new LinearLayout.LayoutParams(_ma.TileSize, _ma.TileSize);
            this.LayoutParameters = llp;
            this.Click += ChoiceToolbar_OnClick;
        }

        private void ChoiceToolbar_OnClick(object o, EventArgs e)
        {
            if (this._ma != null && _ma.Sounds != null)
            {
                _ma.PlaySound(_ma.ClickSnd, 1, 1, 0, 0, 1);
            }

            this.Select();
        }

        public void Select()
        {
            // An already selected button returns early, so repeated clicks do not reassign
            // SelectedChoice. A button outside any set cannot be selected.
            if (this.Selected || this.ChoiceToolbarSet == null)
            {
                return;
            }

            foreach (ChoiceToolbar toolbar in this.ChoiceToolbarSet.ChoiceToolbars)
            {
                toolbar.Selected = false;
            }
            this.Selected = true;

            this.ChoiceToolbarSet.SelectedChoice = this.Choice;
        }
    }
}
