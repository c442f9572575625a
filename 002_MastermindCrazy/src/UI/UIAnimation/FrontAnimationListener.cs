/*
 * Animation listeners for a two-stage flip of an IFlipObject. When the first half ends,
 * FlipFrontListener can let the object change its content through FlipActionInBetween, then starts
 * the second half with FlipBack. FlipBackListener, attached to that second half, runs a completion
 * action when it ends. Start and repeat events are ignored.
 */
using Android.App;
using Android.Views.Animations;
using System;

namespace MasterMindCrazy.UI.UIAnimation
{
	public class FlipFrontListener : Java.Lang.Object, Animation.IAnimationListener
	{
		public IFlipObject FlipObject { get; set; }

		public bool ActionInBetween { get; set; }

		public bool ChainFlip { get; set; }

		public Android.Views.Animations.Animation NextAnimation { get; set; }

		public Action ActionAfterFlip { get; set; }

		public Activity ParentActivity { get; set; }

		public FlipFrontListener(IFlipObject flipObject, Android.Views.Animations.Animation nextAnimation, bool actionInBetween = true, Action actionAfterFlip = null, Activity parentAct = null)
		{		
			this.FlipObject = flipObject;
			this.NextAnimation = nextAnimation;
			ActionInBetween = actionInBetween;
			ActionAfterFlip = actionAfterFlip;
			ParentActivity = parentAct;
		}


		public void OnAnimationEnd(Android.Views.Animations.Animation anim)
		{
			// The content change runs before FlipBack starts the second animation.
			if(ActionInBetween)
			{
				FlipObject.FlipActionInBetween();
			}
			

			// With no next animation, the flip stops after the first half.
			if (NextAnimation != null)
			{
				FlipObject.FlipBack(NextAnimation);
			}

		}

		public void OnAnimationStart(Android.Views.Animations.Animation anim)
		{

		}

		public void OnAnimationRepeat(Android.Views.Animations.Animation anim)
		{

		}
	}

	public class FlipBackListener : Java.Lang.Object, Animation.IAnimationListener
	{
		public Action ActionAfterFlip { get; set; }

		public Activity ParentActivity { get; set; }

		public FlipBackListener(Action actionAfterFlip = null, Activity parentAct = null)
		{
			this.ActionAfterFlip = actionAfterFlip;
			ParentActivity = parentAct;
		}


		public void OnAnimationEnd(Android.Views.Animations.Animation anim)
		{

			// Both must be set: an action given without a parent activity is never run.
			if (ActionAfterFlip != null && ParentActivity != null)
			{
				ActionAfterFlip.Invoke();

			}

		}

		public void OnAnimationStart(Android.Views.Animations.Animation anim)
		{

		}

		public void OnAnimationRepeat(Android.Views.Animations.Animation anim)
		{

		}
	}
}
