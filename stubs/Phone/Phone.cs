// Stand-in for the phone itself: runs the UI thread, the activity stack and the windows, and takes the host's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace StandIn
{
    public sealed class Phone : IDisposable
    {
        static Phone current;
        static Assembly appAssembly;

        readonly System.Threading.Thread _ui;
        readonly Looper _looper;
        readonly List<Activity> _stack = new List<Activity>();
        readonly List<Dialog> _windows = new List<Dialog>();
        readonly List<Intent> _intents = new List<Intent>();
        List<View> _screen = new List<View>();
        int _printedIntents;
        volatile bool _disposed;

        public static Phone Current => current;

        public Phone()
        {
            current?.Dispose();
            Context.ResetReceivers();
            FileSharedPreferences.Reset();
            Android.Content.PM.PackageManager.Reset();
            Android.Content.Res.Resources.Reset();
            Android.Runtime.AndroidEnvironment.Reset();
            Java.Lang.Thread.DefaultUncaughtExceptionHandler = null;
            var ready = new ManualResetEventSlim();
            Looper looper = null;
            _ui = new System.Threading.Thread(() =>
            {
                looper = Looper.Prepare();
                ready.Set();
                looper.Loop();
            }) { IsBackground = true, Name = "UI" };
            _ui.Start();
            ready.Wait();
            _looper = looper;
            Looper.MainLooper = looper;
            Application.Context = new Application(this);
            current = this;
        }

        /// <summary>The app: the assembly "MastermindCrazy", else the loaded one holding the MainLauncher activity.</summary>
        internal static Assembly AppAssembly
        {
            get
            {
                if (appAssembly != null) return appAssembly;
                try { appAssembly = Assembly.Load("MastermindCrazy"); }
                catch (IOException) { }
                appAssembly ??= AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => LauncherIn(a) != null);
                return appAssembly;
            }
        }

        static Type LauncherIn(Assembly a)
        {
            try { return a.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true); }
            catch (ReflectionTypeLoadException) { return null; }
        }

        internal static string AppDir
        {
            get
            {
                string loc = AppAssembly?.Location;
                return string.IsNullOrEmpty(loc) ? AppContext.BaseDirectory : Path.GetDirectoryName(loc);
            }
        }

        internal static Type ResourceClass =>
            AppAssembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Id") != null);

        public Activity CurrentActivity { get { lock (_stack) return _stack.LastOrDefault(); } }

        public IReadOnlyList<Intent> Intents { get { lock (_intents) return _intents.ToList(); } }

        internal Looper Looper => _looper;

        public string Start()
        {
            var type = LauncherIn(AppAssembly ?? throw new InvalidOperationException("no app assembly with a MainLauncher activity"));
            Run(() => Launch(type, new Intent(Application.Context, type)));
            return Output();
        }

        // ---- the UI thread ----

        public T OnUi<T>(Func<T> f)
        {
            if (_looper.IsCurrentThread) return f();
            if (_disposed) throw new ObjectDisposedException(nameof(Phone));
            T result = default;
            Exception error = null;
            using var done = new ManualResetEventSlim();
            bool posted = new Handler(_looper).Post(() =>
            {
                try { result = f(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!posted) throw new ObjectDisposedException(nameof(Phone));
            while (!done.Wait(100))
                if (_looper.HasQuit) throw new ObjectDisposedException(nameof(Phone));
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public void OnUi(Action a) { OnUi(() => { a(); return 0; }); }

        /// <summary>Runs host work on the UI thread; an exception is reported on stderr and the phone keeps going.</summary>
        void Run(Action a)
        {
            // The exception is reported and the phone goes on, unlike Android, where an exception
            // left uncaught on the main thread ends the app's process.
            try { OnUi(a); }
            catch (ObjectDisposedException) { throw; }
            catch (Exception e) { Android.Runtime.AndroidEnvironment.Raise(e); }
        }

        void Post(Action a)
        {
            if (!_disposed) new Handler(_looper).Post(a);
        }

        // ---- activities ----

        internal void StartActivity(Intent intent)
        {
            if (_disposed) return;
            var type = intent.Component;
            if (type != null && typeof(Activity).IsAssignableFrom(type))
            {
                Post(() => Launch(type, intent));
                return;
            }
            // An intent that names no activity class is only recorded and printed with the next
            // screen, unlike Android, which hands it to a matching activity, possibly in another
            // app, or throws ActivityNotFoundException when none matches.
            lock (_intents) _intents.Add(intent);
        }

        void Launch(Type type, Intent intent)
        {
            if (_disposed) return;
            var previous = CurrentActivity;
            var attr = type.GetCustomAttribute<ActivityAttribute>();
            // Only SingleTask changes how an activity is launched here; any other launch mode,
            // SingleTop included, opens a new instance every time, unlike Android, which reuses a
            // SingleTop activity already at the top.
            if (attr?.LaunchMode == Android.Content.PM.LaunchMode.SingleTask)
            {
                Activity existing;
                lock (_stack) existing = _stack.FirstOrDefault(a => a.GetType() == type);
                // The existing activity comes back to the top with those above it destroyed, but
                // the new intent is dropped, unlike Android, which passes it to the activity's
                // OnNewIntent; if it is already on top, nothing happens at all.
                if (existing != null)
                {
                    if (existing == previous) return;
                    List<Activity> above;
                    lock (_stack) above = _stack.Skip(_stack.IndexOf(existing) + 1).ToList();
                    for (int i = above.Count - 1; i >= 0; i--) Destroy(above[i]);
                    existing.PerformStart();
                    existing.PerformResume();
                    return;
                }
            }
            if (previous != null && previous.Resumed) previous.PerformPause();
            Open(type, intent, null, int.MaxValue);
            if (previous != null && !previous.Destroyed)
            {
                previous.PerformStop();
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) Destroy(previous);
            }
        }

        /// <summary>Pauses/stops/destroys an activity, drops it and its windows from the phone.</summary>
        void Destroy(Activity a)
        {
            if (a.Destroyed) return;
            try
            {
                if (a.Resumed) a.PerformPause();
                if (a.Started) a.PerformStop();
            }
            finally
            {
                lock (_stack) _stack.Remove(a);
                lock (_windows) _windows.RemoveAll(w => w.Owner == a);
                a.PerformDestroy();
            }
        }

        internal void FinishActivity(Activity a)
        {
            Post(() =>
            {
                if (a.Destroyed) return;
                bool wasTop = a == CurrentActivity;
                if (a.Resumed) a.PerformPause();
                lock (_stack) _stack.Remove(a);
                var next = CurrentActivity;
                if (wasTop && next != null && !next.Resumed)
                {
                    if (!next.Started) next.PerformStart();
                    next.PerformResume();
                }
                Destroy(a);
            });
        }

        // ---- windows ----

        internal void OpenWindow(Dialog d) { lock (_windows) { _windows.Remove(d); _windows.Add(d); } }
        internal void CloseWindow(Dialog d) { lock (_windows) _windows.Remove(d); }

        Dialog TopDialog
        {
            get
            {
                var a = CurrentActivity;
                lock (_windows) return _windows.LastOrDefault(w => w.Owner == a || w.Owner == null);
            }
        }

        // ---- commands ----

        public string Command(string line)
        {
            line = (line ?? "").Trim();
            if (line.Length == 0) return Output();
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "quit": return "";
                case "screen": break;
                case "wait":
                    if (!int.TryParse(arg, out int ms) || ms < 0) return Fail("wait needs a number of milliseconds");
                    System.Threading.Thread.Sleep(ms);
                    break;
                case "back": Run(Back); break;
                case "menu": Run(() => CurrentActivity?.OnKeyDown(Keycode.Menu, new KeyEvent(KeyEventActions.Down))); break;
                case "recreate": Run(Recreate); break;
                case "tap":
                case "longtap":
                case "type":
                    {
                        string target = arg, text = null;
                        if (cmd == "type")
                        {
                            int s2 = arg.IndexOf(' ');
                            target = s2 < 0 ? arg : arg.Substring(0, s2);
                            text = s2 < 0 ? "" : arg.Substring(s2 + 1);
                        }
                        var view = OnUi(() => Find(target));
                        if (view == null) return Fail("no view " + target + " on the screen");
                        if (cmd == "tap") Run(() => Tap(view));
                        else if (cmd == "longtap") Run(() => LongTap(view));
                        else if (view is TextView tv) Run(() => { tv.Text = text; (view.Context as Activity ?? CurrentActivity).CurrentFocus = view; });
                        else return Fail(target + " is not a text field");
                        break;
                    }
                default: return Fail("unknown command: " + cmd);
            }
            return Output();
        }

        string Fail(string message)
        {
            Console.Error.WriteLine("error: " + message);
            return Output();
        }

        /// <summary>A view by its number on the last screen, or by its Resource.Id name among the shown views of the top window.</summary>
        View Find(string target)
        {
            if (int.TryParse(target, out int n)) return n >= 1 && n <= _screen.Count ? _screen[n - 1] : null;
            int id = Android.Content.Res.Resources.IdOf("id", target);
            if (id == 0) return null;
            var shown = new List<View>();
            Collect(TopRoots(), shown);
            return shown.FirstOrDefault(v => v.Id == id);
        }

        static void Collect(IEnumerable<View> roots, List<View> into)
        {
            foreach (var v in roots)
            {
                if (v.Visibility != ViewStates.Visible) continue;
                into.Add(v);
                if (v is ViewGroup g) Collect(g.Children, into);
            }
        }

        IEnumerable<View> TopRoots()
        {
            var d = TopDialog;
            if (d != null) return d.ContentView == null ? new View[0] : new[] { d.ContentView };
            var a = CurrentActivity;
            return a?.Content == null ? new View[0] : a.Content.Children;
        }

        static void Tap(View view)
        {
            if (view.Parent is AdapterView list) { list.PerformItemClick(view); return; }
            if (view.DispatchTouch(new MotionEvent(MotionEventActions.Down)))
            {
                view.DispatchTouch(new MotionEvent(MotionEventActions.Up));
                return;
            }
            for (var v = view; v != null; v = v.Parent as View)
                if (v.HasClick)
                {
                    if (v.Enabled) v.PerformClick();
                    return;
                }
        }

        static void LongTap(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
                if (v.HasLongClick)
                {
                    if (v.Enabled) v.PerformLongClick();
                    return;
                }
        }

        void Back()
        {
            var d = TopDialog;
            if (d != null) { d.DispatchBack(); return; }
            CurrentActivity?.OnKeyDown(Keycode.Back, new KeyEvent(KeyEventActions.Down));
        }

        /// <summary>Saves the top activity's state, destroys it and creates the same class again with that bundle.</summary>
        void Recreate()
        {
            var old = CurrentActivity;
            if (old == null) return;
            var state = new Bundle();
            if (old.Resumed) old.PerformPause();
            old.PerformSaveInstanceState(state);
            int index;
            lock (_stack) index = _stack.IndexOf(old);
            Destroy(old);
            Open(old.GetType(), old.Intent, state, index);
        }

        /// <summary>Creates the activity at that place in the stack (at most its end) and brings it up to resumed.</summary>
        void Open(Type type, Intent intent, Bundle state, int index)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            activity.OwnerPhone = this;
            activity.Intent = intent;
            lock (_stack) _stack.Insert(Math.Min(index, _stack.Count), activity);
            activity.PerformCreate(state);
            activity.PerformStart();
            activity.PerformResume();
        }

        // ---- the screen ----

        /// <summary>The intents recorded since the last output, then the top window's visible views.</summary>
        string Output()
        {
            var sb = new StringBuilder();
            lock (_intents)
            {
                for (; _printedIntents < _intents.Count; _printedIntents++)
                    sb.Append("intent: ").Append(_intents[_printedIntents]).Append('\n');
            }
            sb.Append(OnUi(Render));
            return sb.ToString();
        }

        string Render()
        {
            var sb = new StringBuilder();
            var a = CurrentActivity;
            var d = TopDialog;
            if (a == null) sb.Append("== (no activity)\n");
            else if (d != null) sb.Append("== dialog ").Append((d.Fragment?.GetType() ?? d.GetType()).Name).Append('\n');
            else sb.Append("== ").Append(a.GetType().Name).Append('\n');
            var screen = new List<View>();
            foreach (var root in TopRoots()) Print(root, 0, sb, screen);
            _screen = screen;
            return sb.ToString();
        }

        static void Print(View v, int depth, StringBuilder sb, List<View> screen)
        {
            if (v.Visibility != ViewStates.Visible) return;
            screen.Add(v);
            sb.Append(' ', depth * 2).Append(screen.Count).Append(' ').Append(v.GetType().Name).Append(' ')
              .Append(v.Id == 0 ? "-" : Android.Content.Res.Resources.NameOf("id", v.Id) ?? "-");
            if (v is TextView tv) sb.Append(" \"").Append(tv.Text.Replace("\r", "").Replace("\n", "\\n")).Append('"');
            int image = v is ImageView iv && iv.ImageResource != 0 ? iv.ImageResource : v.BackgroundResource;
            string name = image == 0 ? null : Android.Content.Res.Resources.NameOf("drawable", image) ?? Android.Content.Res.Resources.NameOf("color", image);
            if (name != null) sb.Append(" [").Append(name).Append(']');
            sb.Append('\n');
            if (v is ViewGroup g)
                foreach (var c in g.Children) Print(c, depth + 1, sb, screen);
        }

        // ---- the end ----

        public void Dispose()
        {
            if (_disposed) return;
            try
            {
                OnUi(() =>
                {
                    List<Activity> all;
                    lock (_stack) all = _stack.ToList();
                    for (int i = all.Count - 1; i >= 0; i--)
                    {
                        try { Destroy(all[i]); }
                        catch (Exception e) { Android.Runtime.AndroidEnvironment.Raise(e); }
                    }
                });
            }
            catch (ObjectDisposedException) { }
            _disposed = true;
            Looper.QuitAll();
            if (System.Threading.Thread.CurrentThread != _ui) _ui.Join(5000);
            if (current == this) current = null;
        }
    }
}
