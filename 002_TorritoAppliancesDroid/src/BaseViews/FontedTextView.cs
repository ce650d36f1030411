using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// A text view in the app's fonts; its symbols are set with the SetSymbolText extension.
    /// </summary>
    public class FontedTextView : TextView
    {
        public FontedTextView(Context context) : base(context)
        {
        }

        public FontedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected FontedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
