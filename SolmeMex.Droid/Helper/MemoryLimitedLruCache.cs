using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Lang;
using Java.Lang.Ref;
using Java.Util;

namespace SolmeMex.Droid.Helper
{
    /// <summary>
    /// LruCache whose size and entries are counted in kilobytes.
    /// </summary>
    public class MemoryLimitedLruCache : LruCache
    {
        public MemoryLimitedLruCache(int size)
            : base(size)
        {
        }

        // Looked up once: the class reference and method id of a system class stay valid for the
        // whole process.
        static readonly System.IntPtr _bitmapClass = global::Android.Runtime.JNIEnv.FindClass("android/graphics/Bitmap");
        static readonly System.IntPtr _getByteCountMethod = global::Android.Runtime.JNIEnv.GetMethodID(_bitmapClass, "getByteCount", "()I");

        /// <summary>
        /// Calls Bitmap.getByteCount through JNI, so every value must be a Bitmap. A 100x100
        /// ARGB_8888 bitmap is 40000 bytes and counts as 39 KB.
        /// </summary>
        protected override int SizeOf(Object key, Object value)
        {
            var byteCount = global::Android.Runtime.JNIEnv.CallIntMethod(value.Handle, _getByteCountMethod);
            return byteCount / 1024;
        }
    }
}
