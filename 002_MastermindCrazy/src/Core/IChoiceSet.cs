using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace MasterMindCrazy.Core
{
    /// <summary>
    /// A palette of choices and the hint rows made from it.
    /// </summary>
    public interface IChoiceSet
    {
        ObservableCollection<Choice> Choices { get; }
        void ResetChoices(int totalChoice);
        void AddChoice();
        List<Choice> GetRandomChoices(int numOfChoice);
        List<ChoiceSetWithKey> Get4RandomChoices(ChoiceCombination excluded, int randomiseLevel = 0);
    }
}
