// Stands in for the Android Support libraries (V4 App/Content/View/Widget, V7 App/Widget): fragments, AppCompat, toolbar, search.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        internal FragmentActivity Host;
        internal string TagName;
        internal int ContainerId;
        internal bool Added, Created;

        public Fragment() { }

        public FragmentActivity Activity => Host;

        public Android.Content.Context Context => Host;

        public Bundle Arguments { get; set; }

        public Android.Views.View View { get; internal set; }

        public bool IsVisible => Added && View != null && View.Window != null && View.Visibility == ViewStates.Visible;

        /// <summary>
        /// OnCreate, OnCreateView and OnViewCreated are the only lifecycle callbacks this stub
        /// makes, each with a null bundle, while Android also runs attach, start, resume and their
        /// counterparts.
        /// </summary>
        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(Android.Views.View view, Bundle savedInstanceState) { }
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public FragmentManager SupportFragmentManager => manager ?? (manager = new FragmentManager(this));

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate()) base.OnBackPressed();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        public const int PopBackStackInclusive = 1;
        readonly FragmentActivity host;
        readonly List<Fragment> added = new List<Fragment>();
        internal readonly List<FragmentTransaction> Stack = new List<FragmentTransaction>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity host) { this.host = host; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public int BackStackEntryCount => Stack.Count;

        public IBackStackEntry GetBackStackEntryAt(int index) => Stack[index];

        public Fragment FindFragmentByTag(string tag) =>
            added.LastOrDefault(f => f.TagName == tag) ?? Stack.SelectMany(t => t.Fragments).LastOrDefault(f => f.TagName == tag);

        public bool ExecutePendingTransactions()
        {
            bool any = false;
            while (pending.Count > 0)
            {
                var t = pending[0];
                pending.RemoveAt(0);
                t.Run();
                any = true;
            }
            return any;
        }

        public bool PopBackStackImmediate() => PopBackStackImmediate(null, 0);

        // Android's rule: the top entry for no name; with a name, every entry above the newest one of that name (and it, inclusive).
        public bool PopBackStackImmediate(string name, int flags)
        {
            ExecutePendingTransactions();
            int index;
            if (name == null && (flags & PopBackStackInclusive) == 0) index = Stack.Count - 2;
            else
            {
                index = -1;
                if (name != null)
                {
                    index = Stack.FindLastIndex(t => t.Name == name);
                    if (index < 0) return false;
                    if ((flags & PopBackStackInclusive) != 0)
                        while (index >= 0 && Stack[index].Name == name) index--;
                }
            }
            if (index >= Stack.Count - 1 || Stack.Count == 0) return false;
            while (Stack.Count - 1 > index)
            {
                var t = Stack[Stack.Count - 1];
                Stack.RemoveAt(Stack.Count - 1);
                t.Undo();
            }
            return true;
        }

        internal void Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            Ui.Enqueue(() => ExecutePendingTransactions(), 0, null);
        }

        internal void AddFragment(Fragment f, int containerId, string tag)
        {
            f.Host = host;
            if (tag != null) f.TagName = tag;
            f.ContainerId = containerId;
            f.Added = true;
            added.Add(f);
            if (!f.Created)
            {
                f.Created = true;
                f.OnCreate(null);
            }
            ViewGroup container = null;
            if (containerId != 0)
            {
                container = host.Decor?.FindViewById<ViewGroup>(containerId)
                    ?? throw new ArgumentException("No view found for id " + Res.IdName(containerId) + " for fragment " + f.GetType().Name);
            }
            var view = f.OnCreateView(host.LayoutInflater, container, null);
            f.View = view;
            if (view != null)
            {
                container?.AddView(view);
                f.OnViewCreated(view, null);
            }
        }

        internal void RemoveFragment(Fragment f)
        {
            added.Remove(f);
            f.Added = false;
            if (f.View != null) f.View.ParentGroup?.RemoveView(f.View);
            f.View = null;
            if (!Stack.Any(t => t.Fragments.Contains(f))) { f.Host = null; f.Created = false; }
        }

        internal IEnumerable<Fragment> In(int containerId) => added.Where(f => f.ContainerId == containerId).ToList();

        public interface IBackStackEntry : Android.Runtime.IJavaObject
        {
            string Name { get; }
        }
    }

    public class FragmentTransaction : Java.Lang.Object, FragmentManager.IBackStackEntry
    {
        readonly FragmentManager manager;
        readonly List<(int Container, Fragment Fragment, string Tag)> ops = new List<(int, Fragment, string)>();
        readonly List<(int Op, Fragment Fragment)> removed = new List<(int, Fragment)>();
        bool toBackStack, committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public string Name { get; private set; }

        internal IEnumerable<Fragment> Fragments => ops.Select(o => o.Fragment).Concat(removed.Select(r => r.Fragment));

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            if (fragment == null) throw new ArgumentNullException(nameof(fragment));
            ops.Add((containerViewId, fragment, tag));
            return this;
        }

        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; Name = name; return this; }

        /// <summary>
        /// All four animation ids are ignored in this stub, so no transition is animated.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        public int Commit()
        {
            if (committed) throw new InvalidOperationException("commit already called");
            committed = true;
            manager.Enqueue(this);
            return toBackStack ? manager.Stack.Count : -1;
        }

        internal void Run()
        {
            if (toBackStack) manager.Stack.Add(this);
            for (int i = 0; i < ops.Count; i++)
            {
                var o = ops[i];
                foreach (var old in manager.In(o.Container))
                {
                    removed.Add((i, old));
                    manager.RemoveFragment(old);
                }
                manager.AddFragment(o.Fragment, o.Container, o.Tag);
            }
        }

        // Popping: the added fragments leave, the ones they replaced come back with new views.
        internal void Undo()
        {
            for (int i = ops.Count - 1; i >= 0; i--)
            {
                var o = ops[i];
                manager.RemoveFragment(o.Fragment);
                foreach (var r in removed.Where(r => r.Op == i)) manager.AddFragment(r.Fragment, r.Fragment.ContainerId, null);
            }
            removed.Clear();
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// The context is ignored in this stub, and the color is read from the values files rather
        /// than through the context's resources and theme.
        /// </summary>
        public static int GetColor(Context context, int id) => Res.Color(id);
    }
}

namespace Android.Support.V4.View
{
    public static class MenuItemCompat
    {
        public static Android.Views.View GetActionView(IMenuItem item) => item.ActionView;
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }

        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>
        /// Setting this only stores the flag in this stub; Android also shows or hides the progress
        /// indicator.
        /// </summary>
        public bool Refreshing { get; set; }

        public event EventHandler Refresh;

        // The user pulling the list down.
        internal void Pull()
        {
            if (Refreshing) return;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;
        string title;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar, string title) { this.toolbar = toolbar; Title = title; }

        internal bool HomeAsUp;

        public string Title
        {
            get => toolbar != null ? toolbar.Title : title;
            set { if (toolbar != null) toolbar.Title = value; else title = value; }
        }

        /// <summary>
        /// The argument is ignored in this stub.
        /// </summary>
        public void SetDisplayShowHomeEnabled(bool showHome) { }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { HomeAsUp = showHomeAsUp; }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar actionBar;

        public ActionBar SupportActionBar => actionBar ?? (actionBar = new ActionBar(null, Title));

        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar) { actionBar = new ActionBar(toolbar, Title); }

        public virtual bool OnSupportNavigateUp() => false;
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }

        public void CollapseActionView()
        {
            foreach (var s in (Window?.Menu?.Items ?? new List<MenuItem>()).Select(i => i.ActionView).OfType<SearchView>()) s.Collapse();
        }
    }

    public class SearchView : ViewGroup
    {
        public SearchView(Context context) : base(context) { }

        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Query { get; private set; } = "";

        /// <summary>
        /// Setting Iconified only stores the flag in this stub; Android's SearchView expands or
        /// collapses its view.
        /// </summary>
        public bool Iconified { get; set; } = true;

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;

        public void SetQuery(string query, bool submit)
        {
            query = query ?? "";
            if (query != Query)
            {
                Query = query;
                QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(false, query));
            }
            // The submit event fires here even for an empty query, whereas Android's SearchView
            // submits only a non-empty one.
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(false, query));
        }

        internal void Collapse() { SetQuery("", false); Iconified = true; }

        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; }
            public bool Handled { get; set; }
            public string NewText { get; }
        }

        public class QueryTextSubmitEventArgs : EventArgs
        {
            public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; }
            public bool Handled { get; set; }
            public string Query { get; }
        }
    }
}
