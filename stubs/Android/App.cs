// Stands in for Android.App of Mono.Android: activities, the application, services, dialogs and notifications.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public enum Result { Canceled = 0, Ok = -1 }

    public enum StartCommandResult { Sticky = 1 }

    [Flags]
    public enum StartCommandFlags { }

    public class Application : ContextWrapper
    {
        static readonly Application app = new Application();

        public Application() { }

        public static Context Context => app;
    }

    public class Activity : ContextThemeWrapper
    {
        internal readonly DecorView Decor;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Finishing;
        internal Menu Menu;
        internal View Focus;
        internal readonly List<Action> PendingResults = new List<Action>();
        internal readonly IBinder Token = new Binder();
        LayoutInflater inflater;
        string title;

        public Activity() { Decor = new DecorView(this); }

        public Intent Intent { get; set; }

        public LayoutInflater LayoutInflater => inflater ?? (inflater = new LayoutInflater(this));

        public MenuInflater MenuInflater => new MenuInflater(this);

        public View CurrentFocus => Focus != null && Focus.Window == this ? Focus : null;

        public string Title
        {
            get
            {
                if (title != null) return title;
                var a = (ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute));
                return a?.Label ?? GetType().Name;
            }
            set { title = value; }
        }

        public T FindViewById<T>(int id) where T : View => Decor.FindViewById<T>(id);

        public void SetContentView(int layoutResID)
        {
            Decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Decor, true);
        }

        public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

        public void StartActivityForResult(Intent intent, int requestCode) => Tasks.Start(this, intent, requestCode);

        public virtual void Finish()
        {
            if (Finishing) return;
            Finishing = true;
            Tasks.Finish(this);
        }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnResume() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        public override Java.Lang.Object GetSystemService(string name) => name == LayoutInflaterService ? LayoutInflater : base.GetSystemService(name);

        /// <summary>
        /// This stub always passes a null bundle, so OnCreate never sees saved state here, unlike
        /// Android, which passes the saved bundle when an activity is recreated.
        /// </summary>
        internal void CallCreate() => OnCreate(null);

        internal void CallResume() => OnResume();

        internal void CallDestroy() => OnDestroy();

        internal void CallActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public abstract class Service : ContextWrapper
    {
        internal IBinder Binder;
        internal int StartId;

        public Service() { }

        public abstract IBinder OnBind(Intent intent);

        public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
    }

    public class Dialog : Java.Lang.Object
    {
        internal bool Cancelable = true;

        public Dialog(Context context) { Context = context; }

        public Context Context { get; }

        public void Show() => Dialogs.Show(this);

        public void Dismiss() => Dialogs.Dismiss(this);

        /// <summary>
        /// This stub only dismisses, whereas Android's Cancel also calls the dialog's cancel
        /// listener before dismissing.
        /// </summary>
        public void Cancel() => Dialogs.Dismiss(this);

        public void SetCancelable(bool flag) { Cancelable = flag; }
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        protected AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { Message = message; }

        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { Buttons[-1] = (text, handler); }

        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) { Buttons[-2] = (text, handler); }
    }

    public enum ProgressDialogStyle { Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        internal ProgressDialogStyle Style;

        public ProgressDialog(Context context) : base(context) { }

        public void SetProgressStyle(ProgressDialogStyle style) { Style = style; }

        public bool Indeterminate { get; set; }

        public int Max { get; set; } = 100;

        public int Progress { get; set; }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title, Text;

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();

            public Builder(Context context) { }

            public Builder SetContentTitle(string title) { n.Title = title; return this; }

            public Builder SetContentText(string text) { n.Text = text; return this; }

            /// <summary>
            /// This stub drops the icon, while Android stores it on the notification as its
            /// status-bar icon.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;

            public Notification Build() => new Notification { Title = n.Title, Text = n.Text };
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => Device.Notify(id, notification);
    }
}
