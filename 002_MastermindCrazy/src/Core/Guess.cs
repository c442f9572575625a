/*
 * A guess with a fixed number of slots, all starting null and filled by index; IsValidGuess is
 * true once no slot is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MasterMindCrazy.Core
{
    public class Guess : ChoiceCombination
    {
        public Guess(int guessNum)
        {
            _choiceCombination = new List<Choice>();
            for (int i = 0; i < guessNum; i++)
            {
                _choiceCombination.Add(null);
            }
        }
        /// <summary>
        /// Indices at or past the slot count are ignored; a negative index throws from the List
        /// indexer.
        /// </summary>
        public void UpdateGuessByIndex(Choice choice, int index)
        {
            if (index >= _choiceCombination.Count)
            {
                return;
            }

            _choiceCombination[index] = choice;
        }
        public Choice GetChoicebyIndex(int index)
        {
            return _choiceCombination[index];
        }
        public bool IsValidGuess()
        {
            return !_choiceCombination.Contains(null);
        }
    }
}
