// Stands in for Android.Widget of Mono.Android: text, buttons, layouts, spinners, lists, adapters and filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        IInputFilter[] filters = new IInputFilter[0];

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Text
        {
            get => text;
            set
            {
                var old = text;
                text = value ?? "";
                // Only length filters take effect here, by cutting the text to Max. Android's
                // setText runs every InputFilter given to SetFilters, but in this stub other
                // filter types do nothing.
                foreach (var f in filters.OfType<InputFilterLengthFilter>())
                    if (text.Length > f.Max) text = text.Substring(0, f.Max);
                TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
            }
        }

        public string Hint { get; set; }

        /// <summary>
        /// Text color starts as opaque black in this stub, whereas on Android the default comes
        /// from the theme.
        /// </summary>
        public int CurrentTextColor { get; private set; } = unchecked((int)0xFF000000);

        public void SetTextColor(Color color) { CurrentTextColor = color; }

        public void SetFilters(IInputFilter[] filters) { this.filters = filters ?? new IInputFilter[0]; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        internal bool PerformEditorAction(ImeAction action)
        {
            var e = new EditorActionEventArgs(true, action);
            EditorAction?.Invoke(this, e);
            return EditorAction != null;
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId) { Handled = handled; ActionId = actionId; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetSelection(int index)
        {
            // This only checks the range and keeps no cursor position. It throws
            // System.IndexOutOfRangeException, where Android throws
            // Java.Lang.IndexOutOfBoundsException.
            if (index < 0 || index > Text.Length) throw new IndexOutOfRangeException("setSelection(" + index + ") out of range: " + Text.Length);
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ImageButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class NumberPicker : LinearLayout
    {
        readonly EditText input;
        int value, min, max;
        IOnValueChangeListener listener;

        public NumberPicker(Context context) : this(context, null) { }

        public NumberPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            input = new EditText(context) { Text = "0" };
            AddView(input);
        }

        public int Value
        {
            get => value;
            // Values outside MinValue..MaxValue are always clamped here and WrapSelectorWheel is
            // ignored, while Android wraps such a value around when the wheel wraps.
            set { this.value = Math.Min(Math.Max(value, min), max); input.Text = this.value.ToString(); }
        }

        public int MinValue
        {
            get => min;
            // There is no check for negative limits here; Android's setMinValue and setMaxValue
            // throw IllegalArgumentException for values below zero.
            set { min = value; if (min > this.value) Value = min; }
        }

        public int MaxValue
        {
            get => max;
            set { max = value; if (max < this.value) Value = max; }
        }

        public bool WrapSelectorWheel { get; set; }

        public void SetOnValueChangedListener(IOnValueChangeListener onValueChangedListener) { listener = onValueChangedListener; }

        public event EventHandler<ValueChangeEventArgs> ValueChanged;

        // The user turning the wheel to a value.
        internal void Pick(int newValue)
        {
            int old = value;
            Value = newValue;
            if (old == value) return;
            listener?.OnValueChange(this, old, value);
            ValueChanged?.Invoke(this, new ValueChangeEventArgs(old, value));
        }

        public interface IOnValueChangeListener : Android.Runtime.IJavaObject
        {
            void OnValueChange(NumberPicker picker, int oldVal, int newVal);
        }

        public class ValueChangeEventArgs : EventArgs
        {
            public ValueChangeEventArgs(int oldVal, int newVal) { OldVal = oldVal; NewVal = newVal; }
            public int OldVal { get; }
            public int NewVal { get; }
        }
    }

    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int ViewTypeCount { get; }
        int GetItemViewType(int position);
    }

    public interface IListAdapter : IAdapter { }

    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;

        public BaseAdapter() { }

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual int ViewTypeCount => 1;

        public virtual int GetItemViewType(int position) => 0;

        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public BaseAdapter() { }

        public abstract T this[int position] { get; }

        public override Java.Lang.Object GetItem(int position) => this[position] as Java.Lang.Object;
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource, textViewId;
        readonly IList objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects) : this(context, textViewResourceId, 0, objects) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects)
        {
            this.context = context;
            this.resource = resource;
            textViewId = textViewResourceId;
            this.objects = objects;
        }

        public override int Count => objects.Count;

        public override Java.Lang.Object GetItem(int position) => objects[position] as Java.Lang.Object ?? new Java.Lang.JavaString(objects[position]?.ToString());

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? Res.Inflate(context, resource, parent, false);
            // When no TextView is found this throws InvalidOperationException, where Android
            // throws IllegalStateException with the same message.
            var text = (textViewId == 0 ? view : view.FindViewById<View>(textViewId)) as TextView
                ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            // A null item shows as empty text in this stub, whereas Android calls toString on the
            // item and fails on null.
            text.Text = objects[position]?.ToString();
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, objects as IList ?? new List<T>(objects)) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects as IList ?? new List<T>(objects)) { }
    }

    public interface IFilterable : Android.Runtime.IJavaObject
    {
        Filter Filter { get; }
    }

    public abstract class Filter : Java.Lang.Object
    {
        Task last = Task.CompletedTask;

        public Filter() { }

        protected abstract FilterResults PerformFiltering(Java.Lang.ICharSequence constraint);

        protected abstract void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results);

        // As on Android: filtering on a worker thread, one request after the other, results published on the UI thread.
        public void InvokeFilter(string constraint)
        {
            var c = constraint == null ? null : new Java.Lang.JavaString(constraint);
            var work = Ui.BeginWork();
            // Every request is filtered in turn here. Android drops requests still waiting when a
            // new one arrives, so only the latest pending one is filtered.
            lock (this)
                last = last.ContinueWith(_ =>
                {
                    FilterResults results;
                    try { results = PerformFiltering(c); }
                    catch (Exception) { results = new FilterResults(); }
                    Ui.Enqueue(() => { try { PublishResults(c, results); } finally { work.Dispose(); } }, 0, null);
                }, TaskScheduler.Default);
        }

        public class FilterResults : Java.Lang.Object
        {
            public FilterResults() { }
            public Java.Lang.Object Values { get; set; }
            public int Count { get; set; }
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal abstract IAdapter RawAdapter { get; }

        public virtual Java.Lang.Object GetItemAtPosition(int position) => RawAdapter?.GetItem(position);

        public virtual int SelectedItemPosition => -1;

        public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 ? GetItemAtPosition(SelectedItemPosition) : null;

        public virtual void SetSelection(int position) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        /// <summary>
        /// The id passed is the position, not the adapter's GetItemId as on Android.
        /// </summary>
        internal void FireItemClick(View view, int position) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, position));

        internal void FireItemLongClick(View view, int position) => ItemLongClick?.Invoke(this, new ItemLongClickEventArgs(true, this, view, position, position));

        internal void FireItemSelected(int position)
        {
            // The view argument is always null here; Android passes the selected view.
            if (position >= 0) ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
            else NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this));
        }

        internal virtual void OnLayout() { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }
            public AdapterView Parent { get; }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        public AdapterView(Context context) : base(context) { }

        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter => Adapter;
    }

    public class Spinner : AdapterView<ISpinnerAdapter>
    {
        ISpinnerAdapter adapter;
        int selected = -1, notified = -1;

        public Spinner(Context context) : base(context) { }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                selected = value != null && value.Count > 0 ? 0 : -1;
                notified = -1;
                Ui.RequestLayout();
            }
        }

        public override int SelectedItemPosition => selected;

        public override void SetSelection(int position) { selected = position; Ui.RequestLayout(); }

        // At layout a changed selection is reported, posted, as Android's AdapterView does.
        internal override void OnLayout()
        {
            if (selected == notified) return;
            int p = notified = selected;
            Ui.Enqueue(() => FireItemSelected(p), 0, null);
        }
    }

    public class ListView : AdapterView<IListAdapter>
    {
        internal readonly List<View> Headers = new List<View>();
        readonly Dictionary<int, (View View, int Type)> rows = new Dictionary<int, (View, int)>();
        IListAdapter adapter;
        bool dirty;

        public ListView(Context context) : base(context) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= Invalidate;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += Invalidate;
                rows.Clear();
                Invalidate();
            }
        }

        public void AddHeaderView(View v) { Headers.Add(v); Invalidate(); }

        public override Java.Lang.Object GetItemAtPosition(int position) => position < Headers.Count ? null : adapter?.GetItem(position - Headers.Count);

        internal void Invalidate() { dirty = true; Ui.RequestLayout(); }

        internal override void OnLayout() { if (dirty) Render(); }

        // The layout pass: headers then every adapter row, GetView reusing the row's previous view of the same type.
        internal void Render()
        {
            // A view is made for every adapter row, not only for the rows on screen as in
            // Android's ListView. A convert view is offered only from the same position's earlier
            // view of the same type.
            dirty = false;
            var views = new List<View>(Headers);
            int n = adapter?.Count ?? 0;
            for (int p = 0; p < n; p++)
            {
                int type = adapter.GetItemViewType(p);
                var convert = rows.TryGetValue(p, out var r) && r.Type == type ? r.View : null;
                if (convert != null) RemoveView(convert);
                var v = adapter.GetView(p, convert, this);
                rows[p] = (v, type);
                views.Add(v);
            }
            foreach (var k in rows.Keys.Where(k => k >= n).ToList()) rows.Remove(k);
            RemoveAllViews();
            foreach (var v in views)
            {
                v.ParentGroup?.RemoveView(v);
                AddView(v);
            }
        }
    }
}
