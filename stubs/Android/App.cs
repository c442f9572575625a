// Stand-in for Android.App: activities driven by StandIn.Phone, fragments and their transactions, dialogs as windows over the activity.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    public enum Result { }

    public class Application : Context
    {
        readonly StandIn.Phone _phone;
        internal Application(StandIn.Phone phone) { _phone = phone; }
        internal override StandIn.Phone Phone => _phone;
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal FrameLayout Content;
        internal bool Started, Resumed, Destroyed, IsFinishingFlag;
        internal StandIn.Phone OwnerPhone;
        internal override StandIn.Phone Phone => OwnerPhone;
        FragmentManager _fragmentManager;
        View _focus;

        public Activity() { }

        public Intent Intent { get; set; }
        public FragmentManager FragmentManager => _fragmentManager ??= new FragmentManager(this);
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public IWindowManager WindowManager { get; } = new WindowManagerImpl();
        public View CurrentFocus { get => _focus ?? Content; internal set => _focus = value; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            // In this stub Back runs OnBackPressed on key down; Android's Activity starts tracking
            // on key down and calls OnBackPressed on the matching key up.
            OnBackPressed();
            return true;
        }

        public virtual void OnBackPressed() { Finish(); }

        public virtual void Finish()
        {
            if (IsFinishingFlag) return;
            IsFinishingFlag = true;
            Phone?.FinishActivity(this);
        }

        internal void PerformCreate(Bundle b) { Content = new FrameLayout(this); OnCreate(b); }
        internal void PerformStart() { Started = true; OnStart(); }
        internal void PerformResume() { Resumed = true; OnResume(); }
        internal void PerformPause() { Resumed = false; OnPause(); }
        internal void PerformStop() { Started = false; }
        internal void PerformSaveInstanceState(Bundle b) { OnSaveInstanceState(b); }
        internal void PerformDestroy() { Destroyed = true; OnDestroy(); }

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
        }

        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public void RunOnUiThread(Action action) { UiLooper.RunOrPost(action); }

        public void RunOnUiThread(Java.Lang.IRunnable action) { RunOnUiThread(action.Run); }

        /// <summary>
        /// The request code is ignored here, so no result carries it back; Android passes it to
        /// OnActivityResult when the started activity finishes with a result.
        /// </summary>
        public void StartActivityForResult(Intent intent, int requestCode) { Phone?.StartActivity(intent); }

        sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
        {
            public Display DefaultDisplay { get; } = new Display();
        }
    }

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        IDialogInterfaceOnCancelListener _cancelListener;
        IDialogInterfaceOnKeyListener _keyListener;
        bool _cancelled;
        internal DialogFragment Fragment;
        internal View ContentView;

        public Dialog(Context context)
        {
            Window = new Window();
            _phone = context?.Phone;
            Owner = LayoutInflater.ActivityOf(context) ?? _phone?.CurrentActivity;
        }

        readonly StandIn.Phone _phone;

        internal Activity Owner { get; }
        public Window Window { get; }
        public bool IsShowing { get; private set; }
        public bool Cancelable { get; private set; } = true;

        Looper UiLooper => _phone?.Looper ?? Looper.MainLooper;

        void OnUi(Action a) { UiLooper.RunOrPost(a); }

        public void SetContentView(View view) { ContentView = view; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// This stub drops the flag, so a touch outside never cancels; on Android it sets whether a
        /// touch outside the window cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnKeyListener(IDialogInterfaceOnKeyListener listener) { _keyListener = listener; }
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) { _cancelListener = listener; }

        public void Show()
        {
            OnUi(() =>
            {
                if (IsShowing) return;
                IsShowing = true;
                _cancelled = false;
                _phone?.OpenWindow(this);
            });
        }

        /// <summary>Closes the window; the cancel listeners (the fragment's OnCancel, then the set one) run next on the UI thread.</summary>
        public void Cancel()
        {
            OnUi(() =>
            {
                if (!_cancelled)
                {
                    _cancelled = true;
                    var listener = _cancelListener;
                    var fragment = Fragment;
                    new Handler(UiLooper).Post(() =>
                    {
                        fragment?.OnCancel(this);
                        listener?.OnCancel(this);
                    });
                }
                Dismiss();
            });
        }

        public void Dismiss()
        {
            OnUi(() =>
            {
                if (!IsShowing) return;
                IsShowing = false;
                _phone?.CloseWindow(this);
                Fragment?.DialogDismissed();
            });
        }

        /// <summary>Back on this window: the key listener sees down then up; unconsumed, a cancelable dialog is cancelled.</summary>
        internal void DispatchBack()
        {
            if (_keyListener != null)
            {
                if (_keyListener.OnKey(this, Keycode.Back, new KeyEvent(KeyEventActions.Down))) return;
                if (_keyListener.OnKey(this, Keycode.Back, new KeyEvent(KeyEventActions.Up))) return;
            }
            if (Cancelable) Cancel();
        }
    }

    public class AlertDialog : Dialog
    {
        protected internal AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            readonly Context _context;
            public Builder(Context context) { _context = context; }
            public AlertDialog Create() => new AlertDialog(_context);
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }

        public Activity Activity { get; internal set; }
        public Bundle Arguments { get; set; }
        public View View { get; internal set; }
        /// <summary>
        /// With no activity this falls back to the shared resources; Android's Fragment throws
        /// IllegalStateException when asked for resources while it is not attached.
        /// </summary>
        public Android.Content.Res.Resources Resources => Activity?.Resources ?? Android.Content.Res.Resources.Instance;
        public int Id { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsVisible => IsAdded && View != null && View.Visibility == ViewStates.Visible && Shown();

        internal virtual bool Shown()
        {
            for (View v = View; v != null; v = v.Parent as View)
                if (v == Activity?.Content) return true;
            return false;
        }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnStart() { }
    }

    public enum DialogFragmentStyle { NoTitle = 1, NormalWithTitle = 4 }

    public class DialogFragment : Fragment
    {
        bool _cancelable = true;

        public DialogFragment() { }

        public Dialog Dialog { get; private set; }

        public bool Cancelable
        {
            get => _cancelable;
            set { _cancelable = value; Dialog?.SetCancelable(value); }
        }

        internal override bool Shown() => Dialog != null && Dialog.IsShowing;

        /// <summary>
        /// Both arguments are ignored here; Android keeps the style and theme and uses them when it
        /// builds the fragment's dialog.
        /// </summary>
        public void SetStyle(DialogFragmentStyle style, int theme) { }

        public virtual void OnCancel(IDialogInterface dialog) { }

        public int Show(FragmentTransaction transaction, string tag)
        {
            transaction.AddDialog(this, tag);
            return transaction.Commit();
        }

        /// <summary>The window opens here, so what a subclass does after base.OnStart() comes over it.</summary>
        public override void OnStart() { base.OnStart(); Dialog?.Show(); }

        /// <summary>Runs at commit: OnCreate, the dialog, OnCreateView into it, then OnStart, which opens the window.</summary>
        internal void CreateAndShow()
        {
            OnCreate(null);
            Dialog = new Dialog(Activity);
            Dialog.Fragment = this;
            Dialog.SetCancelable(_cancelable);
            View = OnCreateView(new LayoutInflater(Activity), null, null);
            if (View != null) Dialog.SetContentView(View);
            OnStart();
        }

        internal void DialogDismissed()
        {
            if (IsAdded) Activity.FragmentManager.BeginTransaction().Remove(this).Commit();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity _activity;
        internal Activity Activity => _activity;
        internal readonly List<Fragment> Added = new List<Fragment>();

        internal FragmentManager(Activity activity) { _activity = activity; }

        public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.Id == id);
        public Fragment FindFragmentByTag(string tag) => tag == null ? null : Added.LastOrDefault(f => f.Tag == tag);
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>Adds a fragment: OnCreate, then OnCreateView into the container found by id in the activity's window.</summary>
        internal void AddNow(Fragment f, int containerViewId, string tag)
        {
            Attach(f, containerViewId, tag);
            f.OnCreate(null);
            var container = containerViewId == 0 ? null : _activity.FindViewById(containerViewId) as ViewGroup;
            f.View = f.OnCreateView(new LayoutInflater(_activity), container, null);
            if (f.View != null && container != null && f.View.Parent == null) container.AddView(f.View);
            if (_activity.Started) f.OnStart();
        }

        internal void Attach(Fragment f, int id, string tag)
        {
            f.Activity = _activity;
            f.Id = id;
            f.Tag = tag ?? f.Tag;
            f.IsAdded = true;
            Added.Remove(f);
            Added.Add(f);
        }

        internal void RemoveNow(Fragment f)
        {
            if (!Added.Remove(f)) return;
            f.IsAdded = false;
            if (f is DialogFragment d && d.Dialog != null && d.Dialog.IsShowing) d.Dialog.Dismiss();
            (f.View?.Parent as ViewGroup)?.RemoveView(f.View);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _ops = new List<Action>();
        bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _ops.Add(() => _manager.AddNow(fragment, containerViewId, tag));
            return this;
        }

        internal void AddDialog(DialogFragment fragment, string tag)
        {
            _ops.Add(() =>
            {
                _manager.Attach(fragment, 0, tag);
                fragment.CreateAndShow();
            });
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _ops.Add(() => _manager.RemoveNow(fragment));
            return this;
        }

        /// <summary>Applies the operations now on the UI thread (posted there from another thread).</summary>
        public int Commit()
        {
            if (_committed) throw new InvalidOperationException("commit already called");
            _committed = true;
            void Run() { foreach (var op in _ops) op(); }
            // On the UI thread this applies the operations at once; Android only schedules a
            // commit on the main thread, and it runs later unless pending transactions are
            // executed.
            _manager.Activity.UiLooper.RunOrPost(Run);
            // Always 0 here; Android returns the back-stack entry id, or a negative number when
            // the transaction was not added to the back stack.
            return 0;
        }
    }
}
