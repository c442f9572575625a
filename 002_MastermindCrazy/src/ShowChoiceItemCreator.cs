/*
 * Creates a new ShowChoiceItem on each CreateItem call, so the game can ask this IitemCreator for
 * a fresh item.
 */
using MasterMindCrazy.Core.Items;
using MasterMindCrazy;

namespace MasterMindCrazy
{
    public class ShowChoiceItemCreator : IitemCreator
    {
        public ShowChoiceItemCreator()
        {
        }

        public MasterMindCrazy.Core.Items.Iitem CreateItem()
        {
            return new ShowChoiceItem();
        }
    }
}
