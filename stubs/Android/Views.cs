// Stands in for Android.Views (+ .InputMethods) of Mono.Android: the view tree, inflaters and menus.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [Flags]
    public enum SoftInput { AdjustResize = 16, AdjustPan = 32 }

    public class ContextThemeWrapper : ContextWrapper { }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;
        internal ViewGroup ParentGroup;
        internal int? Background;
        ViewStates visibility;

        public View(Context context) { Context = context; }

        public View(Context context, IAttributeSet attrs) : this(context) { }

        /// <summary>
        /// The attribute set and style are ignored in this stub; the inflater applies a few
        /// attributes after construction instead of the constructor reading them as on Android.
        /// </summary>
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }

        public Context Context { get; }

        public int Id { get; set; } = NoId;

        public ViewStates Visibility
        {
            get => visibility;
            set { visibility = value; Ui.RequestLayout(); }
        }

        public bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public int MeasuredWidth { get; private set; }

        public int MeasuredHeight { get; private set; }

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public bool HasOnClickListeners => Click != null;

        public bool IsShown => visibility == ViewStates.Visible && (ParentGroup == null ? this is DecorView : ParentGroup.IsShown);

        public IBinder WindowToken => Window?.Token;

        public void SetBackgroundColor(Color color) { Background = color; }

        public bool RequestFocus()
        {
            var w = Window;
            if (w == null || !IsShown) return false;
            var old = w.Focus;
            if (old == this) return true;
            w.Focus = this;
            old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        /// <summary>
        /// The default measure is zero by zero in this stub, where Android's View falls back to its
        /// suggested minimum size.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(0, 0);

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }

        internal void Measure() => OnMeasure(0, 0);

        internal virtual View Find(int id) => id != NoId && Id == id ? this : null;

        internal Activity Window
        {
            get
            {
                View v = this;
                while (v.ParentGroup != null) v = v.ParentGroup;
                return v is DecorView d && Tasks.IsAlive(d.Owner) ? d.Owner : null;
            }
        }

        internal virtual string TypeName => GetType().Name;

        internal bool PerformLongClick()
        {
            LongClick?.Invoke(this, new LongClickEventArgs(true));
            return LongClick != null;
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) { HasFocus = hasFocus; }
            public bool HasFocus { get; }
        }
    }

    public abstract class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => Children.Count;

        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public virtual void AddView(View child)
        {
            if (child.ParentGroup != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.ParentGroup = this;
            Children.Add(child);
            Ui.RequestLayout();
        }

        public virtual void RemoveView(View view)
        {
            if (Children.Remove(view)) view.ParentGroup = null;
            Ui.RequestLayout();
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in Children) c.ParentGroup = null;
            Children.Clear();
            Ui.RequestLayout();
        }

        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
    }

    // The root of an activity's window; the content view goes inside.
    internal sealed class DecorView : Android.Widget.FrameLayout
    {
        public readonly Activity Owner;
        public DecorView(Activity owner) : base(owner) { Owner = owner; }
    }

    // A layout element this stand-in has no class for (RelativeLayout, ScrollView, ...): a plain container.
    internal sealed class XmlViewGroup : ViewGroup
    {
        readonly string name;
        public XmlViewGroup(Context context, string name) : base(context) { this.name = name; }
        internal override string TypeName => name;
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context) { this.context = context; }

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Res.Inflate(context, resource, root, attachToRoot);
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        internal MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu) => Res.InflateMenu(context, menuRes, (Menu)menu);
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem FindItem(int id);
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }
        bool IsVisible { get; }
        View ActionView { get; }
        IMenuItem SetVisible(bool visible);
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        public readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title { get; }
        public bool IsVisible { get; set; } = true;
        public View ActionView { get; set; }
        public IMenuItem SetVisible(bool visible) { IsVisible = visible; return this; }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction { Done = 6 }

    [Flags]
    public enum HideSoftInputFlags { None = 0 }

    [Flags]
    public enum ShowFlags { Implicit = 1 }

    // There is no keyboard on this device: showing or hiding it only reports whether a window is there.
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => windowToken != null;

        public bool ShowSoftInput(View view, ShowFlags flags) => view?.WindowToken != null;
    }
}
