// Stand-in for Android.Widget: layouts, text and image views keeping their state, and list views filled from array adapters.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    /// <summary>
    /// Widgets here keep only the state the program reads back, such as text, gravity, image
    /// resource and adapter, and a ListView fills itself with one row view per adapter item,
    /// rebuilding them whenever an ArrayAdapter announces a change.
    /// </summary>
    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }

        public Orientation Orientation { get; set; }
        public GravityFlags Gravity { get; private set; }
        public void SetGravity(GravityFlags gravity) { Gravity = gravity; }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() =>
            Orientation == Orientation.Horizontal ? new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent) : new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent);
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>Styles are not applied by this stand-in.</summary>
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr) { }

        public string Text { get => _text; set => _text = value ?? ""; }
        public Java.Lang.ICharSequence TextFormatted
        {
            get => new Android.Text.SpannedString(_text);
            set => Text = value?.ToString();
        }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public GravityFlags Gravity { get; set; }

        /// <summary>
        /// Colour, text size and compound drawables are ignored in this stub, unlike Android, where
        /// they change how the text is drawn.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTextSize(ComplexUnitType unit, float size) { }
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public sealed class ScaleType : Java.Lang.Object
        {
            ScaleType() { }
            public static ScaleType FitCenter { get; } = new ScaleType();
        }

        public int ImageResource { get; private set; }
        public void SetImageResource(int resId) { ImageResource = resId; }
        /// <summary>
        /// The scale type is ignored here, unlike Android, which rescales the shown image by it.
        /// </summary>
        public void SetScaleType(ScaleType scaleType) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public interface IListAdapter
    {
        int Count { get; }
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view) { View = view; }
            public View View { get; }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        /// <summary>A tap on a row (the host's tap).</summary>
        internal void PerformItemClick(View row) { ItemClick?.Invoke(this, new ItemClickEventArgs(row)); }
    }

    /// <summary>Shows one row per adapter item; rebuilt whenever the adapter's data changes.</summary>
    public class ListView : AdapterView
    {
        IListAdapter _adapter;

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter is IObservableAdapter old) old.Changed -= Refresh;
                _adapter = value;
                if (_adapter is IObservableAdapter now) now.Changed += Refresh;
                Refresh();
            }
        }

        void Refresh()
        {
            RemoveAllViews();
            if (_adapter == null) return;
            // Every item gets a fresh row view at once, with no view passed for reuse, unlike
            // Android's ListView, which creates rows only for the visible items and recycles them.
            for (int i = 0; i < _adapter.Count; i++) AddView(_adapter.GetView(i, null, this));
        }
    }

    internal interface IObservableAdapter
    {
        event Action Changed;
    }

    public class ArrayAdapter<T> : Java.Lang.Object, IListAdapter, IObservableAdapter
    {
        readonly Context _context;
        readonly int _resource;
        readonly List<T> _items = new List<T>();

        public ArrayAdapter(Context context, int textViewResourceId) { _context = context; _resource = textViewResourceId; }

        public event Action Changed;

        public int Count { get { lock (_items) return _items.Count; } }
        public T GetItem(int position) { lock (_items) return _items[position]; }

        public void Add(T item) { lock (_items) _items.Add(item); NotifyDataSetChanged(); }
        public void Clear() { lock (_items) _items.Clear(); NotifyDataSetChanged(); }
        public void NotifyDataSetChanged() { Changed?.Invoke(); }

        /// <summary>A row: the adapter's layout inflated (its root is a TextView) showing the item's text.</summary>
        public View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = convertView as TextView ?? (TextView)new LayoutInflater(_context).Inflate(_resource, parent, false);
            row.Text = GetItem(position)?.ToString();
            return row;
        }
    }
}
