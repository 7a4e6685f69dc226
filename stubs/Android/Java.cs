// Stand-in for the Java bridge of Xamarin.Android: Java.Lang.Object and the Java namespaces the app
// imports (Java.IO, Java.Lang.Ref, Java.Util), Android.Runtime (JNIEnv, JavaCast, ResourceIdManager)
// and Android.Util (LruCache, IAttributeSet). Written from the app's calls; not the library's code.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public class Object : IJavaObject
    {
        public IntPtr Handle => IntPtr.Zero;
    }
}

namespace Java.Lang.Ref
{
    public class SoftReference : Java.Lang.Object { }
}

namespace Java.IO
{
    public interface ISerializable : IJavaObject { }
}

namespace Java.Util
{
    public class Locale : Java.Lang.Object { }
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

    /// <summary>No Java runs here; only the app's LruCache.SizeOf calls these, and nothing sizes an entry.</summary>
    public static class JNIEnv
    {
        public static IntPtr FindClass(string classname) => IntPtr.Zero;

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;

        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
    }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public class LruCache : Java.Lang.Object
    {
        public LruCache(int maxSize) { }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value) => 1;
    }
}
