// Stand-in for the Java bridge of Xamarin.Android: Java.Lang.Object and the Java namespaces the app
// imports (Java.IO, Java.Lang.Ref, Java.Util), Android.Runtime (JNIEnv, JavaCast, ResourceIdManager)
// and Android.Util (LruCache, IAttributeSet). Written from the app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        internal readonly object Value;
        IntPtr _handle;

        public Object() { }

        internal Object(object value)
        {
            Value = value;
        }

        public IntPtr Handle => _handle == IntPtr.Zero ? (_handle = JNIEnv.Ref(this)) : _handle;

        public override string ToString() => Value != null ? Value.ToString() : base.ToString();
    }
}

namespace Java.Lang.Ref
{
    public class SoftReference : Java.Lang.Object
    {
        public SoftReference(Java.Lang.Object referent) : base(referent) { }
    }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject { }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object
    {
        public Locale(string language) : base(language) { }
    }
}

namespace Android.Runtime
{
    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    public static class Extensions
    {
        public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject => (T)instance;
    }

    /// <summary>Handles are GC handles of .NET objects; a method id names a Java getter, read as the property.</summary>
    public static class JNIEnv
    {
        internal static IntPtr Ref(object target) => GCHandle.ToIntPtr(GCHandle.Alloc(target));

        public static IntPtr FindClass(string classname) => Ref(classname);

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Ref(name);

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod)
        {
            var target = GCHandle.FromIntPtr(jobject).Target;
            var name = (string)GCHandle.FromIntPtr(jmethod).Target;
            return (int)target.GetType().GetProperty(name.StartsWith("get") ? name.Substring(3) : name,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(target);
        }
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    internal class AttributeSet : Dictionary<string, string>, IAttributeSet
    {
        public string GetAttributeValue(string namespaceUri, string name) => TryGetValue(name, out var value) ? value : null;
    }

    public class LruCache : Java.Lang.Object
    {
        public LruCache(int maxSize) { }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value) => 1;
    }
}
