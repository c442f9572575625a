namespace MasterMindCrazy
{
    /// <summary>
    /// Makes a new item of one kind on each call.
    /// </summary>
    public interface IitemCreator
    {
        MasterMindCrazy.Core.Items.Iitem CreateItem();
    }
}
