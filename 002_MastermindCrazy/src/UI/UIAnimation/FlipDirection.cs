/*
 * Two flip directions: right (zero, the default) and left.
 */
namespace MasterMindCrazy.UI.UIAnimation
{
    public enum FlipDirection
    {
        right = 0,
        left
    }
}
