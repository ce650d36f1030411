using Android.Widget;

namespace Torrito.Application.Droid.Base.Helpers
{
    public static class ImageViewHelper
    {
        /// <summary>Shows the drawable resource of the given name; an unknown or empty name clears the image.</summary>
        public static void SetDrawable(this ImageView imageView, string drawableName)
        {
            if (imageView == null)
            {
                return;
            }

            var context = imageView.Context;
            var resourceId = string.IsNullOrEmpty(drawableName) || context == null
                ? 0
                : context.Resources.GetIdentifier(drawableName, "drawable", context.PackageName);
            imageView.SetImageResource(resourceId);
        }
    }
}
