/*
 * Two display modes for a guess view: normal (zero, the default) and history.
 */
namespace MasterMindCrazy.UI.Fragments
{
    public enum GuessFragmentMode
    {
        normal = 0,
        history
    }
}
