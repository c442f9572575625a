// Stand-in for Google Play services' common API: the sign-in button and an API client that connects as the phone's local player, after an account chooser on the first sign-in.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Common
{
    public class SignInButton : View
    {
        public SignInButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ConnectionResult : Java.Lang.Object
    {
        internal ConnectionResult() { }
    }
}

namespace Android.Gms.Common.Apis
{
    using Android.Gms.Common;

    public interface IResultCallback
    {
        void OnResult(Java.Lang.Object result);
    }

    public abstract class PendingResult : Java.Lang.Object
    {
        public abstract void SetResultCallback(IResultCallback callback);
    }

    /// <summary>A result that is already known; the callback gets it on the UI thread.</summary>
    internal sealed class ReadyResult : PendingResult
    {
        readonly Java.Lang.Object _result;
        public ReadyResult(Java.Lang.Object result) { _result = result; }
        public override void SetResultCallback(IResultCallback callback) =>
            new Handler(Looper.MainLooper).Post(() => callback.OnResult(_result));
    }

    public static class CommonStatusCodes
    {
        public const int Success = 0;
    }

    public class Statuses : Java.Lang.Object
    {
        public Statuses(int statusCode) { StatusCode = statusCode; }

        public int StatusCode { get; }
    }

    /// <summary>
    /// Connects on the UI thread as the local player named by the setting STANDIN_PLAYER_NAME;
    /// an empty name means the phone has no account, and the connection fails. Until an account
    /// has been chosen on this phone (remembered in the data folder), a connect asked for by the
    /// player (the activity is running) first opens an account chooser over the activity: OK
    /// chooses and connects, Cancel or Back fails; one made while the activity starts up fails.
    /// </summary>
    public class GoogleApiClient : Java.Lang.Object
    {
        public interface IConnectionCallbacks
        {
            void OnConnected(Bundle connectionHint);
        }

        public interface IOnConnectionFailedListener
        {
            void OnConnectionFailed(ConnectionResult result);
        }

        public class Builder : Java.Lang.Object
        {
            readonly GoogleApiClient _client = new GoogleApiClient();

            public Builder(Context context) { _client._context = context; }

            public Builder AddConnectionCallbacks(IConnectionCallbacks callbacks) { _client._callbacks = callbacks; return this; }

            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) { _client._failedListener = listener; return this; }

            public GoogleApiClient Build() => _client;
        }

        IConnectionCallbacks _callbacks;
        IOnConnectionFailedListener _failedListener;
        Context _context;
        bool _connecting;

        static string ChosenFile => Path.Combine(StandIn.Settings.DataDir, "playgames-account.txt");

        GoogleApiClient() { }

        /// <summary>The signed-in player's name; null while not connected.</summary>
        internal string PlayerName { get; private set; }

        public bool IsConnected => PlayerName != null;

        public void Connect()
        {
            if (IsConnected || _connecting) return;
            _connecting = true;
            bool asked = (_context as Activity)?.Resumed == true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                string name = StandIn.Settings.PlayerName;
                if (string.IsNullOrWhiteSpace(name)) Fail("no account on this phone");
                else if (File.Exists(ChosenFile)) Connected(File.ReadAllText(ChosenFile).Trim());
                else if (asked) ChooseAccount(name);
                else Fail("no account chosen yet");
            });
        }

        void ChooseAccount(string name)
        {
            var dialog = new AlertDialog.Builder(_context).Create();
            var layout = new LinearLayout(_context) { Orientation = Orientation.Vertical };
            var ok = new Button(_context) { Text = "OK" };
            var cancel = new Button(_context) { Text = "Cancel" };
            layout.AddView(new TextView(_context) { Text = "Choose an account for Play Games" });
            layout.AddView(new TextView(_context) { Text = name });
            layout.AddView(ok);
            layout.AddView(cancel);
            ok.Click += (s, e) =>
            {
                Directory.CreateDirectory(StandIn.Settings.DataDir);
                File.WriteAllText(ChosenFile, name);
                dialog.Dismiss();
                Connected(name);
            };
            cancel.Click += (s, e) => dialog.Cancel();
            dialog.SetOnCancelListener(new CancelListener(() => Fail("account chooser cancelled")));
            dialog.SetContentView(layout);
            dialog.Show();
        }

        void Connected(string name)
        {
            _connecting = false;
            PlayerName = name;
            Log.Info("PlayGames", "signed in as " + name);
            _callbacks?.OnConnected(null);
        }

        void Fail(string why)
        {
            _connecting = false;
            Log.Info("PlayGames", why + ": sign-in failed");
            _failedListener?.OnConnectionFailed(new ConnectionResult());
        }

        sealed class CancelListener : Java.Lang.Object, IDialogInterfaceOnCancelListener
        {
            readonly Action _onCancel;
            public CancelListener(Action onCancel) { _onCancel = onCancel; }
            public void OnCancel(IDialogInterface dialog) => _onCancel();
        }
    }
}
