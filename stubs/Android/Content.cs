// Stands in for Android.Content (+ .PM, .Res), Android.OS, Android.Graphics, Android.Util and Android.Text of Mono.Android.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string NotificationService = "notification";

        static readonly Resources resources = new Resources();

        public virtual Context ApplicationContext => Application.Context;

        public virtual Resources Resources => resources;

        /// <summary>
        /// This stub returns the same context and ignores the configuration, whereas Android
        /// returns a new context whose resources use the given configuration.
        /// </summary>
        public Context CreateConfigurationContext(Configuration overrideConfiguration) => this;

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return new LayoutInflater(this);
                case InputMethodService: return new InputMethodManager();
                case NotificationService: return new NotificationManager();
                default: return null;
            }
        }

        public void StartActivity(Intent intent) => Tasks.Start(this, intent, -1);

        public void StartActivity(Type type) => StartActivity(new Intent(this, type));

        public virtual ComponentName StartService(Intent service) => Services.Start(service);

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Services.Bind(this, service, conn, flags);

        public virtual void UnbindService(IServiceConnection conn) => Services.Unbind(conn);
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// This stub always gives the application's context, whereas Android returns the context
        /// the wrapper was built around.
        /// </summary>
        public Context BaseContext => Application.Context;
    }

    public enum FileCreationMode { Private = 0 }

    [Flags]
    public enum Bind { AutoCreate = 1 }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Context pkg, Type cls) { ClassName = cls.FullName; }
        public string ClassName { get; }
        public override string ToString() => ClassName;
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);
        void OnServiceDisconnected(ComponentName name);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(Context packageContext, Type type) { Component = type; }

        internal Type Component { get; }

        public Intent PutExtra(string name, string value) { Extras[name] = value; return this; }

        public Intent PutExtra(string name, int value) { Extras[name] = value; return this; }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var v) ? v as string : null;

        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor Edit();
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        bool Commit();
    }

    // Preferences kept as JSON in <Personal folder>/shared_prefs/<name>.json, like a phone's data folder.
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string path)
        {
            this.path = path;
            if (!File.Exists(path)) return;
            foreach (var p in JsonDocument.Parse(File.ReadAllText(path)).RootElement.EnumerateObject())
                values[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : (object)p.Value.GetString();
        }

        internal static ISharedPreferences Get(string name)
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "shared_prefs", name + ".json");
            lock (open)
            {
                if (!open.TryGetValue(path, out var p)) open[path] = p = new SharedPreferences(path);
                return p;
            }
        }

        internal static void Forget() { lock (open) open.Clear(); }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        /// <summary>
        /// In this stub, a stored value of the other type gives defValue, both here and in
        /// GetString, whereas Android throws ClassCastException.
        /// </summary>
        public int GetInt(string key, int defValue) { lock (values) return values.TryGetValue(key, out var v) && v is int i ? i : defValue; }

        public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var v) && v is string s ? s : defValue; }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            public Editor(SharedPreferences prefs) { this.prefs = prefs; }

            public ISharedPreferencesEditor PutString(string key, string value) { changes[key] = value; return this; }

            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }

            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var c in changes)
                        if (c.Value == null) prefs.values.Remove(c.Key); else prefs.values[c.Key] = c.Value;
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                    File.WriteAllText(prefs.path, JsonSerializer.Serialize(prefs.values));
                }
                // This stub always returns true, and a failed write throws from WriteAllText
                // instead; Android's Commit reports a failed write by returning false.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
        public void SetLocale(Java.Util.Locale loc) { Locale = loc; }
    }

    public class Resources : Java.Lang.Object
    {
        public Configuration Configuration { get; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        /// <summary>
        /// This does nothing in the stub, whereas Android applies the configuration, such as a new
        /// locale, to these resources.
        /// </summary>
        public virtual void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics) { }
    }
}

namespace Android.OS
{
    public interface IBinder : Android.Runtime.IJavaObject { }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder() { }
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle() { }

        public void PutInt(string key, int value) { map[key] = value; }

        public void PutString(string key, string value) { map[key] = value; }

        public int GetInt(string key) => map.TryGetValue(key, out var v) && v is int i ? i : 0;

        public string GetString(string key) => map.TryGetValue(key, out var v) ? v as string : null;
    }

    // Posts to the one UI thread, each Handler keeping its own callbacks so it can cancel them.
    public class Handler : Java.Lang.Object
    {
        public Handler() { }

        public bool PostDelayed(Action action, long delayMillis) { Ui.Enqueue(action, delayMillis, this); return true; }

        /// <summary>
        /// This stub ignores the token and cancels every callback of this handler. Android does
        /// that only for a null token, and otherwise removes just the callbacks and messages tagged
        /// with it.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token) { Ui.Cancel(this); }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public static implicit operator int(Color c) => c.argb;
        public override string ToString() => "#" + ((uint)argb).ToString("X8");
    }
}

namespace Android.Util
{
    public interface IAttributeSet : Android.Runtime.IJavaObject { }

    public class DisplayMetrics : Java.Lang.Object { }
}

namespace Android.Text
{
    public enum InputTypes { Null = 0, ClassText = 1 }

    public interface IInputFilter : Android.Runtime.IJavaObject { }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        internal int Max { get; }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs { }
}

namespace Android.Text.Method
{
    // Android.Text.Method is only imported by the app; this keeps the namespace present.
    internal static class NamespaceMarker { }
}
