// Stands in for Android's resource system: Android.Resource ids, and the app's Resources/ layout, menu and values files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Text1 = 16908308;
            public const int Home = 16908332;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }

    // The attributes of a layout element, handed to a view's (Context, IAttributeSet) constructor.
    internal sealed class XmlAttrs : Java.Lang.Object, Android.Util.IAttributeSet
    {
        public readonly XElement Element;
        public XmlAttrs(XElement element) { Element = element; }
    }

    // Reads <ResourcesDir>/layout, menu and values as aapt would have compiled them; ids come from the app's Resource class.
    internal static class Res
    {
        static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
        static readonly Dictionary<string, XElement> files = new Dictionary<string, XElement>();
        static readonly Dictionary<string, Dictionary<string, int>> names = new Dictionary<string, Dictionary<string, int>>();
        static Type resource;

        // The app's Resource class: <namespace of the first activity, or a parent of it>.Resource.
        internal static void Bind(Type activity)
        {
            lock (names)
            {
                if (resource != null && resource.Assembly == activity.Assembly) return;
                Type r = null;
                for (var ns = activity.Namespace; r == null && ns != null; ns = ns.Contains('.') ? ns.Substring(0, ns.LastIndexOf('.')) : null)
                    r = activity.Assembly.GetType(ns + ".Resource");
                resource = r ?? activity.Assembly.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested);
                names.Clear();
                lock (files) files.Clear();
            }
        }

        static Dictionary<string, int> Names(string kind)
        {
            lock (names)
            {
                if (names.TryGetValue(kind, out var map)) return map;
                map = new Dictionary<string, int>();
                var t = resource?.GetNestedType(kind);
                if (t != null)
                    foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        map[f.Name] = (int)f.GetValue(null);
                return names[kind] = map;
            }
        }

        internal static int? Id(string name) => Names("Id").TryGetValue(name, out var v) ? v : (int?)null;

        internal static string Name(string kind, int value) => Names(kind).FirstOrDefault(p => p.Value == value).Key;

        internal static string IdName(int id) => Name("Id", id) ?? "0x" + id.ToString("x");

        static XElement File(string folder, string name)
        {
            var dir = Path.Combine(Device.ResourcesDir, folder);
            var path = Directory.Exists(dir) ? Directory.EnumerateFiles(dir).FirstOrDefault(f =>
                string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase) &&
                (f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".axml", StringComparison.OrdinalIgnoreCase))) : null;
            if (path == null) throw new FileNotFoundException("Resource not found: " + folder + "/" + name + " in " + Device.ResourcesDir);
            lock (files)
            {
                if (!files.TryGetValue(path, out var root)) files[path] = root = XDocument.Load(path).Root;
                return root;
            }
        }

        static XElement Layout(int id)
        {
            // Both framework spinner item layouts become a bare TextView that carries only the
            // text1 id, without the styling of Android's own layouts.
            if (id == Resource.Layout.SimpleSpinnerItem || id == Resource.Layout.SimpleSpinnerDropDownItem)
                return new XElement("TextView", new XAttribute(A + "id", "@android:id/text1"));
            // Only the unqualified layout folder is searched, and its XML is read at run time;
            // Android would choose among configuration-qualified folders such as layout-land.
            return File("layout", Name("Layout", id) ?? throw new ArgumentException("Resource not found: layout 0x" + id.ToString("x")));
        }

        static string Attr(XElement e, string name) => (string)e.Attribute(A + name);

        static string AnyAttr(XElement e, string name) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var el = Layout(resource);
            if (el.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                Children(context, el, root);
                return root;
            }
            var view = Build(context, el);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static View Build(Context context, XElement el)
        {
            var name = el.Name.LocalName;
            var type = ViewType(name);
            View view;
            // An element with no matching class becomes a plain container in this stub, where
            // Android's LayoutInflater fails with an inflate error.
            if (type == null) view = new XmlViewGroup(context, name);
            else
            {
                var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }, null);
                try
                {
                    view = ctor != null ? (View)ctor.Invoke(new object[] { context, new XmlAttrs(el) }) : (View)Activator.CreateInstance(type, context);
                }
                catch (TargetInvocationException e)
                {
                    throw new InvalidOperationException("Binary XML file: Error inflating class " + name, e.InnerException);
                }
            }
            Apply(view, el);
            // Children of an AdapterView are dropped silently here, whereas on Android adding
            // child views to an AdapterView throws.
            if (view is ViewGroup g && !(view is AdapterView)) Children(context, el, g);
            return view;
        }

        static void Children(Context context, XElement el, ViewGroup parent)
        {
            foreach (var child in el.Elements())
            {
                var n = child.Name.LocalName;
                // The requestFocus, tag and fragment elements are skipped in this stub; Android
                // would request focus, set the tag or create the fragment.
                if (n == "requestFocus" || n == "tag" || n == "fragment") continue;
                if (n != "include") { parent.AddView(Build(context, child)); continue; }
                var inc = File("layout", ((string)child.Attribute("layout") ?? "").Replace("@layout/", ""));
                if (inc.Name.LocalName == "merge") { Children(context, inc, parent); continue; }
                var v = Build(context, inc);
                Apply(v, child);
                parent.AddView(v);
            }
        }

        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>
        {
            ["View"] = typeof(View),
            ["android.support.v7.widget.Toolbar"] = typeof(Android.Support.V7.Widget.Toolbar),
            ["android.support.v7.widget.SearchView"] = typeof(Android.Support.V7.Widget.SearchView),
            ["android.support.v4.widget.SwipeRefreshLayout"] = typeof(Android.Support.V4.Widget.SwipeRefreshLayout),
        };

        // A layout element's class: a framework widget by simple name, or a class by [Register] name or full name.
        internal static Type ViewType(string name)
        {
            lock (types)
            {
                if (types.TryGetValue(name, out var t)) return t;
                if (!name.Contains('.'))
                    t = new[] { "Android.Widget.", "Android.Views." }.Select(ns => typeof(View).Assembly.GetType(ns + name)).FirstOrDefault(x => x != null && !x.IsAbstract && typeof(View).IsAssignableFrom(x));
                else
                    t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null); } })
                        .Where(x => typeof(View).IsAssignableFrom(x) && !x.IsAbstract)
                        .FirstOrDefault(x => x.GetCustomAttribute<Android.Runtime.RegisterAttribute>()?.Name == name || string.Equals(x.FullName, name, StringComparison.OrdinalIgnoreCase));
                return types[name] = t;
            }
        }

        /// <summary>
        /// Only id, visibility, enabled, text, hint, textColor and the toolbar title are applied;
        /// every other attribute, layout parameters included, is ignored in this stub.
        /// </summary>
        static void Apply(View v, XElement el)
        {
            var id = Attr(el, "id");
            if (id != null)
            {
                var n = id.Substring(id.IndexOf('/') + 1);
                // Framework ids other than text1 map to NoId in this stub, unlike Android, which
                // gives each one its framework id.
                v.Id = id.StartsWith("@android:id/") ? (n == "text1" ? Resource.Id.Text1 : View.NoId) : Id(n) ?? View.NoId;
            }
            switch (Attr(el, "visibility"))
            {
                case "gone": v.Visibility = ViewStates.Gone; break;
                case "invisible": v.Visibility = ViewStates.Invisible; break;
                case "visible": v.Visibility = ViewStates.Visible; break;
            }
            if (Attr(el, "enabled") == "false") v.Enabled = false;
            if (v is TextView tv)
            {
                if (Attr(el, "text") is string text) tv.Text = Text(text);
                if (Attr(el, "hint") is string hint) tv.Hint = Text(hint);
                if (Attr(el, "textColor") is string color && TryColor(color, out int c)) tv.SetTextColor(new Android.Graphics.Color(c));
            }
            if (v is Android.Support.V7.Widget.Toolbar tb && AnyAttr(el, "title") is string title) tb.Title = Text(title);
        }

        internal static void InflateMenu(Context context, int menuRes, Menu menu)
        {
            var root = File("menu", Name("Menu", menuRes) ?? throw new ArgumentException("Resource not found: menu 0x" + menuRes.ToString("x")));
            foreach (var item in root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var id = Attr(item, "id");
                // Only id, title, visible and actionViewClass are read, and items nested in
                // submenus end up in the same flat menu.
                var m = new MenuItem(id == null ? 0 : Id(id.Substring(id.IndexOf('/') + 1)) ?? 0, Text(Attr(item, "title") ?? ""));
                m.IsVisible = Attr(item, "visible") != "false";
                if (AnyAttr(item, "actionViewClass") is string cls)
                    m.ActionView = (View)Activator.CreateInstance(ViewType(cls) ?? throw new InvalidOperationException("Class not found: " + cls), context);
                menu.Items.Add(m);
            }
        }

        // A value of <ResourcesDir>/values/*.xml, e.g. Value("color", "primary").
        static string Value(string kind, string name)
        {
            var dir = Path.Combine(Device.ResourcesDir, "values");
            if (!Directory.Exists(dir)) return null;
            foreach (var f in Directory.EnumerateFiles(dir, "*.xml"))
            {
                var e = File("values", Path.GetFileNameWithoutExtension(f)).Elements()
                    .FirstOrDefault(x => (x.Name.LocalName == kind || (x.Name.LocalName == "item" && (string)x.Attribute("type") == kind)) && (string)x.Attribute("name") == name);
                if (e != null) return e.Value.Trim();
            }
            return null;
        }

        static string Text(string raw) => raw.StartsWith("@string/") ? (Value("string", raw.Substring(8)) ?? raw).Replace("\\'", "'").Replace("\\\"", "\"") : raw;

        static bool TryColor(string s, out int argb)
        {
            argb = 0;
            if (s.StartsWith("@color/")) s = Value("color", s.Substring(7));
            else if (s == "@android:color/white") s = "#FFFFFF";
            else if (s == "@android:color/black") s = "#000000";
            else if (s == "@android:color/transparent") s = "#00000000";
            if (s == null || !s.StartsWith("#")) return s != null && s.StartsWith("@color/") && TryColor(s, out argb);
            var h = s.Substring(1);
            if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(ch => new string(ch, 2)));
            if (h.Length == 6) h = "FF" + h;
            if (h.Length != 8) return false;
            argb = unchecked((int)Convert.ToUInt32(h, 16));
            return true;
        }

        internal static int Color(int id)
        {
            var name = Name("Color", id) ?? throw new ArgumentException("Resource not found: color 0x" + id.ToString("x"));
            var value = Value("color", name);
            return value != null && TryColor(value, out int argb) ? argb : throw new ArgumentException("Resource not found: color/" + name);
        }
    }
}
