using Android.Views.Animations;

namespace MasterMindCrazy.UI.UIAnimation
{
    public interface IFlipObject
    {
        void FlipFront(Animation anim);
        void FlipActionInBetween();
        void FlipBack(Animation anim);
    }
}
