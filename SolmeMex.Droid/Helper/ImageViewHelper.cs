/*
 * Keeps bitmaps decoded from app assets in a process-wide singleton dictionary keyed by a
 * normalized asset path. SetBitmapFromAsset and its async twin derive the key, then either reuse a
 * cached bitmap or decode, show and store a new one. Put and Get never remove entries, so every
 * stored bitmap stays referenced for the life of the process.
 */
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
using System.Threading.Tasks;
using System.Collections.Generic;

namespace SolmeMex.Droid.Helper
{
    public class ImageViewHelper
    {
        private ImageViewHelper() 
        {
            Cache = new Dictionary<string, object>();
        }

        public Dictionary<string, object> Cache
        {
            set;
            get;
        }

        /// <summary>
        /// Adds a new key or overwrites an existing one, recreating the dictionary if the public
        /// setter left it null.
        /// </summary>
        public void Put(string key, object value)
        {
            if (Cache == null)
            {
                Cache = new Dictionary<string, object>();
            }
            if (!Cache.ContainsKey(key))
            {
                Cache.Add(key, value);
                return;
            }
            Cache[key] = value;
        }

        /// <summary>
        /// Returns null for a missing key or a null cache, so a stored null value looks the same as
        /// a miss.
        /// </summary>
        public object Get(string key)
        {
            if (Cache == null)
            {
                return null;
            }

            if (Cache.ContainsKey(key))
                return Cache[key];

            return null;
        }

        /// <summary>
        /// Holds the single instance in a static field of a nested class, reached only through
        /// Instance.
        /// </summary>
        private class Nested
        {
            internal static readonly ImageViewHelper instance = new ImageViewHelper();
        }

        public static ImageViewHelper Instance
        {
            get
            {
                return Nested.instance;
            }
        }

        public void SetBitmapFromAsset(Context context, string path, ImageView iv)
        {
            // Lower-cases and strips slashes and dots, e.g. "Content/Images/Logo.png" becomes
            // "contentimageslogopng"; paths differing only in case, slashes or dots share one
            // entry.
            var key = path.ToLower().Replace("/", "");
            key = key.Replace(".", "");
            if (Get(key) == null)
            {
                using (var stream = context.Assets.Open(path))
                {
                    var bitmap = BitmapFactory.DecodeStream(stream);
                    iv.SetImageBitmap(bitmap);
                    Put(key, bitmap);
                }
            }
            else
            {
                iv.SetImageBitmap((Bitmap)Get(key));
            }
        }

        /// <summary>
        /// Same flow as SetBitmapFromAsset, with the decode awaited; overlapping calls for one key
        /// may both decode, and the later Put wins.
        /// </summary>
        public async Task SetBitmapFromAssetAsync(Context context, string path, ImageView iv)
        {
            var key = path.ToLower().Replace("/", "");
            key = key.Replace(".", "");
            if (Get(key) == null)
            {
                using (var stream = context.Assets.Open(path))
                {
                    var bitmap = await BitmapFactory.DecodeStreamAsync(stream);
                    iv.SetImageBitmap(bitmap);
                    Put(key, bitmap);
                }
            }
            else
            {
                iv.SetImageBitmap((Bitmap)Get(key));
            }
        }
    }
}
