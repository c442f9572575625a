namespace MasterMindCrazy.Core.Interface
{
    /// <summary>
    /// What the screen asks of any game being played: the standard game, a training game or a
    /// multiplayer round.
    /// </summary>
    public interface IGameObj
    {
        Board Board { get; }
        /// <summary>Seconds a round lasts.</summary>
        int GameTime { get; }
        int MaxLives { get; }
        /// <summary>Milliseconds left in the round; the countdown starts from it.</summary>
        long RemainedTime { get; set; }
        bool HaltedHint { get; }
        bool GameOver { get; }
        int GuessCount { get; set; }
        int PreloadGuessRandom { get; }

        /// <summary>Scores a won round; true when it was won before the first reveal.</summary>
        bool CalculateScore(int revealTime1);
        void NotifyHaltedHint();
    }
}
