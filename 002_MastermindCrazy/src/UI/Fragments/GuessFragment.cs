/*
 * Shows one guess row as a strip of GuessTile buttons, one per secret slot. The row is either the
 * live, editable guess or, in history mode, a read-only copy of an earlier guess. Tiles are
 * rebuilt whenever the slot count changes, and each tile is linked to a NextTile so BuildChainFlip
 * can turn the row into one action that flips the tiles one after another. The whole row flips
 * through a front and a back animation whose listeners are created in SetupFlip and reconfigured
 * on every Flip call, so SetupFlip must run before Flip does anything.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MasterMindCrazy;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.UIAnimation;
using System.Collections.Generic;
using System.Linq;
using MasterMindCrazy.UI.ImageButtons;
using Java.Lang;
using Double = System.Double;
using String = System.String;

namespace MasterMindCrazy.UI.Fragments
{
    public class GuessFragment : Fragment, IFlipObject
    {
        /// <summary>
        /// Tiles in layout order: list index i is child i of the layout and carries GuessIndex i.
        /// </summary>
        List<GuessTile> _guessTileList = new List<GuessTile>();
        GuessFragmentMode _guessFragmentMode;
        FlipDirection _flipDirection;
        Animation _flipFrontAnim;
        Animation _flipEndAnim;
        FlipFrontListener _animListener;
        FlipBackListener _backAnimListener;

        View _view;
        public Guess DefaultGuess { get; set; }
        public bool CanPullDown { get; set; }
        private bool _enableFlip;

        public Animation FlipFrontAnim { get{ return _flipFrontAnim; } set { _flipFrontAnim = value; } }
        public Animation FlipEndAnim { get { return _flipEndAnim; } set { _flipEndAnim = value; } }

        public bool EnableFlip 
        {
            get
            {
                return _enableFlip;
            }
            set
            {
                // Setting true reloads the animations and replaces both listeners, dropping any
                // flags set by an earlier Flip; setting false keeps the current animations, so
                // Flip still works.
                _enableFlip = value;
                if (_enableFlip)
                {
                    SetupFlip();
                }
            }
        }

        public FlipDirection FlipDirection
        {
            get { return _flipDirection; }
            set
            {
                // Links are redone only on a change. For tiles 0, 1 and 2, left makes 2→1→0 and
                // right makes 0→1→2, so a chain started at the first tile in that direction visits
                // them all.
                if (_flipDirection == value) return;

                _flipDirection = value;
                if (_guessTileList == null) return;

                GuessTile nextTile = null;

                if (FlipDirection == FlipDirection.left)
                {
                    foreach (var gt in _guessTileList)
                    {
                        gt.NextTile = nextTile;
                        nextTile = gt;
                    }
                }
                else if (FlipDirection == FlipDirection.right)
                {
                    for (int p = _guessTileList.Count - 1; p >= 0; p--)
                    {
                        var gt = _guessTileList[p];
                        gt.NextTile = nextTile;
                        nextTile = gt;
                    }
                }
            }
        }

        public GuessFragmentMode Mode
        {
            get
            {
                return _guessFragmentMode;
            }
            set
            {
                _guessFragmentMode = value;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            _view = inflater.Inflate(Resource.Layout.GuessLayout, container, false);

            // Tiles must exist before history mode fills them; in normal mode they start blank.
            CreateGuessTiles(_view as ViewGroup);
            if (_guessFragmentMode == GuessFragmentMode.normal)
                return _view;

            // history mode,
            if (DefaultGuess == null) return _view;

            // Choices are copied by position and any beyond the tile count are skipped; history
            // tiles are built with updates disabled, so nothing is written back to the board.
            int index = 0;
            foreach (var c in DefaultGuess)
            {
                if (index < _guessTileList.Count)
                {
                    _guessTileList[index].PutChoice(c);
                }
                index++;
            }

            return _view;
        }

        public void ResetToBlank()
        {
            var ma = Activity as MainActivity;
            var game = ma.MainGameObj;

            // A different slot count means the board size changed, so the row is rebuilt; new
            // tiles already start blank, so no clear is needed.
            if (_guessTileList.Count != game.Board.SecretNum)
            {
                CreateGuessTiles(View as ViewGroup);
                return;
            }

            ClearGuessTileImage();
        }

        void CreateGuessTiles(ViewGroup view)
        {
            var ma = Activity as MainActivity;
            var game = ma.MainGameObj;

            var guessLayout = view as LinearLayout;

            #region remove all

            // Old tiles are dropped from both the layout and the list so the two stay
            // index-aligned.
            guessLayout.RemoveAllViewsInLayout();

            _guessTileList.Clear();
            #endregion

            // History rows neither flip nor react to touch, and their tiles never push choices
            // into the board's current guess.
            bool enableFlip = _guessFragmentMode != GuessFragmentMode.history;

            bool enableTileTouch = enableFlip;
            bool disableGuessTileUpdateGuessToGame = !enableTileTouch;

            var tileWidth = ma.TileSize;

            // Read-only rows stretch to the row height; GuessTile treats -1 (MatchParent) as that
            // case.
            var tileHeight = enableTileTouch ? ma.TileSize : ViewGroup.LayoutParams.MatchParent;

            GuessTile nextTile = null;
            // Building from the last slot down and inserting at position 0 leaves list and layout
            // ordered 0..n-1. When flipping is on, each tile's NextTile points at the next higher
            // index, e.g. 0→1→2 for three slots.
            for (int guessIndex = game.Board.SecretNum - 1; guessIndex >= 0; guessIndex--)
            {
                var guessTile = new GuessTile(Activity, this, disableGuessTileUpdateGuessToGame, tileWidth, tileHeight, enableFlip,
                    enableFlip);
                guessTile.GuessIndex = guessIndex;
                _guessTileList.Insert(0, guessTile);
                guessLayout.AddView(guessTile, 0);

                // set next tile
                if (enableFlip)
                {
                    guessTile.NextTile = nextTile;
                        // flipping last object while next guesstile will be null because is first object
                    nextTile = guessTile;
                }
            }

            // For a left direction the links are redone so each tile points at the lower index,
            // 2→1→0. This also runs in history mode, where the first loop left the links unset.
            nextTile = null;
            if (FlipDirection == FlipDirection.left)
            {
                foreach (var gt in _guessTileList)
                {
                    gt.NextTile = nextTile;
                    nextTile = gt;
                }
            }
                
        }

        public void SetupFlip(bool actionInBetween = false, Action afterFlip = null)
        {
            // A fresh pair of animations is loaded on each call, so the listeners attached below
            // are the only ones on them.
            var flipFront = AnimationUtils.LoadAnimation(Activity, Resource.Animation.FrontToMiddle);
            var flipEnd = AnimationUtils.LoadAnimation(Activity, Resource.Animation.MiddleToBack);

            var activity = Activity;

            // after back flip, call callback (if any) and hide front flip effect, show secret
            _backAnimListener = new FlipBackListener(afterFlip, activity);
            flipEnd.SetAnimationListener(_backAnimListener);
            FlipEndAnim = flipEnd;

            // after front flip, check whether need to execute action in-between (if any)
            _animListener = new FlipFrontListener(this, flipEnd, actionInBetween, null, activity);
            flipFront.SetAnimationListener(_animListener);
            FlipFrontAnim = flipFront;
        }

        public void ShowEffectAndDisablePullDOwn(bool clearGuess = true, Action actionAfterFinalise = null)
        {
            // Pull-down is turned off before the flip starts. clearGuess is passed on as the
            // in-between flag, and this row's in-between action is ClearGuessTileImage.
            CanPullDown = false;
            FlipIt(clearGuess, actionAfterFinalise);
        }

        public void FlipIt(bool actionInBetween, Action actionAfterFlip = null)
        {
            Flip(actionInBetween, actionAfterFlip);
        }

        // called flip
        public bool Flip(bool actionInBetween = false, Action afterFlip = null)
        {
            // Returns false until SetupFlip has loaded the animations.
            if (FlipFrontAnim == null) return false;

            // Both listeners are shared across calls, so each Flip overwrites the flags left by
            // the previous one.
            _animListener.ActionInBetween = actionInBetween;
            _backAnimListener.ActionAfterFlip = afterFlip;

            FlipFront(FlipFrontAnim);

            return true;
        }

        public void FlipFront(Animation anim)
        {
            // Before OnCreateView there is no view to animate, and the call does nothing.
            if (_view == null) return;
            _view.StartAnimation(anim);
        }

        public void FlipBack(Animation anim)
        {
            if (_view == null) return;
            _view.StartAnimation(anim);
        }

        public void FlipActionInBetween()
        {
            ClearGuessTileImage();
        }

        public Action BuildChainFlip(GuessTile gt, bool actionInBetween, Action actionAfterFlip = null)
        {
            // Recursion builds from the end of the chain. For tiles 0→1→2 the result flips 0,
            // whose after-flip flips 1, whose after-flip flips 2, whose after-flip is
            // actionAfterFlip. A null start returns actionAfterFlip itself, which may be null.
            if (gt == null) return actionAfterFlip;

            var nxAct = BuildChainFlip(gt.NextTile, actionInBetween, actionAfterFlip);
            return () => gt.Flip(actionInBetween, nxAct);
        }

        public void IndicateKeyOnGuessTile(string type, List<int> guessIndex)
        {
            // Indices at or past the tile count are ignored.
            int maxGuessIndex = _guessTileList.Count;
            foreach (var index in guessIndex)
            {
                if (index < maxGuessIndex)
                    _guessTileList[index].IndicateKeyOnTile(type);
            }
        }

        public void PutChoices(List<Choice> choices)
        {
            // Choices go to tiles in order starting at 0, so the list must not hold more items
            // than there are tiles; a null entry clears its tile.
            int index = 0;
            foreach (var c in choices)
            {
                _guessTileList[index].PutChoice(c);
                index++;
            }
        }

        public void ClearGuessTileImage()
        {
            foreach (var gt in _guessTileList)
            {
                // Background and image are reset together, so key markers set by
                // IndicateKeyOnGuessTile are removed as well.
                gt.SetDefaultBackground();
                gt.ClearChoiceImage();
            }
        }

        public void SetAlertState()
        {
            foreach (var gt in _guessTileList)
            {
                // Only the background changes; chosen images stay.
                gt.SetAlertBackground();
            }
        }
    }
}
