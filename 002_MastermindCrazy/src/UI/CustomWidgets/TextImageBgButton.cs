using Android.Content;
using Android.Widget;

namespace MasterMindCrazy.UI.CustomWidgets
{
    /// <summary>
    /// Button made of an image background (the view's own background) with a text on top.
    /// </summary>
    public class TextImageBgButton : FrameLayout
    {
        public Android.Widget.TextView TextView { get; private set; }

        public TextImageBgButton(Context context) : base(context)
        {
            TextView = new Android.Widget.TextView(context);
            AddView(TextView);
        }
    }
}
