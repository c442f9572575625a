// Stand-in for Google Play Games: the signed-in local player and leaderboards kept in a file in the data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Games.LeaderBoard;

namespace Android.Gms.Games
{
    public interface IPlayer
    {
        string DisplayName { get; }
    }

    public interface IPlayers
    {
        IPlayer GetCurrentPlayer(GoogleApiClient apiClient);
    }

    public static class GamesClass
    {
        public static IPlayers Players { get; } = new LocalPlayers();

        public static ILeaderboards Leaderboards { get; } = new FileLeaderboards();

        /// <summary>
        /// Throws a .NET InvalidOperationException when the client is not connected, where the
        /// library throws Java's IllegalStateException, so code catching the Java type would not
        /// see it here.
        /// </summary>
        internal static string SignedInName(GoogleApiClient apiClient) =>
            apiClient?.PlayerName ?? throw new InvalidOperationException("GoogleApiClient is not connected yet.");

        sealed class LocalPlayers : Java.Lang.Object, IPlayers
        {
            public IPlayer GetCurrentPlayer(GoogleApiClient apiClient) => new LocalPlayer(SignedInName(apiClient));
        }

        sealed class LocalPlayer : Java.Lang.Object, IPlayer
        {
            public LocalPlayer(string name) { DisplayName = name; }
            public string DisplayName { get; }
        }
    }
}

namespace Android.Gms.Games.LeaderBoard
{
    public interface ILeaderboardScore
    {
        long RawScore { get; }
    }

    public interface ILeaderboardsLoadPlayerScoreResult
    {
        Statuses Status { get; }
        ILeaderboardScore Score { get; }
    }

    public interface ILeaderboards
    {
        void SubmitScore(GoogleApiClient apiClient, string leaderboardId, long score);
        PendingResult LoadCurrentPlayerLeaderboardScore(GoogleApiClient apiClient, string leaderboardId, int span, int leaderboardCollection);
        Intent GetLeaderboardIntent(GoogleApiClient apiClient, string leaderboardId);
    }

    /// <summary>
    /// Each player's best score per leaderboard, one "leaderboard TAB player TAB score" line each in
    /// leaderboards.txt in the data folder. There is one list per leaderboard, whatever the time
    /// span or collection asked for.
    /// </summary>
    sealed class FileLeaderboards : Java.Lang.Object, ILeaderboards
    {
        const string ActionViewLeaderboard = "com.google.android.gms.games.VIEW_LEADERBOARD";
        static readonly object Gate = new object();

        static string FilePath => Path.Combine(StandIn.Settings.DataDir, "leaderboards.txt");

        static List<string[]> Read()
        {
            if (!File.Exists(FilePath)) return new List<string[]>();
            return File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(r => r.Length == 3).ToList();
        }

        static List<KeyValuePair<string, long>> Scores(string leaderboardId)
        {
            lock (Gate)
                return Read().Where(r => r[0] == leaderboardId)
                    .Select(r => new KeyValuePair<string, long>(r[1], long.Parse(r[2], CultureInfo.InvariantCulture)))
                    .OrderByDescending(p => p.Value).ToList();
        }

        public void SubmitScore(GoogleApiClient apiClient, string leaderboardId, long score)
        {
            string player = GamesClass.SignedInName(apiClient);
            lock (Gate)
            {
                var rows = Read();
                var row = rows.Find(r => r[0] == leaderboardId && r[1] == player);
                if (row != null && long.Parse(row[2], CultureInfo.InvariantCulture) >= score) return;
                if (row == null) rows.Add(row = new[] { leaderboardId, player, "" });
                row[2] = score.ToString(CultureInfo.InvariantCulture);
                Directory.CreateDirectory(StandIn.Settings.DataDir);
                File.WriteAllLines(FilePath, rows.Select(r => string.Join("\t", r)));
            }
        }

        public PendingResult LoadCurrentPlayerLeaderboardScore(GoogleApiClient apiClient, string leaderboardId, int span, int leaderboardCollection)
        {
            string player = GamesClass.SignedInName(apiClient);
            var mine = Scores(leaderboardId).Where(p => p.Key == player).Select(p => new Score(p.Value)).FirstOrDefault();
            return new ReadyResult(new LoadPlayerScoreResult(mine));
        }

        /// <summary>The leaderboard screen's intent; its "scores" extra lists the kept scores, best first.</summary>
        public Intent GetLeaderboardIntent(GoogleApiClient apiClient, string leaderboardId)
        {
            GamesClass.SignedInName(apiClient);
            var list = Scores(leaderboardId).Select((p, i) => (i + 1) + ". " + p.Key + " " + p.Value);
            // The intent names no activity, so starting it on this phone only records it, unlike
            // the library's, which opens the Play Games leaderboard screen.
            return new Intent(ActionViewLeaderboard)
                .PutExtra("leaderboard", leaderboardId)
                .PutExtra("scores", string.Join(", ", list));
        }

        sealed class Score : Java.Lang.Object, ILeaderboardScore
        {
            public Score(long rawScore) { RawScore = rawScore; }
            public long RawScore { get; }
        }

        sealed class LoadPlayerScoreResult : Java.Lang.Object, ILeaderboardsLoadPlayerScoreResult
        {
            public LoadPlayerScoreResult(ILeaderboardScore score) { Score = score; }
            /// <summary>
            /// Every load reports success here; the library's result can carry a failure status,
            /// for example when the device is offline.
            /// </summary>
            public Statuses Status { get; } = new Statuses(CommonStatusCodes.Success);
            public ILeaderboardScore Score { get; }
        }
    }
}
