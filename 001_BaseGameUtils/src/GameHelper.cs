using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Gms.Games;
using Android.OS;
using Android.Widget;

namespace BaseGameUtils
{
    /// <summary>
    /// Signs the player in to Play Games through a GoogleApiClient and tells the listener how it
    /// went. The login text shows who is signed in.
    /// </summary>
    public class GameHelper : Java.Lang.Object, GoogleApiClient.IConnectionCallbacks, GoogleApiClient.IOnConnectionFailedListener
    {
        private Activity _activity;
        private GoogleApiClient _apiClient;
        private IGameHelperListener _listener;
        private TextView _loginText;

        /// <summary>
        /// clientsToUse picks the Play services to sign in to; Play Games (1) is the only one here.
        /// </summary>
        public GameHelper(Activity activity, int clientsToUse)
        {
            _activity = activity;
        }

        public void setup(IGameHelperListener listener, TextView loginText)
        {
            _listener = listener;
            _loginText = loginText;
            _apiClient = new GoogleApiClient.Builder(_activity)
                .AddConnectionCallbacks(this)
                .AddOnConnectionFailedListener(this)
                .Build();
        }

        public GoogleApiClient getApiClient()
        {
            return _apiClient;
        }

        public bool isSignedIn()
        {
            return _apiClient != null && _apiClient.IsConnected;
        }

        /// <summary>
        /// Already signed in, the listener hears so again; otherwise the client connects and the
        /// listener hears the outcome.
        /// </summary>
        public void beginUserInitiatedSignIn()
        {
            if (isSignedIn())
            {
                notifyListener(true);
                return;
            }
            _apiClient.Connect();
        }

        /// <summary>
        /// Sign-in here opens no screen of its own, so no activity result is for it.
        /// </summary>
        public void onActivityResult(int requestCode, int responseCode, Intent data)
        {
        }

        public void OnConnected(Bundle connectionHint)
        {
            notifyListener(true);
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            notifyListener(false);
        }

        private void notifyListener(bool success)
        {
            _activity.RunOnUiThread(() =>
            {
                if (_loginText != null)
                {
                    _loginText.Text = success
                        ? "Logged in as " + GamesClass.Players.GetCurrentPlayer(_apiClient).DisplayName
                        : "";
                }
                if (_listener == null) return;
                if (success)
                {
                    _listener.OnSignInSucceeded();
                }
                else
                {
                    _listener.OnSignInFailed();
                }
            });
        }
    }
}
