// Stand-in for Android.Content (+PM, +Res): contexts, intents, in-process broadcasts, file-backed preferences, the manifest and resource values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";

        static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new LayoutInflater(this);
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                default: return null;
            }
        }

        public virtual Resources Resources => Resources.Instance;
        public virtual string PackageName => PackageManager.Manifest.PackageName;
        public virtual PackageManager PackageManager => PackageManager.Instance;
        public virtual Context ApplicationContext => Android.App.Application.Context;

        /// <summary>The phone this context lives on (work left over from a disposed phone touches nothing).</summary>
        internal virtual StandIn.Phone Phone => StandIn.Phone.Current;

        /// <summary>The UI looper of this context's phone (a disposed phone's looper drops the work).</summary>
        internal Looper UiLooper => Phone?.Looper ?? Looper.MainLooper;

        public virtual void StartActivity(Intent intent) { Phone?.StartActivity(intent); }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add((receiver, filter, this));
            // Always null here; Android returns the current sticky broadcast that matches the
            // filter, if there is one.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            // A receiver that was never registered is silently ignored here, whereas Android
            // throws IllegalArgumentException for it.
            lock (receivers) receivers.RemoveAll(r => r.receiver == receiver);
        }

        /// <summary>Posts OnReceive on the UI thread to every receiver whose filter has the intent's action.</summary>
        public void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> targets;
            lock (receivers) targets = receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
            foreach (var t in targets)
                new Handler(Looper.MainLooper).Post(() =>
                {
                    bool still;
                    lock (receivers) still = receivers.Any(r => r.receiver == t.receiver);
                    if (still) t.receiver.OnReceive(t.context, intent);
                });
        }

        internal static void ResetReceivers() { lock (receivers) receivers.Clear(); }
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        readonly Dictionary<string, object> _extras = new Dictionary<string, object>();
        Intent _target;

        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public string Type { get; private set; }
        /// <summary>The activity class this intent names (null for an outside intent).</summary>
        public Type Component { get; }

        public Intent SetType(string type) { Type = type; return this; }
        public Intent PutExtra(string name, string value) { _extras[name] = value; return this; }
        public Intent PutExtra(string name, IParcelable value) { _extras[name] = value; return this; }
        public IParcelable GetParcelableExtra(string name) => _extras.TryGetValue(name, out var v) ? v as IParcelable : null;

        public static Intent CreateChooser(Intent target, string title)
        {
            // The target is kept in a private field, not as an extra, so it cannot be read back
            // from the chooser intent; Android stores it under EXTRA_INTENT.
            var i = new Intent(ActionChooser) { _target = target };
            if (title != null) i.PutExtra(ExtraTitle, title);
            return i;
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            void Part(string s) { if (sb.Length > 0) sb.Append(' '); sb.Append(s); }
            if (Action != null) Part("action=" + Action);
            if (Component != null) Part("class=" + Component.FullName);
            if (Data != null) Part("data=" + Data);
            if (Type != null) Part("type=" + Type);
            foreach (var e in _extras)
                if (e.Value is string) Part(e.Key + "=\"" + e.Value.ToString().Replace("\n", "\\n") + "\"");
            if (_target != null) Part("target=(" + _target + ")");
            return sb.ToString();
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        readonly List<string> _actions = new List<string>();
        public IntentFilter(string action) { _actions.Add(action); }
        public bool HasAction(string action) => _actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }
        public abstract void OnReceive(Context context, Intent intent);
    }

    public interface IDialogInterface { }

    public interface IDialogInterfaceOnCancelListener
    {
        void OnCancel(IDialogInterface dialog);
    }

    public interface IDialogInterfaceOnKeyListener
    {
        bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e);
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    /// <summary>Preferences kept in a file: one "type key value" line per entry (tab separated, escaped).</summary>
    internal sealed class FileSharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, FileSharedPreferences> open = new Dictionary<string, FileSharedPreferences>();
        readonly string _path;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        FileSharedPreferences(string path)
        {
            _path = path;
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                var p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), v = Unescape(p[2]);
                switch (p[0])
                {
                    case "s": _values[key] = v; break;
                    case "i": _values[key] = int.Parse(v); break;
                    case "b": _values[key] = v == "true"; break;
                }
            }
        }

        internal static ISharedPreferences For(string name)
        {
            string path = Path.Combine(StandIn.Settings.DataDir, name + ".prefs");
            lock (open)
            {
                if (!open.TryGetValue(path, out var p)) open[path] = p = new FileSharedPreferences(path);
                return p;
            }
        }

        internal static void Reset() { lock (open) open.Clear(); }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// A stored value of another type yields the default here, so GetInt on a key saved by
        /// PutString returns defValue; Android's preferences throw ClassCastException instead.
        /// </summary>
        T Get<T>(string key, T defValue) { lock (_values) return _values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        bool Save(Dictionary<string, object> changes, HashSet<string> removed)
        {
            lock (_values)
            {
                foreach (var k in removed) _values.Remove(k);
                foreach (var c in changes) _values[c.Key] = c.Value;
                var sb = new StringBuilder();
                foreach (var e in _values)
                {
                    string type = e.Value is string ? "s" : e.Value is int ? "i" : "b";
                    string v = e.Value is bool b ? (b ? "true" : "false") : e.Value.ToString();
                    sb.Append(type).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(v)).Append('\n');
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                string tmp = _path + ".tmp";
                File.WriteAllText(tmp, sb.ToString());
                File.Move(tmp, _path, true);
                return true;
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly FileSharedPreferences _prefs;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            readonly HashSet<string> _removed = new HashSet<string>();
            public Editor(FileSharedPreferences prefs) { _prefs = prefs; }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { _changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value)
            {
                if (value == null) return Remove(key);
                _changes[key] = value;
                return this;
            }
            /// <summary>
            /// Remove also drops a pending put from this editor, so PutInt("k", 1) then Remove("k")
            /// leaves k gone; Android applies all removals first, so the same calls leave k set to
            /// 1.
            /// </summary>
            public ISharedPreferencesEditor Remove(string key) { _changes.Remove(key); _removed.Add(key); return this; }
            /// <summary>
            /// This returns true whenever it returns; a failed write throws from Save instead,
            /// where Android's commit returns false.
            /// </summary>
            public bool Commit() => _prefs.Save(_changes, _removed);
        }
    }
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
    public enum ScreenOrientation { SensorPortrait = 7 }
    public enum LaunchMode { SingleTask = 2 }
    [Flags] public enum PackageInfoFlags { }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    /// <summary>Answers from Properties/AndroidManifest.xml in the app's output folder.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();
        static PackageInfo manifest;

        internal static PackageInfo Manifest
        {
            get
            {
                if (manifest != null) return manifest;
                var info = new PackageInfo();
                string path = Path.Combine(StandIn.Phone.AppDir, "Properties", "AndroidManifest.xml");
                if (File.Exists(path))
                {
                    var a = LayoutInflater.A;
                    var root = XDocument.Load(path).Root;
                    info.PackageName = (string)root.Attribute("package");
                    info.VersionName = (string)root.Attribute(a + "versionName");
                }
                return manifest = info;
            }
        }

        internal static void Reset() { manifest = null; }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            var m = Manifest;
            // Any package but the app's own throws NameNotFoundException here; Android also
            // answers for other installed packages.
            if (packageName != m.PackageName) throw new NameNotFoundException(packageName);
            return m;
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name) { }
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources: names from its Resource class, values from Resources/values, files under Resources/.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();
        static Table table;

        internal sealed class Table
        {
            readonly Dictionary<string, Dictionary<string, int>> _ids = new Dictionary<string, Dictionary<string, int>>();
            readonly Dictionary<string, Dictionary<int, string>> _names = new Dictionary<string, Dictionary<int, string>>();
            internal readonly Dictionary<string, string> Values = new Dictionary<string, string>();

            internal Table(Type resource)
            {
                if (resource != null)
                    foreach (var nested in resource.GetNestedTypes())
                    {
                        var ids = new Dictionary<string, int>();
                        var names = new Dictionary<int, string>();
                        foreach (var f in nested.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                            if (f.FieldType == typeof(int))
                            {
                                int v = (int)f.GetValue(null);
                                ids[f.Name] = v;
                                names.TryAdd(v, f.Name);
                            }
                        _ids[nested.Name] = ids;
                        _names[nested.Name] = names;
                    }
                string dir = Path.Combine(StandIn.Phone.AppDir, "Resources", "values");
                if (!Directory.Exists(dir)) return;
                foreach (var file in Directory.GetFiles(dir, "*.xml"))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                    {
                        string name = (string)e.Attribute("name");
                        if (name == null) continue;
                        string kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") : e.Name.LocalName;
                        Values[kind + "/" + name] = kind == "string" ? Unquote(e.Value) : e.Value.Trim();
                    }
            }

            static string Unquote(string s)
            {
                s = s.Trim();
                if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') return s.Substring(1, s.Length - 2);
                return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
            }

            /// <summary>The Resource class nested in the designer for an XML resource kind ("dimen" -> "Dimension").</summary>
            static string ClassName(string kind) => kind switch
            {
                "anim" => "Animation", "dimen" => "Dimension", "attr" => "Attribute", "bool" => "Boolean",
                _ => char.ToUpperInvariant(kind[0]) + kind.Substring(1)
            };

            internal string Name(string kind, int id) => _names.TryGetValue(ClassName(kind), out var m) && m.TryGetValue(id, out var n) ? n : null;
            internal int Id(string kind, string name) => _ids.TryGetValue(ClassName(kind), out var m) && m.TryGetValue(name, out var v) ? v : 0;
        }

        internal static Table Map => table ??= new Table(StandIn.Phone.ResourceClass);
        internal static void Reset() { table = null; }

        internal static string NameOf(string kind, int id) => Map.Name(kind, id);
        internal static int IdOf(string kind, string name) => Map.Id(kind, name);

        /// <summary>Resolves "@kind/name" (or "@+id/name") to (kind, name); null for anything else.</summary>
        internal static (string kind, string name)? ParseRef(string value)
        {
            if (value == null || !value.StartsWith("@")) return null;
            int slash = value.IndexOf('/');
            if (slash < 0) return null;
            return (value.Substring(1, slash - 1).TrimStart('+').Replace("android:", ""), value.Substring(slash + 1));
        }

        /// <summary>The value of a resource, references followed.</summary>
        internal static string Value(string kind, string name)
        {
            for (int depth = 0; depth < 10; depth++)
            {
                if (!Map.Values.TryGetValue(kind + "/" + name, out var v)) return null;
                var r = ParseRef(v);
                if (r == null) return v;
                (kind, name) = r.Value;
            }
            return null;
        }

        internal static string FilePath(string kind, int id)
        {
            string name = NameOf(kind, id);
            return name == null ? null : Path.Combine(StandIn.Phone.AppDir, "Resources", kind, name + ".xml");
        }

        string Find(string kind, int id)
        {
            string name = NameOf(kind, id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return Value(kind, name) ?? throw new NotFoundException(kind + "/" + name);
        }

        internal static float ParseDimension(string v)
        {
            v = v.Trim();
            int end = v.Length;
            while (end > 0 && char.IsLetter(v[end - 1])) end--;
            // The unit letters are stripped and the number is returned unchanged, so "16dp" gives
            // 16 at any density; Android scales dp and sp to pixels by the display metrics.
            return float.Parse(v.Substring(0, end), System.Globalization.CultureInfo.InvariantCulture);
        }

        public string GetString(int id) => Find("string", id);
        public string GetText(int id) => GetString(id);
        public float GetDimension(int id) => ParseDimension(Find("dimen", id));
        /// <summary>
        /// Math.Round rounds halves to even, so 2.5 gives 2 and 0.4 gives 0; Android's rounding
        /// gives 3 and 1, because it keeps any non-zero size at least one pixel.
        /// </summary>
        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));
        /// <summary>
        /// The id is not checked here, so an unknown id still yields a drawable; Android throws
        /// Resources.NotFoundException for it.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ResourceDrawable(id);
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics();

        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name) { }
        }
    }
}
