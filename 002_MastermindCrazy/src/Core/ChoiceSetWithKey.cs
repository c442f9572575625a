using System.Collections.Generic;
using System.Linq;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// A hint row with the key the answer gives it.
    /// </summary>
    public class ChoiceSetWithKey
    {
        /// <summary>
        /// The priority is the row's pattern (0 two-and-two, 1 three-and-one, 99 pseudo rows). A
        /// three-and-one row repeats a pair that a two-and-two row already shows, so it is worth a
        /// place only when that pair is in the answer: then its key has a hit and it counts as a
        /// must-have row (0); otherwise it keeps 1, and an extra (wildcard) row of 1 is dropped.
        /// </summary>
        public ChoiceSetWithKey(List<Choice> choices, Dictionary<string, List<int>> keys, int priority)
        {
            Choices = choices;
            Keys = keys;
            Priority = priority == 1 && keys.Values.Any(k => k.Count > 0) ? 0 : priority;
        }

        public List<Choice> Choices { get; }
        public Dictionary<string, List<int>> Keys { get; }
        public int Priority { get; }

        /// <summary>
        /// True when the other key has as many pegs of each kind as this row's key: the player
        /// sees counts of pegs, not which tiles earned them.
        /// </summary>
        public bool CompareKeys(Dictionary<string, List<int>> other)
        {
            return KeyCount(Keys, "AbsoluteCorrect") == KeyCount(other, "AbsoluteCorrect")
                && KeyCount(Keys, "PartlyCorrect") == KeyCount(other, "PartlyCorrect");
        }

        static int KeyCount(Dictionary<string, List<int>> keys, string type)
        {
            return keys != null && keys.TryGetValue(type, out var list) ? list.Count : 0;
        }
    }
}
