using Android.Widget;

namespace Torrito.Application.Droid.Base.Extensions
{
    public static class ViewExtensions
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

        /// <summary>Sets the text view's text; without a text it sets the text it already shows again.</summary>
        public static void SetSymbolText(this TextView textView, string text = null)
        {
            if (textView == null)
            {
                return;
            }

            textView.Text = text ?? textView.Text;
        }
    }
}
