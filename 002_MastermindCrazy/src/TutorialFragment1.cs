/*
 * Shows a full-screen tutorial dialog whose pictures are sized from the main activity's tile size.
 * Its buttons swap which of four panels is visible. The close-button label and the cancelable flag
 * go into fragment arguments in the constructor, are read back in OnCreate, and are applied in
 * OnCreateView, so a recreated fragment keeps them. Either close button cancels the dialog and
 * then runs AfterClose. The hosting activity must be a MainActivity, because OnCreateView reads
 * its tile size and services without a null check.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Widget;
using Android.Views;
using MasterMindCrazy;

namespace MasterMindCrazy
{
    public class TutorialFragment1 : DialogFragment
    {
        /// <summary>
        /// Runs after either close button cancels the dialog, and is skipped when null. It is not
        /// kept in Arguments, so a fragment the framework recreates has it null until it is set
        /// again.
        /// </summary>
        public Action AfterClose { get; set; }

        /// <summary>
        /// Defaults used when Arguments is null or lacks a key. An empty name means the layout's
        /// own button text is kept.
        /// </summary>
        String _closeButtonName = "";
        bool _cancelable = true;

        /// <summary>
        /// The framework restores the dialog through this constructor; the label and cancelable
        /// come back from the arguments in OnCreate.
        /// </summary>
        public TutorialFragment1()
        {
        }

        /// <summary>
        /// Writes the options to Arguments instead of the fields, so that OnCreate reads them the
        /// same way for this instance and for one restored through the parameterless constructor.
        /// </summary>
        public TutorialFragment1(String closeButtonName = "", bool cancelable = true)
        {
            Arguments = new Bundle();
            Arguments.PutString("CloseButtonName", closeButtonName);
            Arguments.PutBoolean("Cancelable", cancelable);
        }

        public override void OnStart()
        {
            base.OnStart();
            // Without a dialog there is no window to resize.
            if (Dialog == null) {
                return;
            }
            Dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent,
                                     ViewGroup.LayoutParams.MatchParent);
            // Passing 0 gives the window no animation style, so the dialog appears with no
            // transition.
            Dialog.Window.SetWindowAnimations(0);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The style has to be set here, before the dialog is built, for it to take effect.
            SetStyle(DialogFragmentStyle.NormalWithTitle, Resource.Style.Fragment_Dialog);
            if (Arguments != null)
            {
                // For example, new TutorialFragment1("OK", false) leaves _closeButtonName "OK" and
                // _cancelable false at this point.
                _closeButtonName = Arguments.GetString("CloseButtonName", "");
                _cancelable = Arguments.GetBoolean("Cancelable", true);
            }
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Android.Views.View view = inflater.Inflate(Resource.Layout.TutorialFragment1,
                        container, false);

            MainActivity ma = Activity as MainActivity;
            // With TileSize 100, tileSize is (int)86.0 = 86 and allTileSize is 400, so the cloud
            // rows are 86 px high and the wide ones 400 px across.
            int tileSize = (int)(ma.TileSize * .86);
            int allTileSize = ma.TileSize * 4;

            LinearLayout lyCloud1 = view.FindViewById<LinearLayout>(Resource.Id.tutLyCloud1);
            // The width wraps the content and the height is one shrunk tile, centered
            // horizontally.
            LinearLayout.LayoutParams paramCloud1 = new LinearLayout.LayoutParams
                (LinearLayout.LayoutParams.WrapContent, tileSize);
            paramCloud1.Gravity = GravityFlags.CenterHorizontal;
            lyCloud1.LayoutParameters = paramCloud1;

            LinearLayout lyDot1 = view.FindViewById<LinearLayout>(Resource.Id.tutLyDot1);
            // Each dot is a square of one shrunk tile.
            LinearLayout.LayoutParams paramDot1 = new LinearLayout.LayoutParams(tileSize, tileSize);
            lyDot1.LayoutParameters = paramDot1;

            LinearLayout lyCloud2 = view.FindViewById<LinearLayout>(Resource.Id.tutLyCloud2);
            // As wide as four full tiles and as high as one shrunk tile.
            LinearLayout.LayoutParams paramCloud2 = new LinearLayout.LayoutParams(allTileSize, tileSize);
            paramCloud2.Gravity = GravityFlags.CenterHorizontal;
            lyCloud2.LayoutParameters = paramCloud2;

            LinearLayout lyDot2 = view.FindViewById<LinearLayout>(Resource.Id.tutLyDot2);
            LinearLayout.LayoutParams paramDot2 = new LinearLayout.LayoutParams(tileSize, tileSize);
            lyDot2.LayoutParameters = paramDot2;

            // The size is in raw pixels at half a shrunk tile; integer division turns 86 into 43.
            view.FindViewById<TextView>(Resource.Id.tutTvCloud3).SetTextSize(Android.Util.ComplexUnitType.Px, tileSize / 2);
            // These LayoutParams objects are reused across several views, so changing paramCloud1
            // or paramCloud2 afterwards changes every view that holds it.
            view.FindViewById<LinearLayout>(Resource.Id.tutLyTile3).LayoutParameters = paramCloud1;
            view.FindViewById<LinearLayout>(Resource.Id.tutLyDot3).LayoutParameters = paramDot1;
            view.FindViewById<LinearLayout>(Resource.Id.tutLyCloud4).LayoutParameters = paramCloud2;
            view.FindViewById<LinearLayout>(Resource.Id.tutLyDot4).LayoutParameters = paramDot2;

            view.FindViewById<TextView>(Resource.Id.tutTvCloud6).SetTextSize(Android.Util.ComplexUnitType.Px, tileSize / 2);
            view.FindViewById<LinearLayout>(Resource.Id.tutLyTile6).LayoutParameters = paramCloud2;

            TextView tv = view.FindViewById<TextView>(Resource.Id.tutHtml);
            // The string resource is rendered as HTML, and LinkMovementMethod makes any links in
            // it tappable.
            tv.TextFormatted = Html.FromHtml(Resources.GetString(Resource.String.tutorial_html_text));
            tv.MovementMethod = LinkMovementMethod.Instance;

            Button btFreeSample = view.FindViewById<Button>(Resource.Id.btFreeSample);
            Button btNoSample = view.FindViewById<Button>(Resource.Id.btNoSample);
            Button btSampleCancel = view.FindViewById<Button>(Resource.Id.btSampleCancel);
            Button btClose = view.FindViewById<Button>(Resource.Id.btTutorialClose);
            Button btClose2 = view.FindViewById<Button>(Resource.Id.btTutorialClose2);
            // Each of the three sample buttons makes exactly one of lySample, lyNoSample or
            // lySimpleCancel visible and hides the other panels, including lyTutorial.
            btFreeSample.Click += (c, e) => {
                view.FindViewById<LinearLayout>(Resource.Id.lyTutorial).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lySample).Visibility = ViewStates.Visible;
                view.FindViewById<LinearLayout>(Resource.Id.lyNoSample).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lySimpleCancel).Visibility = ViewStates.Gone;
            };
            btNoSample.Click += (c, e) => {
                view.FindViewById<LinearLayout>(Resource.Id.lyTutorial).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lySample).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lyNoSample).Visibility = ViewStates.Visible;
                view.FindViewById<LinearLayout>(Resource.Id.lySimpleCancel).Visibility = ViewStates.Gone;
            };
            btSampleCancel.Click += (c, e) => {
                view.FindViewById<LinearLayout>(Resource.Id.lyTutorial).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lySample).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lyNoSample).Visibility = ViewStates.Gone;
                view.FindViewById<LinearLayout>(Resource.Id.lySimpleCancel).Visibility = ViewStates.Visible;
            };

            // With an empty name, both close buttons keep the text from the layout.
            if (_closeButtonName != "")
            {
                btClose.Text = _closeButtonName;
                btClose2.Text = _closeButtonName;
            }

            btClose.Click += (c, e) =>
            {
                // Cancel rather than dismiss, so OnCancel runs. AfterClose is called after the
                // cancel request.
                Dialog.Cancel();
                if (AfterClose != null)
                {
                    AfterClose();
                }
            };

            btClose2.Click += (c, e) =>
            {
                // Same close behaviour as the first close button.
                Dialog.Cancel();
                if (AfterClose != null)
                {
                    AfterClose();
                }
            };


            // Removes the title bar that the NormalWithTitle style would otherwise give the
            // dialog.
            Dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            // A touch outside never closes the dialog. The back key closes it only when the
            // cancelable flag from the arguments is true.
            Dialog.SetCanceledOnTouchOutside(false);
            this.Cancelable = _cancelable;
            // Reports a page view named "Tutorial" through ma.GAService each time the view is
            // built.
            ma.GAService.TrackAppPage("Tutorial");
            return view;
        }

        /// <summary>
        /// Adds nothing to the base cancel handling. Close actions run in the button handlers
        /// instead.
        /// </summary>
        public override void OnCancel(IDialogInterface dialog)
        {
            base.OnCancel(dialog);
        }
    }
}
