/*
 * An interface with two callbacks for a flip animation; the second receives the Android Animation.
 */
using Android.Views.Animations;

namespace MasterMindCrazy.UI.UIAnimation
{
    public interface IFlipObject
    {
        void FlipActionInBetween();
        void FlipBack(Animation anim);
    }
}
