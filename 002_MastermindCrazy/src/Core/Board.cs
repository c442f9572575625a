using System;
using System.Collections.Generic;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// One board of a game object: the palette, the secret and the live guess row. A game keeps
    /// the same Board and Secret for its life and starts each round on them in place.
    /// </summary>
    public class Board
    {
        IChoiceSet _choiceSet;
        int _preloadedGuess;
        Guess _currentGuess;

        /// <summary>Raised with "ChoiceSet" and "PreloadedGuess" when those are set.</summary>
        public event EventHandler<MyPropertyChangedEventArgs> PropertyChanged;

        public Board(int secretNum, IChoiceSet choiceSet)
        {
            SecretNum = secretNum;
            _choiceSet = choiceSet;
            Secret = new Secret();
            NewRound();
        }

        public int SecretNum { get; }
        public Secret Secret { get; }

        /// <summary>Setting it, even to the same palette, raises "ChoiceSet" so views rebuild.</summary>
        public IChoiceSet ChoiceSet
        {
            get { return _choiceSet; }
            set
            {
                _choiceSet = value;
                OnPropertyChanged("ChoiceSet");
            }
        }

        /// <summary>The number of hint rows the round started with.</summary>
        public int PreloadedGuess
        {
            get { return _preloadedGuess; }
            set
            {
                _preloadedGuess = value;
                OnPropertyChanged("PreloadedGuess");
            }
        }

        /// <summary>The number of the row being filled: 1, plus the rows (hint rows included) sent to the history.</summary>
        public int GuessCount { get; set; }
        /// <summary>Complete rows the player has checked this round.</summary>
        public int AttemptCount { get; set; }
        public bool IsWin { get; private set; }

        /// <summary>
        /// Sets the palette to choiceNo colours, or animals for the animal icon set. The same palette
        /// is reset in place unless the icon set changed; either way "ChoiceSet" is raised.
        /// </summary>
        public void ResetChoiceSet(IconSet iconSet, int choiceNo)
        {
            bool animal = iconSet == IconSet.animal;
            if (_choiceSet is AnimalChoiceSet == animal)
            {
                _choiceSet.ResetChoices(choiceNo);
                ChoiceSet = _choiceSet;
            }
            else
            {
                ChoiceSet = animal ? new AnimalChoiceSet(choiceNo) : new ColorChoiceSet(choiceNo);
            }
        }

        /// <summary>Starts a round on a new secret of SecretNum choices drawn, with repeats, from the palette.</summary>
        public void NewRound()
        {
            SetSecret(_choiceSet.GetRandomChoices(SecretNum));
        }

        /// <summary>
        /// Starts a round on the given secret: an empty live row, no reveal order, nothing counted.
        /// </summary>
        public void SetSecret(List<Choice> secret)
        {
            Secret.SetChoiceCombination(secret);
            Secret.RevealedSequence.Clear();
            _currentGuess = new Guess(SecretNum);
            _preloadedGuess = 0;
            GuessCount = 1;
            AttemptCount = 0;
            IsWin = false;
        }

        /// <summary>A null choice empties the slot.</summary>
        public void UpdateGuess(Choice c, int index)
        {
            _currentGuess.UpdateGuessByIndex(c, index);
        }

        public Guess GetCurrentGuess()
        {
            return _currentGuess;
        }

        /// <summary>The row being filled, which is the next one to be submitted.</summary>
        public Guess GetLastGuess()
        {
            return _currentGuess;
        }

        public bool LastGuessIsValid()
        {
            return _currentGuess.IsValidGuess();
        }

        /// <summary>Scores the live row against the secret; the round is won when every place is right.</summary>
        public Dictionary<string, List<int>> CheckResult()
        {
            var result = Secret.CompareCombination(_currentGuess.GetChoiceCombination());
            IsWin = result["AbsoluteCorrect"].Count == SecretNum;
            return result;
        }

        /// <summary>The live row goes to the history; a fresh empty row takes its place.</summary>
        public void AddNewGuess()
        {
            _currentGuess = new Guess(SecretNum);
            GuessCount++;
        }

        void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new MyPropertyChangedEventArgs(property));
        }
    }
}
