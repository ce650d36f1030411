using Android.Content;
using Android.Widget;

namespace Torrito.Application.Droid.Base.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>Sets the text view's text; without a text it sets the text it already shows again.</summary>
        public static void SetSymbolText(this TextView textView, string text = null)
        {
            if (textView == null)
            {
                return;
            }

            textView.Text = text ?? textView.Text;
        }

        /// <summary>Shows the app's drawable of that name; a name that names none leaves the image empty.</summary>
        public static void SetImageResource(this ImageView imageView, string drawableName, Context context)
        {
            if (imageView == null || context == null || string.IsNullOrEmpty(drawableName))
            {
                return;
            }

            imageView.SetImageResource(context.Resources.GetIdentifier(drawableName, "drawable", context.PackageName));
        }
    }
}
