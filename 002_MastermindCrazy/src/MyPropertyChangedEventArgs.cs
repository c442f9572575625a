/*
 * Event data naming one changed property as a string, given in the constructor and still settable
 * afterwards through ChangedProperty.
 */
using Android.Content;
using Android.Views;
using Android.Util;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.CustomWidgets;
using Android.Views.Animations;
using Android.OS;
using Android.Animation;
using MasterMindCrazy.UI.ImageButtons;
using static Android.Views.GestureDetector;
using MasterMindCrazy.Connectivity;

namespace MasterMindCrazy
{
    public class MyPropertyChangedEventArgs
    {
        public string ChangedProperty { get; set; }

        public MyPropertyChangedEventArgs(string changedProperty)
        {
            this.ChangedProperty = changedProperty;
        }
    }
}
