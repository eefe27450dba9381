/*
 * Wraps .NET objects in JavaHolder so they can pass through Java-typed APIs such as FilterResults,
 * and unwraps them again. ToJavaObject turns a null reference into null but wraps every value
 * type, even 0. ToNetObject turns null into default, throws for any object not made by
 * ToJavaObject, and disposes the wrapper after the cast, even when the cast fails, so each wrapper
 * can be unwrapped only once.
 */
using System;

namespace EvleZo.utils
{
    public class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder(object instance) => Instance = instance;
    }

    public static class ObjectExtensions
    {
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            if (value == null)
                return default(TObject);

            var holder = value as JavaHolder;
            if (holder == null)
                throw new InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");

            try
            {
                return (TObject)holder.Instance;
            }
            finally
            {
                value.Dispose();
            }
        }

        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {
            if (object.Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
                return null;

            return new JavaHolder(value);
        }
    }

}
