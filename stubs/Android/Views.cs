// Stand-in for Android.Views: views as plain objects (a tree with ids, tags, state and events the host raises), windows, keys and the layout inflater.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum GravityFlags
    {
        CenterHorizontal = 1, Left = 3, CenterVertical = 16, Center = 17
    }

    public enum Keycode { Back = 4, Menu = 82 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public enum WindowFeatures { NoTitle = 1 }
    public enum MotionEventActions { Down = 0, Up = 1 }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action) { Action = action; }
        public KeyEventActions Action { get; }
    }

    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action) { }
    }

    public interface IViewParent { }

    public class View : Java.Lang.Object
    {
        IOnTouchListener _touchListener;
        ViewStates _visibility;

        public View(Context context) { Context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class LongClickEventArgs : EventArgs { }

        public Context Context { get; }
        public Resources Resources => Context?.Resources ?? Resources.Instance;
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewStates Visibility { get => _visibility; set => _visibility = value; }
        public bool Enabled { get; set; } = true;
        public bool Selected { get; set; }
        public bool SoundEffectsEnabled { get; set; } = true;
        public float Alpha { get; set; } = 1f;
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public int BackgroundResource { get; private set; }
        public Android.Views.Animations.Animation Animation { get; private set; }
        /// <summary>
        /// Android gives null until the view is attached to a window. This stub hands each view its
        /// own token from the start.
        /// </summary>
        public IBinder WindowToken { get; } = new Token();

        sealed class Token : Java.Lang.Object, IBinder { }

        /// <summary>A rough size: explicit size, else the parent's (match_parent) or the screen's at the root; wrap_content gives 0.</summary>
        public int Height => Measure(true);
        public int Width => Measure(false);

        int Measure(bool vertical)
        {
            int size = LayoutParameters == null ? ViewGroup.LayoutParams.MatchParent : vertical ? LayoutParameters.Height : LayoutParameters.Width;
            if (size >= 0 && !(size == 0 && LayoutParameters is LinearLayout.LayoutParams l && l.Weight > 0)) return size;
            if (size == ViewGroup.LayoutParams.WrapContent) return 0;
            if (Parent is View p) return vertical ? p.Height : p.Width;
            var dm = new DisplayMetrics();
            return vertical ? dm.HeightPixels : dm.WidthPixels;
        }

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;

        internal bool HasClick => Click != null;
        internal bool HasLongClick => LongClick != null;

        internal void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }
        internal void PerformLongClick() { LongClick?.Invoke(this, new LongClickEventArgs()); }

        /// <summary>A tap's touch: the touch listener; true when consumed.</summary>
        internal bool DispatchTouch(MotionEvent e) => _touchListener != null && _touchListener.OnTouch(this, e);

        public void SetOnTouchListener(IOnTouchListener l) { _touchListener = l; }
        public virtual View FindViewById(int id) => id != 0 && id == Id ? this : null;
        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public virtual View FindViewWithTag(Java.Lang.Object tag) => tag != null && tag.Equals(Tag) ? this : null;
        public void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        /// <summary>
        /// The color itself is not kept; the stub only clears the stored background resource.
        /// </summary>
        public void SetBackgroundColor(Android.Graphics.Color color) { BackgroundResource = 0; }
        /// <summary>
        /// Padding and minimum width are ignored here, though Android stores them and they affect
        /// measuring.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetMinimumWidth(int minWidth) { }

        /// <summary>The UI looper of the phone this view's context lives on.</summary>
        internal Looper UiLooper => Context?.UiLooper ?? Looper.MainLooper;

        public void StartAnimation(Android.Views.Animations.Animation animation)
        {
            Animation?.Stop(false);
            Animation = animation;
            animation.Begin(this);
        }

        public void ClearAnimation()
        {
            var a = Animation;
            Animation = null;
            a?.Stop(true);
        }

        internal void AnimationDone(Android.Views.Animations.Animation a)
        {
            if (Animation == a) Animation = null;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        // The app touches views from worker threads too: the child list is locked and read as a snapshot.
        public int ChildCount { get { lock (_children) return _children.Count; } }
        public View GetChildAt(int index) { lock (_children) return index >= 0 && index < _children.Count ? _children[index] : null; }
        internal IReadOnlyList<View> Children { get { lock (_children) return _children.ToArray(); } }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        public void AddView(View child) { AddView(child, -1); }

        public void AddView(View child, int index)
        {
            lock (_children)
            {
                if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
                child.LayoutParameters ??= GenerateDefaultLayoutParams();
                child.Parent = this;
                // Android appends only for a negative index and throws for an index past the end.
                // This stub appends in both cases.
                if (index < 0 || index > _children.Count) _children.Add(child);
                else _children.Insert(index, child);
            }
        }


        public void RemoveView(View view)
        {
            lock (_children)
                if (view != null && _children.Remove(view)) view.Parent = null;
        }

        public void RemoveViews(int start, int count)
        {
            foreach (var v in Children.Skip(start).Take(count)) RemoveView(v);
        }

        public void RemoveAllViews() { foreach (var v in Children) RemoveView(v); }
        public void RemoveAllViewsInLayout() { RemoveAllViews(); }

        public override View FindViewById(int id)
        {
            if (id == 0) return null;
            if (id == Id) return this;
            foreach (var c in Children)
            {
                var v = c.FindViewById(id);
                if (v != null) return v;
            }
            return null;
        }

        public override View FindViewWithTag(Java.Lang.Object tag)
        {
            var self = base.FindViewWithTag(tag);
            if (self != null) return self;
            foreach (var c in Children)
            {
                var v = c.FindViewWithTag(tag);
                if (v != null) return v;
            }
            return null;
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }
        public int WindowAnimations { get; set; }
    }

    public class Window : Java.Lang.Object
    {
        internal Window() { }
        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();
        public void SetLayout(int width, int height) { Attributes.Width = width; Attributes.Height = height; }
        public void SetWindowAnimations(int resId) { Attributes.WindowAnimations = resId; }
        /// <summary>
        /// Always true, with no check on when it is called, whereas Android throws once content has
        /// been added.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public class Display : Java.Lang.Object
    {
        /// <summary>
        /// Fills in the fixed 1080x1920 screen from SetToDefaults rather than the metrics of a real
        /// display.
        /// </summary>
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.SetToDefaults(); }
    }

    public class ContextThemeWrapper : Context
    {
        /// <summary>
        /// The theme id is dropped, so no theme is applied in this stub.
        /// </summary>
        public ContextThemeWrapper(Context @base, int themeResId) { BaseContext = @base; }
        public Context BaseContext { get; }
        internal override StandIn.Phone Phone => BaseContext?.Phone;
        public override void StartActivity(Intent intent) { BaseContext.StartActivity(intent); }
    }

    public class GestureDetector : Java.Lang.Object { }

    /// <summary>Builds views from Resources/layout/&lt;Name&gt;.xml.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        internal static readonly XNamespace A = "http://schemas.android.com/apk/res/android";

        protected internal LayoutInflater(Context context) { Context = context; }

        public Context Context { get; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string path = Resources.FilePath("layout", resource);
            if (path == null || !File.Exists(path))
                throw new Resources.NotFoundException("layout " + (Resources.NameOf("layout", resource) ?? "#0x" + resource.ToString("x")) + " (" + path + ")");
            var view = Create(XDocument.Load(path).Root, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        internal static Android.App.Activity ActivityOf(Context c)
        {
            while (c is ContextThemeWrapper w) c = w.BaseContext;
            return c as Android.App.Activity;
        }

        /// <summary>Builds the element's view (children included), with layout params fitted to the parent; does not attach it.</summary>
        View Create(XElement e, ViewGroup parent)
        {
            string tag = e.Name.LocalName;
            if (tag == "fragment") return CreateFragment(e, parent);
            var view = NewView(tag);
            Apply(view, e, parent);
            if (view is ViewGroup g)
                foreach (var c in e.Elements()) Build(c, g);
            return view;
        }

        void Build(XElement e, ViewGroup parent)
        {
            var v = Create(e, parent);
            if (v.Parent == null) parent.AddView(v);
        }

        View CreateFragment(XElement e, ViewGroup parent)
        {
            string typeName = (string)e.Attribute(A + "name");
            var type = FindType(typeName) ?? throw new InvalidOperationException("fragment class not found: " + typeName);
            var fragment = (Android.App.Fragment)Activator.CreateInstance(type);
            var activity = ActivityOf(Context) ?? throw new InvalidOperationException("<fragment> needs an activity context");
            int id = IdOf((string)e.Attribute(A + "id"));
            var fm = activity.FragmentManager;
            fm.Attach(fragment, id, (string)e.Attribute(A + "tag"));
            fragment.OnCreate(null);
            var view = fragment.OnCreateView(new LayoutInflater(activity), parent, null) ?? new FrameLayout(activity);
            fragment.View = view;
            if (id != 0) view.Id = id;
            view.LayoutParameters = LayoutParamsFor(parent, e);
            if (activity.Started) fragment.OnStart();
            return view;
        }

        static Type FindType(string fullName)
        {
            if (fullName == null) return null;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var t = asm.GetType(fullName, false);
                if (t != null) return t;
            }
            return null;
        }

        View NewView(string tag)
        {
            Type type = tag.Contains('.') ? FindType(tag) : typeof(View).Assembly.GetType("Android.Widget." + tag) ?? typeof(View).Assembly.GetType("Android.Views." + tag);
            if (type == null || !typeof(View).IsAssignableFrom(type)) throw new InvalidOperationException("unknown view tag <" + tag + ">");
            var attrs = new AttributeSet();
            var ctor2 = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (ctor2 != null) return (View)ctor2.Invoke(new object[] { Context, attrs });
                var ctor1 = type.GetConstructor(new[] { typeof(Context) }) ?? throw new InvalidOperationException(tag + " has no (Context, IAttributeSet) or (Context) constructor");
                return (View)ctor1.Invoke(new object[] { Context });
            }
            catch (System.Reflection.TargetInvocationException x) { throw x.InnerException; }
        }

        static int IdOf(string value)
        {
            var r = Resources.ParseRef(value);
            if (r == null) return 0;
            int id = Resources.IdOf("id", r.Value.name);
            if (id == 0) throw new InvalidOperationException("id not in Resource.Id: " + value);
            return id;
        }

        static int ResourceId(string value)
        {
            var r = Resources.ParseRef(value);
            return r == null ? 0 : Resources.IdOf(r.Value.kind, r.Value.name);
        }

        internal static string Text(string value)
        {
            var r = Resources.ParseRef(value);
            if (r == null) return value;
            return Resources.Value(r.Value.kind, r.Value.name) ?? value;
        }

        static int Size(string v)
        {
            if (v == null) return ViewGroup.LayoutParams.WrapContent;
            if (v == "match_parent" || v == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            if (v == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            var r = Resources.ParseRef(v);
            if (r != null) v = Resources.Value(r.Value.kind, r.Value.name) ?? "0";
            return (int)Math.Round(Resources.ParseDimension(v));
        }

        static GravityFlags Gravity(string v)
        {
            GravityFlags g = 0;
            foreach (var part in v.Split('|'))
                if (Enum.TryParse(part.Replace("_", ""), true, out GravityFlags f)) g |= f;
            return g;
        }

        static ViewGroup.LayoutParams LayoutParamsFor(ViewGroup parent, XElement e)
        {
            int w = Size((string)e.Attribute(A + "layout_width")), h = Size((string)e.Attribute(A + "layout_height"));
            if (parent is LinearLayout)
            {
                float.TryParse((string)e.Attribute(A + "layout_weight"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float weight);
                var lp = new LinearLayout.LayoutParams(w, h, weight);
                var g = (string)e.Attribute(A + "layout_gravity");
                if (g != null) lp.Gravity = Gravity(g);
                return lp;
            }
            return new ViewGroup.LayoutParams(w, h);
        }

        void Apply(View v, XElement e, ViewGroup parent)
        {
            // Only the attributes below are read. Any other attribute in the layout XML is ignored
            // here, unlike Android's inflater.
            v.LayoutParameters = LayoutParamsFor(parent, e);
            string s;
            if ((s = (string)e.Attribute(A + "id")) != null) v.Id = IdOf(s);
            if ((s = (string)e.Attribute(A + "visibility")) != null)
                v.Visibility = s == "gone" ? ViewStates.Gone : s == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((s = (string)e.Attribute(A + "enabled")) != null) v.Enabled = s != "false";
            if ((s = (string)e.Attribute(A + "background")) != null && s.StartsWith("@")) v.SetBackgroundResource(ResourceId(s));
            if (v is ImageView iv && (s = (string)e.Attribute(A + "src")) != null) iv.SetImageResource(ResourceId(s));
            if (v is TextView tv)
            {
                if ((s = (string)e.Attribute(A + "text")) != null) tv.Text = Text(s);
                if ((s = (string)e.Attribute(A + "gravity")) != null) tv.Gravity = Gravity(s);
            }
            if (v is LinearLayout ll)
            {
                if ((s = (string)e.Attribute(A + "orientation")) != null) ll.Orientation = s == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
                if ((s = (string)e.Attribute(A + "gravity")) != null) ll.SetGravity(Gravity(s));
            }
        }

        /// <summary>Handed to (Context, IAttributeSet) constructors; the inflater applies the element's attributes itself.</summary>
        sealed class AttributeSet : Java.Lang.Object, IAttributeSet { }
    }
}

namespace Android.Views.Animations
{
    public enum RepeatMode { Restart = 1, Reverse = 2 }

    /// <summary>Runs on the UI thread's clock: start, then after Duration the repeat or the end (listener and AnimationEnd event).</summary>
    public class Animation : Java.Lang.Object
    {
        public const int Infinite = -1;
        IAnimationListener _listener;
        View _view;
        int _run, _repeats;
        bool _running;

        public Animation() { }

        public interface IAnimationListener
        {
            void OnAnimationEnd(Animation animation);
            void OnAnimationRepeat(Animation animation);
            void OnAnimationStart(Animation animation);
        }

        public class AnimationEndEventArgs : EventArgs { }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public long Duration { get; set; }
        /// <summary>
        /// RepeatMode is stored but has no effect in this stub, since nothing is drawn; only the
        /// repeat count and the timing matter.
        /// </summary>
        public RepeatMode RepeatMode { get; set; } = RepeatMode.Restart;
        public int RepeatCount { get; set; }

        public void SetAnimationListener(IAnimationListener listener) { _listener = listener; }

        Handler _ui;

        internal void Begin(View view)
        {
            int run;
            lock (this) { run = ++_run; _view = view; _running = true; _repeats = 0; _ui = new Handler(view.UiLooper); }
            _ui.Post(() =>
            {
                if (!Live(run)) return;
                _listener?.OnAnimationStart(this);
                _ui.PostDelayed(() => Cycle(run), Math.Max(0, Duration));
            });
        }

        bool Live(int run) { lock (this) return _running && run == _run; }

        void Cycle(int run)
        {
            if (!Live(run)) return;
            if (RepeatCount == Infinite || _repeats < RepeatCount)
            {
                _repeats++;
                _listener?.OnAnimationRepeat(this);
                _ui.PostDelayed(() => Cycle(run), Math.Max(1, Duration));
                return;
            }
            Stop(true);
        }

        /// <summary>Ends the running animation; with fireEnd the end listener and event run (as clearAnimation does).</summary>
        internal void Stop(bool fireEnd)
        {
            View view;
            lock (this)
            {
                if (!_running) return;
                _running = false;
                _run++;
                view = _view;
            }
            view?.AnimationDone(this);
            if (!fireEnd) return;
            _listener?.OnAnimationEnd(this);
            AnimationEnd?.Invoke(this, new AnimationEndEventArgs());
        }
    }

    public static class AnimationUtils
    {
        /// <summary>An animation whose duration is the longest android:duration in Resources/anim/&lt;Name&gt;.xml (default 300 ms).</summary>
        public static Animation LoadAnimation(Context context, int id)
        {
            string path = Resources.FilePath("anim", id);
            if (path == null || !File.Exists(path)) throw new Resources.NotFoundException("anim #0x" + id.ToString("x") + " (" + path + ")");
            var a = LayoutInflater.A;
            var root = XDocument.Load(path).Root;
            long duration = 0;
            foreach (var e in root.DescendantsAndSelf())
            {
                if (long.TryParse((string)e.Attribute(a + "duration"), out long d)) duration = Math.Max(duration, d);
            }
            return new Animation { Duration = duration > 0 ? duration : 300 };
        }
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { NotAlways = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}
