using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace MasterMindCrazy.AndroidHelper
{
    public static class KeyboardHelper
    {
        /// <summary>
        /// Hides the soft keyboard of the view that has the focus, if any.
        /// </summary>
        public static void CloseKeyboard(Activity a)
        {
            if (a.CurrentFocus == null) return;

            InputMethodManager inputMM = (InputMethodManager)a.GetSystemService(Context.InputMethodService);
            inputMM.HideSoftInputFromWindow(a.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
        }
    }
}
