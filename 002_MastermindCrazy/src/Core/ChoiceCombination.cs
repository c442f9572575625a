using System.Collections;
using System.Collections.Generic;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// An ordered row of choices: a secret, a guess or a candidate answer.
    /// </summary>
    public class ChoiceCombination : IEnumerable<Choice>
    {
        protected List<Choice> _choiceCombination;

        public ChoiceCombination()
        {
            _choiceCombination = new List<Choice>();
        }

        public List<Choice> GetChoiceCombination()
        {
            return _choiceCombination;
        }

        /// <summary>
        /// Keeps the list it is given, not a copy, so later changes to that list are seen here.
        /// </summary>
        public void SetChoiceCombination(List<Choice> choiceCombination)
        {
            _choiceCombination = choiceCombination;
        }

        /// <summary>
        /// Scores a row against this combination (the answer). "AbsoluteCorrect" lists the row's
        /// positions holding the right choice in the right place; "PartlyCorrect" the row's other
        /// positions whose choice is still unmatched somewhere in the answer. Each answer position
        /// is matched at most once, so repeats are counted no more often than the answer has them.
        /// </summary>
        public Dictionary<string, List<int>> CompareCombination(List<Choice> row)
        {
            var absolute = new List<int>();
            var partly = new List<int>();
            var answerUsed = new bool[_choiceCombination.Count];
            var rowUsed = new bool[row.Count];

            for (int i = 0; i < row.Count && i < _choiceCombination.Count; i++)
            {
                if (row[i] != null && _choiceCombination[i] != null && row[i].ID == _choiceCombination[i].ID)
                {
                    absolute.Add(i);
                    answerUsed[i] = true;
                    rowUsed[i] = true;
                }
            }

            for (int i = 0; i < row.Count; i++)
            {
                if (rowUsed[i] || row[i] == null) continue;
                for (int j = 0; j < _choiceCombination.Count; j++)
                {
                    if (answerUsed[j] || _choiceCombination[j] == null || _choiceCombination[j].ID != row[i].ID) continue;
                    partly.Add(i);
                    answerUsed[j] = true;
                    break;
                }
            }

            return new Dictionary<string, List<int>>
            {
                { "AbsoluteCorrect", absolute },
                { "PartlyCorrect", partly }
            };
        }

        /// <summary>
        /// True when the row holds the same choices (by ID) in the same order.
        /// </summary>
        public bool Equals(List<Choice> other)
        {
            if (other == null || other.Count != _choiceCombination.Count) return false;
            for (int i = 0; i < other.Count; i++)
            {
                if (other[i]?.ID != _choiceCombination[i]?.ID) return false;
            }
            return true;
        }

        public IEnumerator<Choice> GetEnumerator()
        {
            return _choiceCombination.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
