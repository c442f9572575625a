// Stand-in for Google Play services' common API: the sign-in button and an API client that connects as the phone's local player.
using System;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Gms.Common
{
    public class SignInButton : View
    {
        public SignInButton(Context context) : base(context) { }
        public SignInButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ConnectionResult : Java.Lang.Object
    {
        public const int SignInRequired = 4;

        public ConnectionResult(int errorCode) { ErrorCode = errorCode; }

        public int ErrorCode { get; }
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
    /// an empty name means the phone has no account, and the connection fails.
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

            public Builder(Context context) { }

            public Builder AddConnectionCallbacks(IConnectionCallbacks callbacks) { _client._callbacks = callbacks; return this; }

            public Builder AddOnConnectionFailedListener(IOnConnectionFailedListener listener) { _client._failedListener = listener; return this; }

            public GoogleApiClient Build() => _client;
        }

        IConnectionCallbacks _callbacks;
        IOnConnectionFailedListener _failedListener;
        bool _connecting;

        GoogleApiClient() { }

        /// <summary>The signed-in player's name; null while not connected.</summary>
        internal string PlayerName { get; private set; }

        public bool IsConnected => PlayerName != null;

        public void Connect()
        {
            if (IsConnected || _connecting) return;
            _connecting = true;
            new Handler(Looper.MainLooper).Post(() =>
            {
                _connecting = false;
                string name = StandIn.Settings.PlayerName;
                if (string.IsNullOrWhiteSpace(name))
                {
                    Log.Info("PlayGames", "no account on this phone: sign-in failed");
                    _failedListener?.OnConnectionFailed(new ConnectionResult(ConnectionResult.SignInRequired));
                    return;
                }
                PlayerName = name;
                Log.Info("PlayGames", "signed in as " + name);
                _callbacks?.OnConnected(null);
            });
        }
    }
}
