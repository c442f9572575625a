/*
 * Key listener for dialogs that turns the Back key into a quit confirmation. Every key event other
 * than a key-down is consumed. A Back press opens a popup whose after-action finishes the
 * activity, and other key presses fall through to the dialog's default handling.
 */
using Android.Content;
using Android.Views;

namespace MasterMindCrazy.UI.Listener
{
	public class DialogOnKeyListener : Java.Lang.Object, IDialogInterfaceOnKeyListener
	{
		Context _context;

		MainActivity ma;

		public DialogOnKeyListener(Context context)
		{
			_context = context;
			ma = _context as MainActivity;
		}

        public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent keyevent)
        {
            if (keyevent.Action != KeyEventActions.Down)
                return true;

            if (keyCode == Keycode.Back)
            {
                // Without a MainActivity the Back press is still consumed, so the dialog neither
                // closes nor asks.
                if (ma == null)
                    return true;
                System.Action afterFunc = () =>
                {
                    ma.Finish();
                };
                ma.ShowPopUpDialog("", "Are you sure you want to quit the game?", null, 0, true, afterFunc, false, true, null, true);
                return true;
            }


            return false;
        }
    }
}
