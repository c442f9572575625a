/*
 * Defines the two tile buttons used by the guess and secret rows. GuessTile shows a chosen choice
 * image and writes it into the board's current guess at its GuessIndex unless built read-only. A
 * tap fills in the toolbar's selected choice and submits the guess, and a long press clears a
 * filled slot. SecretTile starts face down with a question mark and is revealed by a flip or by a
 * tap with ShowChoiceItem selected. Each reveal is recorded in its Secret and mirrored onto a
 * shadow image. Both set up front and back flip listeners in SetupFlip, which must run before
 * Flip.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.Graphics.Drawable;
using Android.Support.V4.Content.Res;
using Android.Support.V4.Content;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MasterMindCrazy.Core;
using MasterMindCrazy.UI.Fragments;
using MasterMindCrazy.UI.UIAnimation;
using Object = Java.Lang.Object;

namespace MasterMindCrazy.UI.ImageButtons
{
    public class GuessTile : ImageButton, IFlipObject, View.IOnTouchListener
    {
        public Animation FlipFrontAnim { get; set; }
        public Animation FlipEndAnim { get; set; }
        public int GuessIndex { get; set; }
        public bool DisableUpdateGuessToGame { get; set; }
        private FlipFrontListener _animListener;
        private FlipBackListener _backAnimListener;
        /// <summary>
        /// Link used by GuessFragment.BuildChainFlip; null on the last tile of a chain.
        /// </summary>
        public GuessTile NextTile { get; set; }

        /// <summary>
        /// Set to 80% of the tile size for enabled tiles, e.g. a size of 100 gives 80.
        /// </summary>
        private float _swipeWidth;
        private float _swipeHeight;

        private MainActivity _ma;
        private GuessFragment _parent;

        public bool EnableMe
        {
            get { return this.Enabled; }
            set
            {
                // Setting true attaches the click, long-click and touch handlers; setting false
                // only disables the view.
                this.Enabled = value;
                if (this.Enabled)
                {
                    this.Click += GuessTile_OnClick;
                    this.LongClick += GuessTile_LongClick;
                    this.SetOnTouchListener(this);
                }
            }
        }

        public GuessTile(Context context, GuessFragment parent, bool disableUpdateGuessToGame = false, int width = -1, int height = -1, bool enableFlip = false, bool enable = false) : base(context, null, Resource.Attribute.guessTileStyle)
        {
            // Taps play their own sound through the activity, so the system click sound is turned
            // off.
            SoundEffectsEnabled = false;
            _ma = Context as MainActivity;
            _parent = parent;

            LinearLayout.LayoutParams layoutParams;
            // -1 is ViewGroup.LayoutParams.MatchParent, which read-only history rows use to fill
            // the row height.
            if (height == -1)
            {
                layoutParams = new LinearLayout.LayoutParams(width, ViewGroup.LayoutParams.MatchParent);
            }
            else
            {
                layoutParams = new LinearLayout.LayoutParams(width, height);
            }
            this.LayoutParameters = layoutParams;

            // Flip can only be called on tiles built with enableFlip; otherwise the listeners stay
            // null.
            if (enableFlip)
                SetupFlip();

            EnableMe = enable;
            // swipe
            if (enable)
            {
                _swipeHeight = (int)(height * 0.8);
                _swipeWidth = (int)(width * 0.8);
            }


            // Stays -1 until the fragment assigns the tile's slot; PutChoice passes it to the
            // board as it is.
            GuessIndex = -1;// default
            DisableUpdateGuessToGame = disableUpdateGuessToGame;

            SetDefaultBackground();
        }

        public void SetDefaultBackground()
        {
            this.SetBackgroundResource(Resource.Drawable.guesstile_100);
        }

        public void SetAlertBackground()
        {
            this.SetBackgroundResource(Resource.Drawable.guesstile_alert_100);
        }

        public bool PutChoice(Choice c)
        {
            var gameObj = _ma.GameObj;

            // A null choice clears the image, and a choice with an empty SrcImage leaves the
            // current image. SrcImage holds a drawable resource id as a decimal string.
            if (c == null)
            {
                ClearChoiceImage();
            }
            else if (!string.IsNullOrEmpty(c.SrcImage))
            {
                this.SetImageResource(Convert.ToInt32(c.SrcImage));
            }

            // The board is updated with c even when it is null, which is how a long press empties
            // the slot in the current guess. Always returns true.
            if (!DisableUpdateGuessToGame)
            {
                gameObj.Board.UpdateGuess(c, GuessIndex);
            }
            

            return true;
        }

        public void ClearChoiceImage()
        {
            this.SetImageResource(Color.Transparent);
        }

        void GuessTile_OnClick(object o, EventArgs e)
        {
            // Taps after the game has ended are ignored entirely.
            if (_ma.GameEnd) return;

            _ma.PlaySound(_ma.FillSnd, 1f, 1f, 0, 0, 1.5f);

            // The toolbar's selection is placed on the board first, so the submit call sees the
            // updated guess.
            PutChoice(_ma.ChoiceToolbarSet.SelectedChoice);
            _ma.SubmitGuess(false, true, null, true);
        }

        void GuessTile_LongClick(object sender, LongClickEventArgs e)
        {
            // A long press only acts on a slot that holds a choice in the board's current guess.
            if (_ma.GameObj.Board.GetCurrentGuess().GetChoicebyIndex(GuessIndex) == null)
            {
                return;
            }

            PutChoice(null);
        }

        /// <summary>
        /// Shows a key type on the tile as its background: black for AbsoluteCorrect, white for
        /// PartlyCorrect.
        /// </summary>
        public void IndicateKeyOnTile(string type)
        {
            // Any other string leaves the background unchanged.
            if (type == "AbsoluteCorrect")
                this.SetBackgroundResource(Resource.Drawable.KeyBlack);
            else if (type == "PartlyCorrect")
                this.SetBackgroundResource(Resource.Drawable.KeyWhite);
        }

        public void SetupFlip(bool actionInBetween = false, Action afterFlip = null)
        {
            FlipFrontAnim = AnimationUtils.LoadAnimation(Context, Resource.Animation.FrontToMiddle);
            FlipEndAnim = AnimationUtils.LoadAnimation(Context, Resource.Animation.MiddleToBack);

            var activity = Context as Activity;

            _backAnimListener = new FlipBackListener(afterFlip, activity);
            FlipEndAnim.SetAnimationListener(_backAnimListener);

            // The in-between flag here is only the starting value; Flip overwrites it on each
            // call.
            _animListener = new FlipFrontListener(this, FlipEndAnim, actionInBetween, null, activity);
            FlipFrontAnim.SetAnimationListener(_animListener);

        }

        public bool Flip(bool actionInBetween = false, Action afterFlip = null)
        {
            // Requires SetupFlip. Both listeners are reused, so each call replaces the previous
            // flags and after-flip action.
            _animListener.ActionInBetween = actionInBetween;
            _backAnimListener.ActionAfterFlip = afterFlip;

            FlipFront(FlipFrontAnim);

            return true;
        }

        public void OnFlipEnd()
        {
        }

        public void FlipActionInBetween()
        {
            // The in-between step of a guess tile's flip empties its image.
            ClearChoiceImage();
        }

        public void FlipFront(Animation anim)
        {
            this.StartAnimation(anim);
        }

        public void FlipBack(Animation anim)
        {
            this.StartAnimation(anim);
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            return false; // since this is not a real touch handler, always pass down to next one
        }
    }

    public class SecretTile : ImageButton, IFlipObject
    {

        private Animation _toMiddle;
        private Animation _fromMiddle;
        private FlipFrontListener _animListener;
        private FlipBackListener _backAnimListener;

        Choice _secretChoice;
        public Choice SecretChoice
        {
            get { return _secretChoice; }
            set { _secretChoice = value; }
        }
        /// <summary>
        /// Set by Reveal and cleared by Cover; clicks and further reveals are ignored while it is
        /// true.
        /// </summary>
        public bool IsRevealed { get; set; }

        public SecretTile NextTile { get; set; }

        public int SecretIndex { get; set; }
        public Secret Secret { get; set; }

        /// <summary>
        /// Companion image placed in the fragment's shadow layout; it shows the revealed choice
        /// once a flip finishes.
        /// </summary>
        public ImageView Shadow { get; set; }

        public SecretTile(Context context, Secret secret, int secretIndex, int width, int height,
            int backgroundResource,
            bool enableFlip = false, bool enableFlash = false)
            : base(context, null, Resource.Attribute.guessTileStyle)
        {
            IsRevealed = false;
            Secret = secret;
            SecretIndex = secretIndex;

            // Starts disabled; SecretFragment enables it right after construction.
            this.Enabled = false;

            SetScaleType(ImageView.ScaleType.FitCenter);

            // Runs before Shadow exists, so only the tile's own image is set here.
            Cover();

            LinearLayout.LayoutParams layoutParams;
            // If either size is -1, the tile fills its slot with layout weight 1.
            if (width == -1 || height == -1)
            {
                layoutParams = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent, 1);
            }
            else
            {
                layoutParams = new LinearLayout.LayoutParams(width, height);
            }
            LayoutParameters = layoutParams;

            this.Click += SecretTile_OnClick;

            // Without enableFlip the animations stay null and SetupFlip returns false.
            if (enableFlip)
            {
                _toMiddle = AnimationUtils.LoadAnimation(Context, Resource.Animation.FrontToMiddle);
                _fromMiddle = AnimationUtils.LoadAnimation(Context, Resource.Animation.MiddleToBack);
            }

            SetDefaultBackground(backgroundResource);

            // shadow secret tile
            Shadow = CreateShadowSecretTile(backgroundResource, width, height);
        }

        ImageView CreateShadowSecretTile(int backgroundResource, int width, int height)
        {
            var imgView = new ImageView(Context);
            imgView.SetBackgroundResource(backgroundResource);
            imgView.Visibility = ViewStates.Invisible;

            LinearLayout.LayoutParams layoutParams;
            if (width == -1 || height == -1)
            {
                layoutParams = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent,
                    ViewGroup.LayoutParams.MatchParent, 1);
            }
            else
            {
                layoutParams = new LinearLayout.LayoutParams(width, height);
            }

            imgView.LayoutParameters = layoutParams;

            return imgView;
        }

        public void SetDefaultBackground(int backgroundResource)
        {
            this.SetBackgroundResource(backgroundResource);
        }

        public bool Reveal()
        {
            // Returns false when the tile is already revealed or has no usable image, so repeated
            // calls record the index in Secret at most once.
            if (IsRevealed || SecretChoice == null || string.IsNullOrEmpty(SecretChoice.SrcImage))
                return false;

            this.SetImageResource(Convert.ToInt32(SecretChoice.SrcImage));
            IsRevealed = true;

            Secret.AddRevealedIndex(SecretIndex);

            return true;
        }

        public bool Cover()
        {
            // Covering resets the flag and the shadow, but Secret is not told about it.
            this.SetImageResource(Resource.Drawable.questionmarkcolor);
            IsRevealed = false;

            if (Shadow != null)
            {
                Shadow.SetImageResource(Resource.Drawable.questionmarkcolor);
                Shadow.Visibility = ViewStates.Invisible;
            }
            
            return true;
        }

        void SecretTile_OnClick(object o, EventArgs e)
        {
            // Only covered tiles react, and only when the game's selected item is ShowChoiceItem
            // and UseItem succeeds.
            if (IsRevealed) return;

            var game = (Context as MainActivity).MainGameObj;

            if (string.IsNullOrEmpty(game.SelectedItemName))
                return;

            string selectedItemName = game.SelectedItemName;
            if (selectedItemName == "ShowChoiceItem")
            {
                if (!game.UseItem(selectedItemName))
                    return;

                if (Flip()) return;
                Reveal();
                return;
            }
        }

        // flip
        public bool SetupFlip(Action afterFlip = null)
        {
            // Fails when the constructor was not given enableFlip.
            if (_toMiddle == null || _fromMiddle == null) return false;

            var activity = Context as Activity;
            _backAnimListener = new FlipBackListener(afterFlip, activity);
            _fromMiddle.SetAnimationListener(_backAnimListener);

            // The in-between flag is fixed to true; this tile's in-between step is Reveal.
            _animListener = new FlipFrontListener(this, _fromMiddle, true, null, activity);
            _toMiddle.SetAnimationListener(_animListener);

            return true;
        }

        public bool Flip(Action actionAfterFlip = null)
        {
            // Once the back half of the flip finishes, the revealed choice is copied onto the
            // shadow and the shadow is shown; actionAfterFlip runs next.
            Action afterFlip = () =>
            {
                // Returning here ends only this delegate; actionAfterFlip still runs because it is
                // a separate entry of the combined delegate.
                if (this.Shadow == null || SecretChoice == null)
                    return;

                this.Shadow.SetImageResource(Convert.ToInt32(SecretChoice.SrcImage));
                Shadow.Visibility = ViewStates.Visible;
            };
            // Delegate + puts afterFlip first, and a null actionAfterFlip leaves just afterFlip.
            // The listener exists only after SetupFlip has succeeded.
            _backAnimListener.ActionAfterFlip = afterFlip + actionAfterFlip;


            FlipFront(_toMiddle);
            return true;
        }

        public void ShowSequence(int seq)
        {
            // Only 1 to 4 have images; any other value keeps the current image.
            if (seq == 1)
            {
                this.SetImageResource(Resource.Drawable.flippedopen1color);
            }
            else if (seq == 2)
            {
                this.SetImageResource(Resource.Drawable.flippedopen2color);
            }
            else if (seq == 3)
            {
                this.SetImageResource(Resource.Drawable.flippedopen3color);
            }
            else if (seq == 4)
            {
                this.SetImageResource(Resource.Drawable.flippedopen4color);
            }
        }

        public void FlipActionInBetween()
        {
            Reveal();
        }

        public void FlipFront(Animation anim)
        {
            this.StartAnimation(anim);
        }

        public void FlipBack(Animation anim)
        {
            this.StartAnimation(anim);
        }

    }
}
