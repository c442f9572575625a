/*
 * Shows the hidden code as a row of SecretTile buttons over a matching row of shadow images. The
 * row can be uncovered all at once, one tile at a time in a stored order, at random, or as a flip
 * chain. Tiles are built in OnCreateView and rebuilt by Reset only when the slot count changes;
 * otherwise Reset reassigns choices and covers every tile. Each tile links to a NextTile so
 * BuildChainFlipSecret can turn the row into one action, while the fragment's own in-between
 * action reveals every covered tile. _revealedSequence holds the slot order that RevealBasedOnSeq
 * consumes from the front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.ImageButtons;
using MasterMindCrazy.UI.UIAnimation;
using Double = System.Double;

namespace MasterMindCrazy.UI.Fragments
{
    public class SecretFragment : Fragment, IFlipObject
    {
        /// <summary>
        /// Index-aligned with the secret's choice combination and with the children of both the
        /// tile and shadow layouts.
        /// </summary>
        List<SecretTile> _secretTileList = new List<SecretTile>();

        FlipDirection _flipDirection;

        public Animation FlipFrontAnim { get; set; }
        public Animation FlipEndAnim { get; set; }
        FlipFrontListener _animListener;
        FlipBackListener _backAnimListener;

        /// <summary>
        /// Set from the inner secretLayout rather than the inflated root, so whole-row flips
        /// animate that strip.
        /// </summary>
        LinearLayout _view;
        /// <summary>
        /// Slot indices still to be revealed in order; RevealBasedOnSeq removes entries from the
        /// front.
        /// </summary>
        List<int> _revealedSequence;

        public FlipDirection FlipDirection
        {
            get { return _flipDirection; }
            set
            {
                // Same relinking as the guess row: left gives each tile its lower neighbour, right
                // its higher one.
                if (_flipDirection == value) return;

                _flipDirection = value;
                if (_secretTileList == null) return;

                SecretTile nextTile = null;

                if (FlipDirection == FlipDirection.left)
                {
                    foreach (var gt in _secretTileList)
                    {
                        gt.NextTile = nextTile;
                        nextTile = gt;
                    }
                }
                else if (FlipDirection == FlipDirection.right)
                {
                    for (int p = _secretTileList.Count - 1; p >= 0; p--)
                    {
                        var gt = _secretTileList[p];
                        gt.NextTile = nextTile;
                        nextTile = gt;
                    }
                }
            }
        }

        public void SetupFlip(bool actionInBetween = false, Action afterFlip = null)
        {
            FlipFrontAnim = AnimationUtils.LoadAnimation(Activity, Resource.Animation.FrontToMiddle);
            FlipEndAnim = AnimationUtils.LoadAnimation(Activity, Resource.Animation.MiddleToBack);

            var activity = Activity;

            _backAnimListener = new FlipBackListener(afterFlip, activity);
            FlipEndAnim.SetAnimationListener(_backAnimListener);

            // The front listener starts with the caller's in-between flag, false by default; Flip
            // sets it again on each call.
            _animListener = new FlipFrontListener(this, FlipEndAnim, actionInBetween, null, activity);
            FlipFrontAnim.SetAnimationListener(_animListener);
        }

        public bool Flip(bool actionInBetween = false, Action afterFlip = null)
        {
            // False until SetupFlip has run, which OnCreateView does before anything else.
            if (FlipFrontAnim == null) return false;

            _animListener.ActionInBetween = actionInBetween;
            _backAnimListener.ActionAfterFlip = afterFlip;

            FlipFront(FlipFrontAnim);

            return true;
        }

        public void FlipFront(Animation anim)
        {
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
            // Reveal also skips revealed tiles, so this check only avoids the call.
            foreach (var t in _secretTileList)
            {
                if (!t.IsRevealed)
                    t.Reveal();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Animations are set up first, but _view, the target of FlipFront, exists only after
            // CreateSecretTiles.
            SetupFlip();

            var view = inflater.Inflate(Resource.Layout.SecretLayout, container, false);

            CreateSecretTiles(view as ViewGroup);

            // Starts empty, so RevealBasedOnSeq picks at random until Reset copies the secret's
            // order in.
            _revealedSequence = new List<int>();
            return view;
        }
        public void HighlightSecret(int time = 0)
        {
            foreach (var st in _secretTileList)
            {
                st.Selected = true;
            }

            // time is in seconds: 3 sleeps a pool thread for 3000 ms, then clears the highlight on
            // the UI thread. The null-conditional skips the clear if the fragment has lost its
            // activity by then. Zero or less leaves the tiles highlighted.
            if (time > 0)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(o =>
                {
                    System.Threading.Thread.Sleep(time * 1000);
                    // we can't allow anyone other than the UI thread to modify the UI,
                    //     so we have to use RunOnUiThread here.  Our call passes
                    //     a "method" as a parameter. We're using a lambda expression
                    //     here, but we can't assume the code will get executed right away (can we?)
                    base.Activity?.RunOnUiThread(() => { DeHighlightSecret(); });
                });
            }
        }

        public void DeHighlightSecret()
        {
            foreach (var st in _secretTileList)
            {
                st.Selected = false;
            }
        }

        // call when game restart game
        public void Reset(bool showPrevSeq = false)
        {
            var ma = (Activity as MainActivity);
            var gameObj = ma.GameObj;

            // A change in the number of slots rebuilds the tiles, and that build already assigns
            // the choices; the reveal order is still taken from the new secret.
            if (_secretTileList.Count != gameObj.Board.SecretNum)
            {
                CreateSecretTiles(View as ViewGroup);
                _revealedSequence = gameObj.Board.Secret.RevealedSequence;

                return;
            }

            int index = 0;
            // When reusing tiles, each one gets the new choice by index and is turned face down,
            // which also hides its shadow.
            var choices = gameObj.Board.Secret.GetChoiceCombination();
            _revealedSequence = gameObj.Board.Secret.RevealedSequence;
            foreach (var st in _secretTileList)
            {
                st.SecretChoice = choices[index];

                st.Cover();
                // With showPrevSeq, a positive TagInt draws its sequence number in place of the
                // question mark. ShowSequence only has images for 1 to 4; other values keep the
                // question mark.
                if (showPrevSeq)
                {
                    if (choices[index].TagInt > 0)
                        st.ShowSequence(choices[index].TagInt);
                }
                index++;
            }
        }

        /// <summary>
        /// Already revealed tiles are skipped. Each unrevealed tile flips once the one before it
        /// has flipped, and actionAfterFlip runs after the last.
        /// </summary>
        public Action BuildChainFlipSecret(SecretTile gt, Action actionAfterFlip = null)
        {
            // If every remaining tile is revealed, the result is actionAfterFlip itself. For
            // example, for A→B→C with B revealed, the action flips A, then C, then runs
            // actionAfterFlip.
            if (gt == null) return actionAfterFlip;

            if (gt.IsRevealed)
            {
                return BuildChainFlipSecret(gt.NextTile, actionAfterFlip);
            }

            var nxAct = BuildChainFlipSecret(gt.NextTile, actionAfterFlip);
            return () => gt.Flip(nxAct);
        }

        /// <summary>
        /// The in-between step runs by default, and here it reveals every covered tile.
        /// </summary>
        public void FlipIt(bool actionInBetween = true, Action actionAfterFlip = null)
        {
            Flip(actionInBetween, actionAfterFlip);
        }

        public void RevealAnyone()
        {
            // Only covered tiles are candidates; with none left, nothing happens.
            var stList = _secretTileList.Where(x => !x.IsRevealed).ToList();
            if (stList.Count == 0) return;

            var r = new Random(Guid.NewGuid().GetHashCode());

            // Next(0, n) yields 0..n-1, so every covered tile can be picked.
            int idx = r.Next(0, stList.Count);

            // The flip is posted to the UI thread, so callers may run on another thread.
            Activity.RunOnUiThread(() => stList[idx].Flip());
        }

        public void RevealBasedOnSeq()
        {
            if (_revealedSequence == null || !_revealedSequence.Any())
            {
                RevealAnyone();
                return;
            }

            // The front index is taken and removed even if that tile is already revealed; flipping
            // it again replays the animation, but Reveal changes nothing.
            int idx = _revealedSequence.First();
            _revealedSequence.RemoveAt(0);
            Activity.RunOnUiThread(() => _secretTileList[idx].Flip());
        }

        void CreateSecretTiles(ViewGroup view)
        {
            var game = ((MainActivity) Activity).GameObj;
            // Tiles go into the inner strip and their shadows into a separate layout; both are
            // cleared first so a rebuild starts empty.
            _view = view.FindViewById<LinearLayout>(Resource.Id.secretLayout);
            var shadow = view.FindViewById<LinearLayout>(Resource.Id.secretShadowLayout);

            _view.RemoveAllViewsInLayout();
            shadow.RemoveAllViewsInLayout();

            _secretTileList.Clear();

            var ma = Activity as MainActivity;

            SecretTile nextTile = null;
            var drawableBackground = Resource.Drawable.guesstile_100;
            for (int secretIndex = game.Board.SecretNum - 1; secretIndex >= 0; secretIndex--)
            {
                // The choice is taken from the board's secret at the same index the tile will
                // hold.
                var choice = game.Board.Secret.GetChoiceCombination()[secretIndex];
                // Enabled so that a tap with the ShowChoiceItem item selected can reveal the tile.
                var secretTile = new SecretTile(Activity, game.Board.Secret, secretIndex, ma.TileSize, ma.TileSize, drawableBackground, true, true)
                {
                    SecretChoice = choice,
                    Enabled = true
                };
                // Flip on a tile needs this call, which succeeds because enableFlip is passed as
                // true.
                secretTile.SetupFlip();
                // Building downwards links each tile to the next higher index, e.g. 0→1→2.
                secretTile.NextTile = nextTile;
                nextTile = secretTile;

                _secretTileList.Insert(0, secretTile);
                _view.AddView(secretTile, 0);

                if (secretTile.Shadow != null)
                {
                    // Shadows are also inserted at position 0, keeping them in the same order as
                    // the tiles.
                    shadow.AddView(secretTile.Shadow, 0);
                }
            }

            nextTile = null;
            // A left direction relinks each tile to its lower neighbour, 2→1→0.
            if (FlipDirection == FlipDirection.left)
            {
                foreach (var gt in _secretTileList)
                {
                    gt.NextTile = nextTile;
                    nextTile = gt;
                }
            }
        }

        public int GetTotalRevealedSecret()
        {
            // Counts tiles whose IsRevealed flag is set.
            return _secretTileList.Where(x=>x.IsRevealed).Count();
        }
    }
}
