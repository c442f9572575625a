using System.Collections.Generic;
using MasterMindCrazy.Core.Interface;

namespace MasterMindCrazy.Core.MultiPlay
{
    /// <summary>
    /// A two-player round on one board: a timed round, no lives lost, the score kept by the players.
    /// The host draws each round; the client plays the same one.
    /// </summary>
    public abstract class MultiPlayGameObjBase : IGameObj, IMultiPlayGameObj
    {
        const int RoundTime = 45;

        protected MultiPlayGameObjBase(List<Player> players)
        {
            Players = players;
            Board = new Board(4, new ColorChoiceSet(4));
            ChoiceNo = 4;
            Random4Guess = new List<ChoiceSetWithKey>();
        }

        public Board Board { get; }
        public List<Player> Players { get; }
        public List<ChoiceSetWithKey> Random4Guess { get; protected set; }
        /// <summary>Colours on the palette this round.</summary>
        public int ChoiceNo { get; private set; }

        public int GameTime { get { return RoundTime; } }
        public int MaxLives { get { return 6; } }
        public long RemainedTime { get; set; }
        public bool HaltedHint { get; private set; }
        /// <summary>A game ends only when a player ends it, not on a round.</summary>
        public bool GameOver { get { return false; } }
        public int PreloadGuessRandom { get { return 0; } }

        public int GuessCount
        {
            get { return Board.GuessCount; }
            set { Board.GuessCount = value; }
        }

        /// <summary>The points are the rounds won, kept by the players; true for a win before the first reveal.</summary>
        public bool CalculateScore(int revealTime1)
        {
            return RemainedTime / 1000 > revealTime1;
        }

        public void NotifyHaltedHint()
        {
            HaltedHint = true;
        }

        /// <summary>Sets the palette for the round (it raises "ChoiceSet") and restarts the clock.</summary>
        protected void ResetRound(IconSet iconSet, int choiceNo)
        {
            ChoiceNo = choiceNo;
            Board.ResetChoiceSet(iconSet, choiceNo);
            RemainedTime = GameTime * 1000L;
            HaltedHint = false;
        }

        /// <summary>The round's secret; the timed reveals show its tiles in revealOrder on both devices.</summary>
        protected void SetSecret(List<Choice> secret, List<int> revealOrder)
        {
            Board.SetSecret(secret);
            Board.Secret.RevealedSequence.AddRange(revealOrder);
        }

        /// <summary>A new Choice object of the palette (a secret keeps its reveal order on each).</summary>
        protected Choice ChoiceByNo(int id)
        {
            return ((ColorChoiceSet)Board.ChoiceSet).GetColorByNo(id);
        }
    }
}
