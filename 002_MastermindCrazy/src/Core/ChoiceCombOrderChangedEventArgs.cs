/*
 * Empty event-argument type with no fields, so it carries no data.
 */
namespace MasterMindCrazy.Core
{
    public class ChoiceCombOrderChangedEventArgs
    {
        public ChoiceCombOrderChangedEventArgs()
        {

        }
    }
}
