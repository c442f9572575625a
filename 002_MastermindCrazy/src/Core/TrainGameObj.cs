using MasterMindCrazy.Core.Interface;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// A training game: untimed rounds with the palette size and hint randomness picked in the
    /// training settings. No score and no game over.
    /// </summary>
    public class TrainGameObj : IGameObj
    {
        public TrainGameObj()
        {
            ChoiceNo = 3;
            PreloadGuessRandom = 0;
            TrainMode = 30;
            MaxLives = 6;
        }

        public Board Board { get; private set; }

        /// <summary>Palette size, 3 to 6.</summary>
        public int ChoiceNo { get; set; }
        /// <summary>Extra pseudo hint rows, 0 to 3.</summary>
        public int PreloadGuessRandom { get; set; }
        /// <summary>The picked mode's code (30, 40, 50, 51, 60, 61, 62).</summary>
        public int TrainMode { get; set; }

        /// <summary>No timer: zero seconds.</summary>
        public int GameTime { get { return 0; } }
        public long RemainedTime { get; set; }
        public int MaxLives { get; }
        public bool GameOver { get { return false; } }
        public bool HaltedHint { get; private set; }

        public int GuessCount
        {
            get { return Board.GuessCount; }
            set { Board.GuessCount = value; }
        }

        public void InitialiseGame(int secretNum)
        {
            Board = new Board(secretNum, new ColorChoiceSet(ChoiceNo));
        }

        public void ResetGame(IconSet iconSet)
        {
            HaltedHint = false;
            Board.ResetChoiceSet(iconSet, ChoiceNo);
            Board.NewRound();
        }

        /// <summary>Training keeps no score; true for a win at the first attempt.</summary>
        public bool CalculateScore(int revealTime1)
        {
            return Board.AttemptCount <= 1;
        }

        public void NotifyHaltedHint()
        {
            HaltedHint = true;
        }
    }
}
