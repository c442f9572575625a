using System.Collections.Generic;
using System.Linq;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// The hidden answer of a round.
    /// </summary>
    public class Secret : ChoiceCombination
    {
        /// <summary>
        /// Positions to reveal, in order, at the timed reveals; empty means any covered tile. The
        /// board empties it for each new secret, and the secret fragment consumes it.
        /// </summary>
        public List<int> RevealedSequence { get; } = new List<int>();

        /// <summary>
        /// Records a reveal: the choice at index gets its reveal order in TagInt (1 for the first
        /// tile shown) and leaves RevealedSequence. A second reveal of the same index changes nothing.
        /// </summary>
        public void AddRevealedIndex(int index)
        {
            var choice = _choiceCombination[index];
            if (choice == null || choice.TagInt > 0) return;

            choice.TagInt = _choiceCombination.Count(c => c != null && c.TagInt > 0) + 1;
            RevealedSequence.Remove(index);
        }
    }
}
