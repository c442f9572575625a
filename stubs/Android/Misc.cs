// Stand-in for the small Android namespaces (Graphics, Text, Net, Media, Preferences, Util) and the placeholder types of namespaces that are only imported.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int _argb;
        public Color(int argb) { _argb = argb; }

        public static Color Transparent => new Color(0);

        /// <summary>
        /// Android also accepts color names such as "red" and rejects three- or four-digit forms.
        /// This stub throws for names and expands #RGB or #ARGB by doubling each digit, so "#f0a"
        /// reads as #ff00aa.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            if (colorString == null || !colorString.StartsWith("#")) throw new ArgumentException("Unknown color: " + colorString);
            string hex = colorString.Substring(1);
            if (hex.Length == 3 || hex.Length == 4)
            {
                var sb = new System.Text.StringBuilder();
                foreach (char c in hex) sb.Append(c).Append(c);
                hex = sb.ToString();
            }
            long v = Convert.ToInt64(hex, 16);
            if (hex.Length == 6) v |= 0xFF000000;
            else if (hex.Length != 8) throw new ArgumentException("Unknown color: " + colorString);
            return new Color(unchecked((int)v));
        }

        public static implicit operator int(Color c) => c._argb;
        public override string ToString() => "#" + ((uint)_argb).ToString("X8");
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public void SetBounds(int left, int top, int right, int bottom) { }
    }

    /// <summary>A drawable that only carries its resource id (no images here).</summary>
    internal sealed class ResourceDrawable : Drawable
    {
        public ResourceDrawable(int id) { Id = id; }
        public int Id { get; }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    internal sealed class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string _text;
        public SpannedString(string text) { _text = text ?? ""; }
        public override string ToString() => _text;
    }

    public class Html : Java.Lang.Object
    {
        /// <summary>The text with line breaks for &lt;br&gt;/&lt;p&gt;, other tags stripped and entities decoded.</summary>
        public static ISpanned FromHtml(string source)
        {
            string s = Regex.Replace(source ?? "", @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</p\s*>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            return new SpannedString(System.Net.WebUtility.HtmlDecode(s));
        }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod { }

    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod
    {
        public static IMovementMethod Instance { get; } = new LinkMovementMethod();
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _s;
        Uri(string s) { _s = s; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => _s;
        public override bool Equals(object obj) => obj is Uri u && u._s == _s;
        public override int GetHashCode() => _s?.GetHashCode() ?? 0;
    }

    /// <summary>The network always reads as connected.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo { get; } = new NetworkInfo();
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsConnected => true;
    }
}

namespace Android.Media
{
    public enum Stream { Music = 3 }

    /// <summary>No sound here: loads hand out ids and plays make no sound.</summary>
    public class SoundPool : Java.Lang.Object
    {
        readonly Dictionary<int, int> _resources = new Dictionary<int, int>();
        int _streams;

        public SoundPool(int maxStreams, Stream streamType, int srcQuality) { }

        public int Load(Context context, int resId, int priority)
        {
            lock (_resources)
            {
                int id = _resources.Count + 1;
                _resources[id] = resId;
                return id;
            }
        }

        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            lock (_resources)
            {
                if (!_resources.ContainsKey(soundID)) return 0;
                return ++_streams;
            }
        }

        /// <summary>Unloads every sound; later plays find none.</summary>
        public void Release()
        {
            lock (_resources) _resources.Clear();
        }
    }
}

namespace Android.Preferences
{
    public class PreferenceManager : Java.Lang.Object
    {
        /// <summary>The app's preferences, kept in a file in the data folder.</summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            FileSharedPreferences.For((context?.PackageName ?? "app") + "_preferences");
    }
}

namespace Android.Util
{
    /// <summary>Logs to stderr (stdout is the host's screen).</summary>
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            // Always returns 0, where Android's Log methods return the number of bytes written.
            return 0;
        }
        public static int Error(string tag, string msg) => Write("E", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
    }

    public interface IAttributeSet { }

    /// <summary>A fixed 1080x1920 screen at density 1 (dp = px).</summary>
    public class DisplayMetrics : Java.Lang.Object
    {
        public DisplayMetrics() { SetToDefaults(); }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public int DensityDpi { get; set; }
        /// <summary>
        /// Android's setToDefaults leaves the pixel sizes at 0 and takes the density from the
        /// device. This stub sets a fixed 1080x1920 screen at 160 dpi.
        /// </summary>
        public void SetToDefaults() { WidthPixels = 1080; HeightPixels = 1920; Density = 1; ScaledDensity = 1; DensityDpi = 160; }
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public class TypedValue : Java.Lang.Object
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Android uses the metrics' xdpi for pt, in and mm. This stub has no xdpi and uses
                // DensityDpi instead.
                case ComplexUnitType.Pt: return value * metrics.DensityDpi / 72f;
                case ComplexUnitType.In: return value * metrics.DensityDpi;
                case ComplexUnitType.Mm: return value * metrics.DensityDpi / 25.4f;
                default: return value;
            }
        }
    }
}

// Namespaces the code imports without using a type from them (placeholders).
namespace Android.Animation { public class Animator : Java.Lang.Object { } }
namespace Android.Support.Graphics.Drawable { public class VectorDrawableCompat : Java.Lang.Object { } }
namespace Android.Support.V4.Content { public class ContextCompat : Java.Lang.Object { } }
namespace Android.Support.V4.Content.Res { public class ResourcesCompat : Java.Lang.Object { } }
namespace Android.Support.V7.App { public class AppCompatActivity : Android.App.Activity { } }
