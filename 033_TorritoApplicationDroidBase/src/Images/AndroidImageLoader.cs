using Android.Widget;
using Torrito.Application.Base.Images;
using Torrito.Application.Base.Services;
using Torrito.Core.Serialization;

namespace Torrito.Application.Droid.Images
{
    /// <summary>
    /// The image loader for Android image views, registered with the global app context at start:
    /// it loads through the app's cache and hands results to the main thread.
    /// </summary>
    public class AndroidImageLoader : IImageLoader<ImageView>
    {
        public AndroidImageLoader(ICacheService cacheService, IMainThreadDispatcher mainThreadDispatcher)
        {
            CacheService = cacheService;
            MainThreadDispatcher = mainThreadDispatcher;
        }

        public ICacheService CacheService { get; }

        public IMainThreadDispatcher MainThreadDispatcher { get; }
    }
}
