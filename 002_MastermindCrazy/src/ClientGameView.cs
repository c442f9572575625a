/*
 * Lets a player type a name and join a Bluetooth game hosted elsewhere. InflateLayout fills the
 * name from saved preferences and wires the join button. The button checks the name, registers it
 * with the activity's BlueToothGameManager, shows a wait message, saves the name and closes the
 * keyboard. Both the wait and the activity's dialog-close hook lead to the same end-game
 * confirmation. Its OK ends the game, removes this view and returns to the game menu.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.Util;
using MasterMindCrazy.Helper;
using MasterMindCrazy.UI.ImageButtons;

namespace MasterMindCrazy
{
    public class ClientGameView : PopupView
    {
        void InflateLayout(Context context)
        {
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            View v = inflater.Inflate(Resource.Layout.Client_Game, this);

            EditText etClientName = v.FindViewById<EditText>(Resource.Id.etClientName);
            Button btnJoinGameClient = v.FindViewById<Button>(Resource.Id.btnJoinGameClient);

            TextView tvClientGameMes = v.FindViewById<TextView>(Resource.Id.tvClientGameMes);

            etClientName.Text = MastermindCrazy.AndroidHelper.SharedPreferenceHelper.GetPlayerName(context);

            btnJoinGameClient.Click += delegate
            {
                // Trimming only guards against a blank name, so a name of only spaces is rejected,
                // but an accepted name is used untrimmed below.
                if (string.IsNullOrEmpty(etClientName.Text.Trim()))
                {
                    tvClientGameMes.Text = "your name is required.";
                    tvClientGameMes.Visibility = ViewStates.Visible;
                    return;
                }

                var gameName = etClientName.Text.Truncate(7);

                _ma.BlueToothGameManager.HostRegisterPlayer(gameName);

                Action afterOKWait = delegate
                {
                    _ma.BlueToothGameManager.EndGame();

                    HideView();
                    _ma.ShowGameMenu(false);
                };

                Action confirmEndGamePopup = delegate
                {
                    _ma.BlueToothGameManager.ShowConfirmEndGamePopup(afterOKWait);
                };

                _ma.ShowProgreeView("joining game...", false, confirmEndGamePopup);

                //Saves player's name
                MastermindCrazy.AndroidHelper.SharedPreferenceHelper.SavePlayerName(context, gameName);

                //Close Keyboard
                MasterMindCrazy.AndroidHelper.KeyboardHelper.CloseKeyboard(_ma);
            };

            Action afterOK = delegate
            {
                _ma.BlueToothGameManager.EndGame();

                HideView();
                _ma.ShowGameMenu(false);
            };

            // Installed as soon as the view is built, so it is in place even if the player never
            // presses join; it replaces whatever hook was set before.
            _ma.AfterDialogClose = delegate
            {
                _ma.BlueToothGameManager.ShowConfirmEndGamePopup(afterOK);
            };
        }

        public ClientGameView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InflateLayout(context);
        }

        public ClientGameView(Context context) : base(context)
        {
            InflateLayout(context);
        }
    }
}
