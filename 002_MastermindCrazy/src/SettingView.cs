/*
 * Builds the settings popup from a layout and wires its controls to the main activity. The sound
 * checkbox and an icon-set picker change activity state and save it to the default shared
 * preferences under "Sound" and "IconSet". The other buttons close the popup and return to the
 * game menu, open an about dialog, or open Google Play. The icon picker is a row of horizontal
 * strips built in code, one per icon set. The index of the first visible strip selects the
 * matching entry in _iconSet, so both lists must be filled in the same order.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using MastermindCrazy.AndroidHelper;
using MasterMindCrazy.Core;
using MasterMindCrazy.Core.Common;
using MasterMindCrazy.Core.Commons;
using MasterMindCrazy.UI.ImageButtons;
using System;
using System.Collections.Generic;


namespace MasterMindCrazy
{
    public class SettingView : PopupView
    {
        /// <summary>
        /// Icon sets in the same order as the strips added to lyIcons. SetIconSet maps a strip's
        /// child index to an entry here.
        /// </summary>
        private List<IconSet> _iconSet;

        private void InflateLayout(Context context)
        {   
            var layout = (context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.settings, this);

            var cbSound = layout.FindViewById<MyCheckBox>(Resource.Id.cb_sound);
            var btnControl = layout.FindViewById<Button>(Resource.Id.btnControl);
            var btnOthers = layout.FindViewById<Button>(Resource.Id.btnOthers);
            var btnReview = layout.FindViewById<Button>(Resource.Id.btn_review);
            var lyIcons = layout.FindViewById<LinearLayout>(Resource.Id.lyIcons);
            var lyIconContainer = layout.FindViewById<LinearLayout>(Resource.Id.lyIconContainer);
            var btnPreIcon = layout.FindViewById<ImageButton>(Resource.Id.btnPreIcon);
            var btnNextIcon = layout.FindViewById<ImageButton>(Resource.Id.btnNextIcon);
            var lyIconChange = layout.FindViewById<LinearLayout>(Resource.Id.lyIconChange);
            // Otherwise the layout alone decides the row's visibility. The code only makes it
            // visible once animal icons are unlocked.
            if (_ma.UnlockAnimalIcons == AnimalIconStatus.Unlocked)
            {
                lyIconChange.Visibility = ViewStates.Visible;
            }

            cbSound.Checked = _ma.SoundEnabled;
            cbSound.CheckedChanged += CbSound_CheckedChanged;

            int buttonSize = _ma.ButtonImageSize;
            // SetCompoundDrawables draws drawables at their current bounds, so each icon is given
            // square bounds of buttonSize first.
            var imgBtn1 = Resources.GetDrawable(Resource.Drawable.info);
            imgBtn1.SetBounds(0, 0, buttonSize, buttonSize);
            btnOthers.SetCompoundDrawables(imgBtn1, null, null, null);
            var imgBtn2 = Resources.GetDrawable(Resource.Drawable.back);
            imgBtn2.SetBounds(0, 0, buttonSize, buttonSize);
            btnControl.SetCompoundDrawables(imgBtn2, null, null, null);
            var imgBtn3 = Resources.GetDrawable(Resource.Drawable.review);
            imgBtn3.SetBounds(0, 0, buttonSize, buttonSize);
            btnReview.SetCompoundDrawables(imgBtn3, null, null, null);

            btnControl.Click += (c, e) =>
           {
               // The popup is removed from its parent before the white cover is hidden and the
               // game menu shown.
               var viewGroup = this.Parent as ViewGroup;
               if (viewGroup != null) { viewGroup.RemoveView(this);}               
               _ma.SetVisibleWhiteCover(false, false);
               _ma.ShowGameMenu();
           };

            btnOthers.Click += (c, e) =>
           {
               var viewGroup = this.Parent as ViewGroup;
               if (viewGroup != null) { viewGroup.RemoveView(this); }
               string msg = "Version : " + _ma.PackageManager.GetPackageInfo(_ma.PackageName, 0).VersionName;               

               // The message is rendered as HTML, so <br/> becomes a line break. Cancelling the
               // dialog returns to the game menu through DialogOnCancelListener.
               msg += "<br/>Copyright (c) All rights reserved.";
               var dialog = _ma.ShowPopUpDialog(Resources.GetString(Resource.String.help), "", Android.Text.Html.FromHtml(msg), Resource.Drawable.m_logo, true, null, true, false, null, false);
               dialog.SetOnCancelListener(new UI.Listener.DialogOnCancelListener(_ma, _ma));
           };

            btnReview.Click += (c, e) =>
           {              
               _ma.OpenGooglePlay();
           };

            btnPreIcon.Click += (c, e) =>
            {
                // Starts at the second-to-last strip and walks back, re-showing the nearest hidden
                // one. With strips [standard Gone, animal Visible], this shows standard, which
                // SetIconSet then picks as the first visible strip.
                for (int i = lyIcons.ChildCount - 1 - 1; i >= 0; i--)
                {
                    var v = lyIcons.GetChildAt(i);
                    if (v.Visibility == ViewStates.Gone)
                    {
                        v.Visibility = ViewStates.Visible;
                        break;
                    }
                }
                SetIconSet(lyIcons);
            };

            btnNextIcon.Click += (c, e) =>
            {
                // Hides the first visible strip but never the last, so one strip always stays
                // visible. With [standard Visible, animal Visible], standard is hidden and the
                // animal set becomes current.
                for (int i = 0, j = lyIcons.ChildCount - 1; i < j; i++)
                {
                    var v = lyIcons.GetChildAt(i);
                    if (v.Visibility == ViewStates.Visible)
                    {
                        v.Visibility = ViewStates.Gone;
                        break;
                    }
                }
                SetIconSet(lyIcons);
            };

            // The icon window is three tiles wide and one tile high.
            var llp = new LinearLayout.LayoutParams(_ma.TileSize * 3, _ma.TileSize);
            lyIconContainer.LayoutParameters = llp;

            IChoiceSet animalMode = new AnimalChoiceSet(3);
            IChoiceSet colorMode = new ColorChoiceSet(3);

            var hvstandard = new LinearLayout(_ma);
            hvstandard.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            // Only the standard strip can start hidden, and the animal strip always starts
            // visible. So the first visible strip matches the current set when that set is
            // standard or animal.
            hvstandard.Visibility = _ma.IconSet == IconSet.standard ? ViewStates.Visible : ViewStates.Gone;
            foreach (var choice in colorMode.Choices)
            {
                var img = new ImageView(_ma);
                img.SetBackgroundResource(Resource.Drawable.grid_idtf_bg);
                LinearLayout.LayoutParams chLLp = new LinearLayout.LayoutParams(_ma.TileSize, _ma.TileSize);
                img.LayoutParameters = chLLp;
                // SrcImage holds a drawable resource id as text, which is converted back for
                // SetImageResource.
                img.SetImageResource(Convert.ToInt32(choice.SrcImage));
                hvstandard.AddView(img);
            }
            var hvanimal = new LinearLayout(_ma);
            hvanimal.LayoutParameters = new LinearLayout.LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            foreach (var choice in animalMode.Choices)
            {
                var img = new ImageView(_ma);
                img.SetBackgroundResource(Resource.Drawable.grid_idtf_bg);
                LinearLayout.LayoutParams chLLp = new LinearLayout.LayoutParams(_ma.TileSize, _ma.TileSize);
                img.LayoutParameters = chLLp;
                img.SetImageResource(Convert.ToInt32(choice.SrcImage));
                hvanimal.AddView(img);
            }

            // Adding each strip together with its icon set keeps child index i and _iconSet[i]
            // referring to the same set.
            _iconSet = new List<IconSet>();

            lyIcons.AddView(hvstandard);
            _iconSet.Add(IconSet.standard);
            lyIcons.AddView(hvanimal);
            _iconSet.Add(IconSet.animal);

            // Replaces any callback the activity already held. After a dialog closes, this popup
            // is hidden and the game menu is shown with false.
            _ma.AfterDialogClose = () =>
            {
                HideView();
                _ma.ShowGameMenu(false);
            };
        }

        /// <summary>
        /// The activity is updated only when _ma is set, but the value is always persisted.
        /// </summary>
        private void CbSound_CheckedChanged(object e, MyCheckBoxCheckedChangedEventArgs eargs)
        {
            if (_ma != null)
            { 
                _ma.SoundEnabled = eargs.Checked;
            }
            var editor = PreferenceManager.GetDefaultSharedPreferences(this.Context).Edit();
            editor.PutBoolean("Sound", eargs.Checked);
            editor.Commit();
        }

        private void SetIconSet(LinearLayout lyIcons)
        {
            // Only the first visible strip counts. The preference is written with the activity's
            // current set, which stays unchanged when that index has no entry in _iconSet.
            for (int i = 0; i < lyIcons.ChildCount; i++)
            {
                var v = lyIcons.GetChildAt(i);
                if (v.Visibility == ViewStates.Visible)
                {
                    if (i < _iconSet.Count)
                    {
                        _ma.IconSet = _iconSet[i];
                    }
                    
                    var editor = PreferenceManager.GetDefaultSharedPreferences(this.Context).Edit();
                    editor.PutInt("IconSet", (int)_ma.IconSet);
                    editor.Commit();
                    break;
                }
            }
        }

        /// <summary>
        /// Checked selects TimeShowMod 0 and unchecked selects 1. The choice is saved as
        /// "DetailedTime".
        /// </summary>
        private void cbTime_CheckChanged(object e, MyCheckBoxCheckedChangedEventArgs eargs)
        {
            if (_ma != null)
                _ma.TimeShowMod = eargs.Checked ? 0 : 1;
            var editor = PreferenceManager.GetDefaultSharedPreferences(this.Context).Edit();
            editor.PutBoolean("DetailedTime", eargs.Checked);
            editor.Commit();
        }

        private void cbRightToLeft_CheckedChanged(object e, MyCheckBoxCheckedChangedEventArgs eargs)
        {
        }

        private void cbLive_CheckChanged(object e, MyCheckBoxCheckedChangedEventArgs eargs)
        {
        }

        /// <summary>
        /// The base constructor runs first, so InflateLayout can inflate the layout into this view.
        /// </summary>
        public SettingView(Context context) : base(context)
        {
            InflateLayout(context);
        }
    }
}
