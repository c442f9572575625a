/*
 * Creates a new ShowKeyOnTileItem on each CreateItem call, as an IitemCreator.
 */
namespace MasterMindCrazy
{
    public class ShowKeyOnTileItemCreator : IitemCreator
    {
        public ShowKeyOnTileItemCreator()
        {
        }

        public MasterMindCrazy.Core.Items.Iitem CreateItem()
        {
            return new ShowKeyOnTileItem();
        }
    }
}
