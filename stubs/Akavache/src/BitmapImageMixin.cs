// Stand-in for the Akavache library (not served by NuGet): images through the cache. The bytes are
// read from the cache, or downloaded and stored as DownloadUrl does, but no served package decodes
// them into a platform bitmap (Splat's IBitmap), so the observable then fails with
// NotSupportedException.
using System;
using System.Reactive.Linq;

namespace Akavache
{
    public static class BitmapImageMixin
    {
        public static IObservable<Splat.IBitmap> LoadImage(this IBlobCache blobCache, string key, float? desiredWidth = null, float? desiredHeight = null)
        {
            return blobCache.Get(key).SelectMany(Decode);
        }

        public static IObservable<Splat.IBitmap> LoadImageFromUrl(this IBlobCache blobCache, string url, bool fetchAlways = false, float? desiredWidth = null, float? desiredHeight = null, DateTimeOffset? absoluteExpiration = null)
        {
            return blobCache.DownloadUrl(url, null, fetchAlways, absoluteExpiration).SelectMany(Decode);
        }

        private static IObservable<Splat.IBitmap> Decode(byte[] data)
        {
            return Observable.Throw<Splat.IBitmap>(new NotSupportedException($"No bitmap decoder in this stand-in: {data.Length} bytes were not decoded."));
        }
    }
}
