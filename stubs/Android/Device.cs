// Stands in for the phone itself: its one UI thread, the task stack, services, dialogs, notifications, and the device console.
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
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SearchView = Android.Support.V7.Widget.SearchView;
using SwipeRefreshLayout = Android.Support.V4.Widget.SwipeRefreshLayout;

namespace Android
{
    // The UI thread's SynchronizationContext. Async void operations started on Main keep the device busy; on Background
    // (service callbacks, e.g. an endless polling loop) they do not.
    internal sealed class UiContext : SynchronizationContext
    {
        internal readonly bool Counts;
        internal int Pending, Work;
        internal volatile bool Dead;

        public UiContext(bool counts) { Counts = counts; }

        public override void Post(SendOrPostCallback d, object state) => Ui.Enqueue(this, () => d(state), 0, null);

        public override void Send(SendOrPostCallback d, object state) => Ui.Invoke(() => { d(state); return 0; });

        public override void OperationStarted() { if (Counts) Interlocked.Increment(ref Pending); }

        public override void OperationCompleted() { if (Counts) Interlocked.Decrement(ref Pending); }

        public override SynchronizationContext CreateCopy() => this;
    }

    // The main looper: one thread running queued and delayed callbacks in order.
    internal static class Ui
    {
        sealed class Item { public long Due, Seq; public Action Act; public object Owner; public UiContext Ctx; }

        sealed class WorkToken : IDisposable
        {
            readonly UiContext ctx;
            int done;
            public WorkToken(UiContext ctx) { this.ctx = ctx; Interlocked.Increment(ref ctx.Work); }
            public void Dispose() { if (Interlocked.Exchange(ref done, 1) == 0) Interlocked.Decrement(ref ctx.Work); }
        }

        // Counts the app's HTTP requests in flight (HttpClient reports them to this listener).
        sealed class HttpWatch : IObserver<System.Diagnostics.DiagnosticListener>, IObserver<KeyValuePair<string, object>>
        {
            public void OnNext(System.Diagnostics.DiagnosticListener l)
            {
                if (l.Name == "HttpHandlerDiagnosticListener")
                    l.Subscribe(this, (Predicate<string>)(n => n == "System.Net.Http.Request" || n == "System.Net.Http.Response"));
            }

            public void OnNext(KeyValuePair<string, object> e)
            {
                if (e.Key == "System.Net.Http.Request") Interlocked.Increment(ref http);
                else if (e.Key == "System.Net.Http.Response") { Interlocked.Decrement(ref http); httpStop = Now; }
            }

            public void OnError(Exception error) { }

            public void OnCompleted() { }
        }

        // Delayed callbacks due later than this do not keep the device busy.
        const int Window = 1000;
        static readonly object gate = new object();
        static readonly List<Item> items = new List<Item>();
        static readonly List<Exception> crashes = new List<Exception>();
        static readonly Thread thread;
        static long seq, httpStop, lastPost;
        static int http;
        static bool running, layoutPending;
        internal static UiContext Main = new UiContext(true), Background = new UiContext(false);

        static Ui()
        {
            System.Diagnostics.DiagnosticListener.AllListeners.Subscribe(new HttpWatch());
            thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        static long Now => Environment.TickCount64;

        internal static bool OnUiThread => Thread.CurrentThread == thread;

        internal static void Enqueue(Action act, long delay, object owner) => Enqueue(Main, act, delay, owner);

        internal static void Enqueue(UiContext ctx, Action act, long delay, object owner)
        {
            if (ctx.Dead) return;
            lock (gate)
            {
                items.Add(new Item { Due = Now + Math.Max(0, delay), Seq = seq++, Act = act, Owner = owner, Ctx = ctx });
                lastPost = Now;
                Monitor.PulseAll(gate);
            }
        }

        internal static void Cancel(object owner) { lock (gate) items.RemoveAll(i => i.Owner == owner); }

        internal static IDisposable BeginWork() => new WorkToken(Main);

        internal static void RequestLayout()
        {
            lock (gate)
            {
                if (layoutPending) return;
                layoutPending = true;
            }
            Enqueue(() => { lock (gate) layoutPending = false; Tasks.Layout(); }, 0, null);
        }

        static void Loop()
        {
            while (true)
            {
                Item it;
                lock (gate)
                {
                    while (true)
                    {
                        it = null;
                        foreach (var i in items)
                            if (it == null || i.Due < it.Due || (i.Due == it.Due && i.Seq < it.Seq)) it = i;
                        if (it != null && it.Due <= Now) { items.Remove(it); break; }
                        Monitor.Wait(gate, it == null ? Timeout.Infinite : (int)Math.Max(1, it.Due - Now));
                    }
                    running = true;
                }
                SynchronizationContext.SetSynchronizationContext(it.Ctx);
                try { if (!it.Ctx.Dead) it.Act(); }
                catch (Exception e) { Crash(e); }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(Main);
                    lock (gate) running = false;
                }
            }
        }

        /// <summary>
        /// An exception thrown by a callback is only recorded here, and the loop goes on running
        /// later callbacks; on Android, an uncaught exception on the main thread ends the app's
        /// process.
        /// </summary>
        internal static void Crash(Exception e) { lock (crashes) crashes.Add(e); }

        internal static Exception TakeCrash()
        {
            lock (crashes)
            {
                var e = crashes.FirstOrDefault();
                crashes.Clear();
                return e;
            }
        }

        internal static T Invoke<T>(Func<T> f)
        {
            if (OnUiThread) return f();
            T result = default;
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            Enqueue(Main, () =>
            {
                try { result = f(); }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            }, 0, null);
            if (!done.Wait(Device.Timeout)) throw new TimeoutException("The UI thread did not answer within " + Device.Timeout.TotalSeconds + " s.");
            error?.Throw();
            return result;
        }

        // Idle: nothing running or due soon, no async void of the UI pending, no filter running, no HTTP request in flight,
        // and no thread-pool work waiting to start (HttpClient starts a request there, before it reports it).
        static bool Idle()
        {
            long now = Now;
            lock (gate)
            {
                if (running || items.Any(i => !i.Ctx.Dead && i.Due <= now + Window)) return false;
                if (now - httpStop < Window && lastPost < httpStop) return false;
            }
            return Volatile.Read(ref Main.Pending) <= 0 && Volatile.Read(ref Main.Work) <= 0 && Volatile.Read(ref http) <= 0
                && ThreadPool.PendingWorkItemCount == 0;
        }

        internal static bool WaitIdle(TimeSpan timeout)
        {
            if (OnUiThread) throw new InvalidOperationException("WaitIdle cannot be called on the UI thread.");
            var end = Now + (long)timeout.TotalMilliseconds;
            int stable = 0;
            while (Now < end)
            {
                if (!Idle()) stable = 0;
                else if (++stable >= 3) return true;
                Thread.Sleep(10);
            }
            return false;
        }

        // On the UI thread: forget every pending callback and start with fresh contexts.
        internal static void Reset()
        {
            Main.Dead = Background.Dead = true;
            Main = new UiContext(true);
            Background = new UiContext(false);
            lock (gate) { items.Clear(); layoutPending = false; }
            lock (crashes) crashes.Clear();
        }
    }

    // The task stack of activities and their lifecycle.
    internal static class Tasks
    {
        internal static readonly List<Activity> Stack = new List<Activity>();

        internal static Activity Top => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        internal static bool IsAlive(Activity a) => a != null && Stack.Contains(a);

        internal static void Start(Context from, Intent intent, int requestCode)
        {
            // An intent without an explicit component class throws InvalidOperationException here.
            // Android instead resolves an implicit intent by its action and, when nothing matches,
            // throws ActivityNotFoundException.
            var type = intent?.Component ?? throw new InvalidOperationException("No Activity found to handle Intent");
            Ui.Enqueue(() => Launch(type, intent, from as Activity, requestCode), 0, null);
        }

        static void Launch(Type type, Intent intent, Activity caller, int requestCode)
        {
            Res.Bind(type);
            var a = (Activity)Activator.CreateInstance(type, true);
            a.Intent = intent;
            a.Caller = caller;
            a.RequestCode = requestCode;
            // When another activity is launched over it, the activity that was on top gets no call
            // here. Android pauses and stops it.
            Stack.Add(a);
            a.CallCreate();
            if (a.Finishing) return;
            (a as FragmentActivity)?.SupportFragmentManager.ExecutePendingTransactions();
            Resume(a);
            CreateMenu(a);
        }

        static void Resume(Activity a)
        {
            var results = a.PendingResults.ToList();
            a.PendingResults.Clear();
            foreach (var r in results) r();
            a.CallResume();
            Ui.RequestLayout();
        }

        internal static void CreateMenu(Activity a) => Ui.Enqueue(() =>
        {
            if (!IsAlive(a) || a.Finishing) return;
            var m = new Menu();
            a.Menu = a.OnCreateOptionsMenu(m) ? m : null;
        }, 0, null);

        internal static void Finish(Activity a) => Ui.Enqueue(() =>
        {
            int i = Stack.IndexOf(a);
            if (i < 0) return;
            bool top = i == Stack.Count - 1;
            Stack.RemoveAt(i);
            Dialogs.DropFor(a);
            if (a.Caller != null && a.RequestCode >= 0 && IsAlive(a.Caller))
            {
                var (c, code, result, data) = (a.Caller, a.RequestCode, a.ResultCode, a.ResultData);
                c.PendingResults.Add(() => c.CallActivityResult(code, result, data));
            }
            if (top && Top != null && !Top.Finishing) Resume(Top);
            a.CallDestroy();
            Services.UnbindAll(a);
        }, 0, null);

        // The layout pass of the window on top: lists get their rows, spinners report a changed selection.
        internal static void Layout()
        {
            if (Top != null) Walk(Top.Decor);
        }

        static void Walk(View v)
        {
            if (v.Visibility != ViewStates.Visible) return;
            v.Measure();
            (v as AdapterView)?.OnLayout();
            if (v is ViewGroup g) foreach (var c in g.Children.ToList()) Walk(c);
        }
    }

    // Started and bound services, in this process as on a phone.
    internal static class Services
    {
        static readonly Dictionary<Type, Service> running = new Dictionary<Type, Service>();
        static readonly List<(IServiceConnection Conn, Context From, ComponentName Name)> bound = new List<(IServiceConnection, Context, ComponentName)>();

        static Service Get(Type t, bool create)
        {
            if (!running.TryGetValue(t, out var s) && create) running[t] = s = (Service)Activator.CreateInstance(t, true);
            return s;
        }

        internal static ComponentName Start(Intent intent)
        {
            var t = intent.Component;
            Ui.Enqueue(Ui.Background, () => { var s = Get(t, true); s.OnStartCommand(intent, 0, ++s.StartId); }, 0, null);
            return new ComponentName(null, t);
        }

        internal static bool Bind(Context from, Intent intent, IServiceConnection conn, Bind flags)
        {
            var t = intent.Component;
            Ui.Enqueue(() =>
            {
                var s = Get(t, (flags & Android.Content.Bind.AutoCreate) != 0);
                if (s == null) return;
                if (s.Binder == null) s.Binder = s.OnBind(intent);
                var name = new ComponentName(from, t);
                bound.Add((conn, from, name));
                if (s.Binder != null) conn.OnServiceConnected(name, s.Binder);
            }, 0, null);
            return true;
        }

        internal static void Unbind(IServiceConnection conn)
        {
            foreach (var b in bound.Where(b => b.Conn == conn).ToList())
            {
                bound.Remove(b);
                // Unbinding calls OnServiceDisconnected here. On Android, unbindService does not
                // call it; it comes only when the connection is lost. On Android the last unbind
                // also calls onUnbind and can destroy a service that was only bound, and neither
                // happens here.
                Ui.Enqueue(() => b.Conn.OnServiceDisconnected(b.Name), 0, null);
            }
        }

        internal static void UnbindAll(Activity a) => bound.RemoveAll(b => b.From == a);

        internal static void Clear() { running.Clear(); bound.Clear(); }
    }

    // The dialog windows showing, bottom first; those of the activity on top are the ones seen.
    internal static class Dialogs
    {
        internal static readonly List<Dialog> Showing = new List<Dialog>();

        internal static IEnumerable<Dialog> Seen => Showing.Where(d => d.Context == Tasks.Top);

        internal static Dialog Top => Seen.LastOrDefault();

        internal static void Show(Dialog d)
        {
            // A dialog whose activity is no longer alive makes this throw
            // InvalidOperationException, where Android throws WindowManager.BadTokenException with
            // this message.
            if (!(d.Context is Activity a) || !Tasks.IsAlive(a))
                throw new InvalidOperationException("Unable to add window -- token is not valid; is your activity running?");
            if (!Showing.Contains(d)) Showing.Add(d);
        }

        internal static void Dismiss(Dialog d) => Showing.Remove(d);

        internal static void DropFor(Activity a) => Showing.RemoveAll(d => d.Context == a);
    }

    /// <summary>
    /// The stand-in phone, for the launcher and the tests: start the app, send console commands, read the screen.
    /// Commands: type ID TEXT | enter ID | tap ID | hold ID | pick ID N | row ID N | holdrow ID N | pull ID |
    /// search TEXT | submit TEXT | ok | cancel | back | up | quit. ID is a Resource.Id name; a view inside
    /// list row N (ListView position, headers counted) is ID@N.
    /// </summary>
    public static class Device
    {
        /// <summary>An exception that escaped the app's code on the UI thread (the app crashed).</summary>
        public sealed class Crash : Exception
        {
            internal Crash(Exception inner) : base("The app crashed: " + inner.GetType().FullName + ": " + inner.Message, inner) { }
        }

        static readonly SortedDictionary<int, Notification> notifications = new SortedDictionary<int, Notification>();

        /// <summary>Folder with layout/, menu/, values/ (env DEVICE_RESOURCES, default ./Resources beside the program).</summary>
        public static string ResourcesDir { get; set; } = Environment.GetEnvironmentVariable("DEVICE_RESOURCES") ?? Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>How long Run/Start wait for the app to become idle.</summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(20);

        /// <summary>Starts the activity marked [Activity(MainLauncher = true)] in the assembly; returns the screen once idle.</summary>
        public static string Start(Assembly app)
        {
            var main = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new ArgumentException("No activity with MainLauncher = true in " + app.GetName().Name);
            return Start(main);
        }

        /// <summary>Starts the given activity as the launcher would; returns the screen once idle.</summary>
        public static string Start(Type activity)
        {
            // The phone's data folder: the app keeps its database and preferences in the Personal folder.
            Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
            Tasks.Start(Application.Context, new Intent(Application.Context, activity), -1);
            return Settle();
        }

        /// <summary>The activity on top, or null.</summary>
        public static Activity Current => Ui.Invoke(() => Tasks.Top);

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public static T Invoke<T>(Func<T> f) => Ui.Invoke(f);

        /// <summary>Runs one console command on the UI thread, waits until idle, returns the screen.
        /// A bad command or unknown id throws ArgumentException; an app crash throws Crash.</summary>
        public static string Run(string command)
        {
            ThrowCrash();
            if (command.Trim() == "quit") return "";
            Ui.Invoke(() =>
            {
                var act = Command(command.Trim());
                try { act(); } catch (Exception e) { Ui.Crash(e); }
                return 0;
            });
            return Settle();
        }

        static string Settle()
        {
            bool idle = Ui.WaitIdle(Timeout);
            ThrowCrash();
            return (idle ? "" : "! still busy after " + Timeout.TotalSeconds + " s\n") + Screen();
        }

        static void ThrowCrash()
        {
            var e = Ui.TakeCrash();
            if (e != null) throw new Crash(e);
        }

        /// <summary>The interactive loop: the screen after start and after each command, until quit or end of input.</summary>
        public static void Console(TextReader input, TextWriter output)
        {
            output.WriteLine(SafeScreen());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                try { output.WriteLine(Run(line)); }
                catch (ArgumentException e) { output.WriteLine("! " + e.Message); }
                catch (Crash e) { output.WriteLine("! " + e.Message + Environment.NewLine + e.InnerException); output.WriteLine(SafeScreen()); }
            }
        }

        static string SafeScreen()
        {
            try { return Screen(); }
            catch (Crash e) { return "! " + e.Message + Environment.NewLine + e.InnerException; }
        }

        /// <summary>Finishes every activity, stops services, clears dialogs, notifications and pending callbacks.</summary>
        public static void Reset()
        {
            Ui.Invoke(() =>
            {
                Ui.Reset();
                Tasks.Stack.Clear();
                Services.Clear();
                Dialogs.Showing.Clear();
                lock (notifications) notifications.Clear();
                SharedPreferences.Forget();
                return 0;
            });
        }

        internal static void Notify(int id, Notification n) { lock (notifications) notifications[id] = n; }

        /// <summary>The screen as text: activity and title, visible views with an id, list rows, menu, dialogs, notifications.</summary>
        public static string Screen() => Ui.Invoke(() =>
        {
            var sb = new StringBuilder();
            var a = Tasks.Top;
            if (a == null) sb.AppendLine("== (no activity)");
            else
            {
                try { Tasks.Layout(); }
                catch (Exception e) { throw new Crash(e); }
                sb.AppendLine("== " + a.GetType().Name + " \"" + ((a as AppCompatActivity)?.SupportActionBar.Title ?? a.Title) + "\"");
                Dump(a.Decor, sb);
                var menu = a.Menu?.Items.Where(i => i.IsVisible).ToList();
                if (menu != null && menu.Count > 0)
                    sb.AppendLine("menu: " + string.Join(" | ", menu.Select(i => "[" + Res.IdName(i.ItemId) + "] " + i.Title + (i.ActionView is SearchView s && s.Query != "" ? " \"" + s.Query + "\"" : ""))));
            }
            foreach (var d in Dialogs.Seen)
            {
                var ad = d as AlertDialog;
                sb.Append("dialog: " + (d is ProgressDialog ? "ProgressDialog" : "AlertDialog"));
                if (ad?.Message != null) sb.Append(" \"" + ad.Message + "\"");
                if (d is ProgressDialog p && !p.Indeterminate) sb.Append(" " + p.Progress + "/" + p.Max);
                if (ad != null)
                    foreach (var b in ad.Buttons) sb.Append(" [" + (b.Key == -1 ? "ok" : "cancel") + ": " + b.Value.Text + "]");
                sb.AppendLine();
            }
            lock (notifications)
                foreach (var n in notifications) sb.AppendLine("notification " + n.Key + ": \"" + n.Value.Title + "\" \"" + n.Value.Text + "\"");
            return sb.ToString().TrimEnd('\n', '\r');
        });

        static void Dump(View v, StringBuilder sb)
        {
            if (v.Visibility != ViewStates.Visible) return;
            if (v.Id != View.NoId && Res.Name("Id", v.Id) != null) sb.AppendLine(Describe(v));
            if (v is ListView lv)
            {
                for (int i = 0; i < lv.ChildCount; i++)
                {
                    var parts = new List<string>();
                    RowTexts(lv.GetChildAt(i), parts);
                    sb.AppendLine("  #" + i + (i < lv.Headers.Count ? " (header)" : "") + " " + string.Join(" ", parts));
                }
            }
            else if (v is ViewGroup g && !(v is AdapterView) && !(v is NumberPicker) && !(v is SearchView))
                foreach (var c in g.Children) Dump(c, sb);
        }

        static string Describe(View v)
        {
            var s = "[" + Res.IdName(v.Id) + "] " + v.TypeName;
            switch (v)
            {
                case TextView t:
                    s += " \"" + t.Text + "\"" + (t.Text == "" && t.Hint != null ? " (hint \"" + t.Hint + "\")" : "");
                    break;
                case Spinner sp:
                    var ad = sp.Adapter;
                    var items = Enumerable.Range(0, ad?.Count ?? 0).Select(i => (i == sp.SelectedItemPosition ? "*" : "") + i + " " + ad.GetItem(i));
                    s += " \"" + sp.SelectedItem + "\" <" + string.Join(" | ", items) + ">";
                    break;
                case NumberPicker np: s += " " + np.Value; break;
                case SearchView sv: s += " \"" + sv.Query + "\""; break;
                case SwipeRefreshLayout sr when sr.Refreshing: s += " refreshing"; break;
                case ListView l: s += " (" + l.ChildCount + " rows)"; break;
                case Android.Support.V7.Widget.Toolbar tb when tb.Title != null: s += " \"" + tb.Title + "\""; break;
            }
            if (v.Background is int bg) s += " bg " + new Android.Graphics.Color(bg);
            return v.Enabled ? s : s + " disabled";
        }

        static void RowTexts(View v, List<string> parts)
        {
            if (v.Visibility != ViewStates.Visible) return;
            var id = v.Id != View.NoId ? Res.Name("Id", v.Id) : null;
            var tag = id != null ? "[" + id + "]" : null;
            if (v is TextView t) { if (t.Text != "" || tag != null) parts.Add((tag != null ? tag + " " : "") + "\"" + t.Text + "\"" + (v.Background is int tb ? " bg " + new Android.Graphics.Color(tb) : "")); }
            else if (v is NumberPicker np) parts.Add((tag ?? "[NumberPicker]") + " " + np.Value);
            else if (tag != null && !(v is ViewGroup)) parts.Add(tag);
            else if (tag != null && v.Background is int bg) parts.Add(tag + " bg " + new Android.Graphics.Color(bg));
            if (v is ViewGroup g && !(v is NumberPicker)) foreach (var c in g.Children) RowTexts(c, parts);
        }

        // ---- commands ----

        static Action Command(string line)
        {
            int sp = line.IndexOf(' ');
            var verb = sp < 0 ? line : line.Substring(0, sp);
            var rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            var a = Tasks.Top;
            switch (verb)
            {
                case "ok": return Press(-1);
                case "cancel": return Press(-2);
                case "back":
                    if (Dialogs.Top != null) return () => { if (Dialogs.Top.Cancelable) Dialogs.Top.Cancel(); };
                    Need(a, "no activity");
                    return a.OnBackPressed;
                case "up":
                    NoDialog();
                    if (!(a is AppCompatActivity ac) || !ac.SupportActionBar.HomeAsUp) throw new ArgumentException("no up button on this screen");
                    return () => { if (!ac.OnOptionsItemSelected(new MenuItem(Resource.Id.Home, "up"))) ac.OnSupportNavigateUp(); };
                case "search":
                case "submit":
                    NoDialog();
                    var s = (a?.Menu?.Items.Where(i => i.IsVisible).Select(i => i.ActionView).OfType<SearchView>().FirstOrDefault())
                        ?? (a == null ? null : All(a.Decor).OfType<SearchView>().FirstOrDefault(x => x.IsShown))
                        ?? throw new ArgumentException("no search box on this screen");
                    return () => { s.Iconified = false; s.SetQuery(rest, verb == "submit"); };
            }
            if (!new[] { "tap", "hold", "type", "enter", "pick", "row", "holdrow", "pull" }.Contains(verb)) throw new ArgumentException("unknown command: " + verb);
            NoDialog();
            Need(a, "no activity");
            Tasks.Layout();
            var args = rest.Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 0) throw new ArgumentException("usage: " + verb + " ID ...");
            var name = args[0];
            var arg = args.Length > 1 ? args[1] : "";
            switch (verb)
            {
                case "tap":
                    if (!name.Contains('@') && FindView(a, name, false) == null)
                    {
                        var item = a.Menu?.Items.FirstOrDefault(i => i.IsVisible && i.ItemId == IdOf(name));
                        if (item == null) FindView(a, name, true);
                        return () => { if (!a.OnOptionsItemSelected(item) && item.ActionView is SearchView sv) sv.Iconified = false; };
                    }
                    var v = Enabled(FindView(a, name, true), name);
                    return () =>
                    {
                        if (v is EditText) v.RequestFocus();
                        if (v is NumberPicker np) np.GetChildAt(0)?.RequestFocus();
                        v.PerformClick();
                    };
                case "hold":
                    var h = Enabled(FindView(a, name, true), name);
                    return () => h.PerformLongClick();
                case "type":
                case "enter":
                    var et = Enabled(FindView(a, name, true), name) as EditText ?? throw new ArgumentException(name + " is not a text field");
                    if (verb == "enter") return () => et.PerformEditorAction(Android.Views.InputMethods.ImeAction.Done);
                    return () => { et.RequestFocus(); et.Text = arg; };
                case "pick":
                    var pv = Enabled(FindView(a, name, true), name);
                    int n = Number(arg);
                    if (pv is Spinner spin)
                    {
                        if (n < 0 || n >= (spin.Adapter?.Count ?? 0)) throw new ArgumentException(name + " has no choice " + n);
                        return () => spin.SetSelection(n);
                    }
                    if (pv is NumberPicker picker) return () => picker.Pick(n);
                    throw new ArgumentException(name + " is not a spinner or number picker");
                case "row":
                case "holdrow":
                    var lv = FindView(a, name, true) as ListView ?? throw new ArgumentException(name + " is not a list");
                    int r = Number(arg);
                    if (r < 0 || r >= lv.ChildCount) throw new ArgumentException(name + " has no row " + r);
                    var row = lv.GetChildAt(r);
                    if (verb == "row") return () => lv.FireItemClick(row, r);
                    return () => lv.FireItemLongClick(row, r);
                case "pull":
                    var sr = FindView(a, name, true) as SwipeRefreshLayout ?? throw new ArgumentException(name + " cannot be pulled to refresh");
                    return sr.Pull;
            }
            throw new ArgumentException("unknown command: " + verb);
        }

        static void Need(object o, string message) { if (o == null) throw new ArgumentException(message); }

        static void NoDialog() { if (Dialogs.Top != null) throw new ArgumentException("a dialog is showing (ok, cancel or back)"); }

        // A dialog button: its handler runs, then the dialog goes away; cancel without a button cancels a cancelable dialog.
        static Action Press(int which)
        {
            var d = Dialogs.Top ?? throw new ArgumentException("no dialog is showing");
            if (d is AlertDialog ad && ad.Buttons.TryGetValue(which, out var b))
                return () =>
                {
                    b.Handler?.Invoke(d, new DialogClickEventArgs(which));
                    d.Dismiss();
                };
            if (which == -2 && d.Cancelable) return d.Cancel;
            throw new ArgumentException("the dialog has no " + (which == -1 ? "ok" : "cancel") + " button");
        }

        static int Number(string s) => int.TryParse(s, out int n) ? n : throw new ArgumentException("not a number: " + s);

        static int IdOf(string name) => Res.Id(name) ?? throw new ArgumentException("unknown id " + name);

        static View Enabled(View v, string name) => v.Enabled ? v : throw new ArgumentException(name + " is disabled");

        static IEnumerable<View> All(View v)
        {
            yield return v;
            if (v is ViewGroup g)
                foreach (var c in g.Children.ToList())
                    foreach (var d in All(c)) yield return d;
        }

        // ID, or ID@ROW for a view inside a list row; the first one shown wins.
        static View FindView(Activity a, string name, bool required)
        {
            int at = name.IndexOf('@');
            int id = IdOf(at < 0 ? name : name.Substring(0, at));
            IEnumerable<View> scope = new[] { a.Decor };
            if (at >= 0)
            {
                int row = Number(name.Substring(at + 1));
                scope = All(a.Decor).OfType<ListView>().Where(l => l.IsShown && row < l.ChildCount).Select(l => l.GetChildAt(row));
            }
            var found = scope.SelectMany(All).Where(x => x.Id == id).ToList();
            var v = found.FirstOrDefault(x => x.IsShown);
            if (v == null && required) throw new ArgumentException(found.Count > 0 ? name + " is not visible" : "no view " + name + " on this screen");
            return v;
        }
    }
}
