namespace MasterMindCrazy.Core
{
    /// <summary>
    /// The pictures on the tiles; saved as its number under "IconSet".
    /// </summary>
    public enum IconSet
    {
        standard = 0,
        animal = 1
    }
}
