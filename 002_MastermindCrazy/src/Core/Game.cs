using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MasterMindCrazy.Core.Interface;
using MasterMindCrazy.Core.Items;
using MasterMindCrazy.Core.Scenarios;

namespace MasterMindCrazy.Core
{
    public delegate void HaltedHintTriggeredHandler(object sender);

    /// <summary>
    /// The standard game: timed rounds on one board, a running score, challenges at set rounds
    /// and a stock of items.
    /// </summary>
    public class Game : IGameObj
    {
        const int StartGameTime = 45;
        const int StartLives = 6;
        const int ItemStock = 3;
        const int TimeCut = 5;

        // Round numbers that bring a challenge, ascending, and the challenge each brings.
        static readonly int[] ScenarioRounds = { 4, 7, 10, 13, 16, 19 };
        static readonly ScenarioEnum[] RoundScenarios =
        {
            ScenarioEnum.AddedOneChoice, ScenarioEnum.ReducedTime, ScenarioEnum.AddedOneChoice2,
            ScenarioEnum.ReducedLives, ScenarioEnum.ReducedTime, ScenarioEnum.ReducedTime
        };

        static readonly IitemCreator[] ItemCreators = { new ShowChoiceItemCreator(), new ShowKeyOnTileItemCreator() };

        List<ScenarioEnum> _stagedScenarios = new List<ScenarioEnum>();

        public event HaltedHintTriggeredHandler HaltedHintTriggered;

        public Game()
        {
            GameCount = 1;
            GameTime = StartGameTime;
            RemainedTime = GameTime * 1000L;
            MaxLives = StartLives;
        }

        public Board Board { get; private set; }

        /// <summary>Colours on the palette at the start of a game.</summary>
        public int StartChoiceNo { get { return 4; } }

        /// <summary>The round being played, from 1.</summary>
        public int GameCount { get; set; }
        public int Score { get; set; }
        public int LastRoundScore { get; set; }
        public int LastRoundBonus { get; set; }
        /// <summary>Rounds won before the first reveal.</summary>
        public int PerfectGuessCount { get; private set; }
        public int GameTime { get; set; }
        public long RemainedTime { get; set; }
        public int MaxLives { get; set; }
        public bool GameOver { get; set; }
        public bool promptedHighScore { get; set; }
        public bool HaltedHint { get; private set; }
        /// <summary>Hint rows are plain two-colour rows in the standard game.</summary>
        public int PreloadGuessRandom { get { return 0; } }

        public int GuessCount
        {
            get { return Board.GuessCount; }
            set { Board.GuessCount = value; }
        }

        public int[] NxGameNo { get { return ScenarioRounds; } }

        /// <summary>The change staged by PrepareScenarios for the coming round; null when none.</summary>
        public GamePropertyChange GamePropertyChange { get; private set; }

        public ObservableCollection<Iitem> ItemList { get; } = new ObservableCollection<Iitem>();
        public string SelectedItemName { get; set; }

        public void InitialiseGame(int secretNum)
        {
            Board = new Board(secretNum, new ColorChoiceSet(StartChoiceNo));
        }

        /// <summary>
        /// A new game from round 1: starting time, lives and palette (colours or animals), no score,
        /// a fresh stock of items and a new secret.
        /// </summary>
        public void ResetGame(IconSet iconSet)
        {
            GameCount = 1;
            Score = 0;
            LastRoundScore = 0;
            LastRoundBonus = 0;
            PerfectGuessCount = 0;
            GameOver = false;
            promptedHighScore = false;
            GameTime = StartGameTime;
            MaxLives = StartLives;
            _stagedScenarios.Clear();
            GamePropertyChange = null;

            ItemList.Clear();
            foreach (var creator in ItemCreators)
            {
                for (int i = 0; i < ItemStock; i++)
                {
                    ItemList.Add(creator.CreateItem());
                }
            }
            Board.ResetChoiceSet(iconSet, StartChoiceNo);
            StartRound();
        }

        /// <summary>
        /// Moves to the next round: its staged challenges take effect, then the round starts on a
        /// new secret, drawn from the palette as they leave it, with the full time.
        /// </summary>
        public void NextGame()
        {
            GameCount++;
            HandleScenario();
            StartRound();
        }

        void StartRound()
        {
            Board.NewRound();
            RemainedTime = GameTime * 1000L;
            HaltedHint = false;
        }

        /// <summary>
        /// Scores a won round from the time left (RemainedTime): 10 points a second. A win before
        /// the first reveal (more whole seconds left than revealTime1) also earns 10 points for each
        /// of those seconds above revealTime1 as a bonus, counts as a perfect guess and returns true.
        /// </summary>
        public bool CalculateScore(int revealTime1)
        {
            long secondsLeft = RemainedTime / 1000;
            bool beforeReveal = secondsLeft > revealTime1;

            LastRoundScore = (int)(Math.Max(RemainedTime, 0) / 100);
            LastRoundBonus = beforeReveal ? (int)(secondsLeft - revealTime1) * 10 : 0;
            Score += LastRoundScore + LastRoundBonus;

            if (beforeReveal)
            {
                PerfectGuessCount++;
            }
            return beforeReveal;
        }

        /// <summary>
        /// The challenges of the coming round (GameCount + 1); they are staged, and a time cut shows
        /// in GamePropertyChange, until NextGame starts that round.
        /// </summary>
        public List<ScenarioEnum> PrepareScenarios()
        {
            _stagedScenarios = Enumerable.Range(0, ScenarioRounds.Length)
                .Where(i => ScenarioRounds[i] == GameCount + 1)
                .Select(i => RoundScenarios[i]).ToList();

            GamePropertyChange = _stagedScenarios.Contains(ScenarioEnum.ReducedTime)
                ? new GamePropertyChange { GameTimeChange = -TimeCut }
                : null;

            return new List<ScenarioEnum>(_stagedScenarios);
        }

        /// <summary>
        /// Applies the staged challenges: less time, one life less, or one more choice on the
        /// palette. NextGame has applied them by the time the round is set up, so nothing is left
        /// to apply then.
        /// </summary>
        public void HandleScenario()
        {
            foreach (var scenario in _stagedScenarios)
            {
                switch (scenario)
                {
                    case ScenarioEnum.ReducedTime:
                        GameTime += GamePropertyChange.GameTimeChange;
                        break;
                    case ScenarioEnum.ReducedLives:
                        MaxLives--;
                        break;
                    case ScenarioEnum.AddedOneChoice:
                    case ScenarioEnum.AddedOneChoice2:
                        Board.ChoiceSet.AddChoice();
                        Board.ChoiceSet = Board.ChoiceSet;
                        break;
                }
            }

            _stagedScenarios.Clear();
            GamePropertyChange = null;
        }

        public void NotifyHaltedHint()
        {
            HaltedHint = true;
            HaltedHintTriggered?.Invoke(this);
        }

        /// <summary>Uses up one item of that name; false when none is left.</summary>
        public bool UseItem(string itemName)
        {
            var item = ItemList.FirstOrDefault(x => x.ItemName == itemName);
            if (item == null) return false;

            ItemList.Remove(item);
            return true;
        }
    }
}
