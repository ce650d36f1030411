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
    }
}
