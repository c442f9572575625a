/*
 * Cancel listener for dialogs that sends the player back to the game menu. The activity must be a
 * MainActivity, otherwise the cast yields null and OnCancel throws.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MastermindCrazy.AndroidHelper;
using System;
using Android.Graphics;
using Android.Content.Res;

namespace MasterMindCrazy.UI.Listener
{
	public class DialogOnCancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
	{
		Context _context;
		private readonly Activity _activity;

		public DialogOnCancelListener(Context context, Activity activity)
		{
			_context = context;
			_activity = activity;
		}

		public void OnCancel(IDialogInterface dialog)
		{
			
			(_activity as MainActivity).ShowGameMenu();
		}
	}
}
