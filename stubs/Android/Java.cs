// Stands in for the Java bindings (Java.Lang, Java.Util, Java.Net) and Android.Runtime of Mono.Android.
using System;
using System.Linq;
using System.Threading;

namespace Android.Runtime
{
    public interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject
        {
            if (instance == null) return null;
            return instance as T ?? throw new InvalidCastException("Unable to convert instance of type '" + instance.GetType().FullName + "' to type '" + typeof(T).FullName + "'.");
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject
    {
        static long nextHandle;
        /// <summary>
        /// Handle is a number from a static counter in this stub, unique per object, not a JNI
        /// reference to a Java peer as in Mono.Android.
        /// </summary>
        readonly IntPtr handle = new IntPtr(Interlocked.Increment(ref nextHandle));

        public Object() { }

        public IntPtr Handle => handle;

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        /// <summary>
        /// Disposing releases nothing in this stub, whereas Mono.Android releases the Java peer
        /// here.
        /// </summary>
        protected virtual void Dispose(bool disposing) { }

        public static Object FromArray<T>(T[] value) => value == null ? null : new JavaArray(value.Cast<object>().ToArray());

        public T[] ToArray<T>() => this is JavaArray a ? a.Items.Cast<T>().ToArray() : throw new InvalidCastException("Not an array: " + GetType().FullName);

        public static explicit operator string(Object value) => value?.ToString();
    }

    public interface ICharSequence : Android.Runtime.IJavaObject { }

    // A Java string or array as the app sees them through Java.Lang.Object.
    internal sealed class JavaString : Object, ICharSequence
    {
        readonly string value;
        public JavaString(string value) { this.value = value; }
        public override string ToString() => value;
    }

    internal sealed class JavaArray : Object
    {
        public readonly object[] Items;
        public JavaArray(object[] items) { Items = items; }
    }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        readonly string tag;
        public Locale(string language, string country) { tag = language + "_" + country; }
        public static Locale Default { get; set; } = new Locale("en", "US");
        public override string ToString() => tag;
    }
}

namespace Java.Net
{
    // Java.Net is only imported by the app; this keeps the namespace present.
    internal static class NamespaceMarker { }
}
