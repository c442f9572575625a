/*
 * Image button acting as a checkbox: a tap toggles the checked state, swaps between the checked
 * and unchecked shield images and raises CheckedChanged with the new value. When Disabled is set,
 * a tap only runs DisabledAction instead.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.Content.Res;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.Fragments;
using MasterMindCrazy.UI.UIAnimation;
using Object = Java.Lang.Object;

namespace MasterMindCrazy.UI.ImageButtons
{
    public class MyCheckBox : ImageButton, IMyCheckBoxCheckedChanged
    {

        bool _checked;

        public bool Disabled { get; set; }
        public Action DisabledAction { get; set; }

        /// <summary>
        /// Assigning Checked always redraws and raises CheckedChanged, even when the value does not
        /// change.
        /// </summary>
        public bool Checked { get { return _checked; } set { _checked = value; SetCheckImage(); NotifyCheckedChanged(); } }

        public event MyCheckBoxCheckedChangedEventHandler CheckedChanged;

        public MyCheckBox(Context context, IAttributeSet attr) : base(context, attr)
        {
            this.SetBackgroundResource(Color.Transparent);
            this.Click += MyCheckBox_OnClick;
        }

        void MyCheckBox_OnClick(object o, EventArgs e)
        {
            if (Disabled)
            {
                if (DisabledAction != null)
                    DisabledAction();
                return;
            }
            // The field is flipped directly rather than through Checked, and then the same redraw
            // and notify steps follow.
            _checked = !_checked;

            SetCheckImage();
            NotifyCheckedChanged();
        }

        void SetCheckImage()
        {
            if (_checked)
            {
                this.SetImageResource(Resource.Drawable.shieldcheckedcolor);
            }
                
            else
            {
                this.SetImageResource(Resource.Drawable.shieldcolor);
            }
        }

        void NotifyCheckedChanged()
        {
            if (CheckedChanged != null)
                CheckedChanged(this, new MyCheckBoxCheckedChangedEventArgs(_checked));
        }
    }
}
