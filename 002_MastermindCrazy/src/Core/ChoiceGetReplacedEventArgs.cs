/*
 * Event-argument type that holds, in a public field, the list of Choice objects it was constructed
 * with.
 */
using System.Collections.Generic;

namespace MasterMindCrazy.Core
{
    public class ChoiceGetReplacedEventArgs
    {
        public List<Choice> ReplacedChoice;
        public ChoiceGetReplacedEventArgs(List<Choice> replacedChoice)
        {
            ReplacedChoice = replacedChoice;
        }
    }
}
