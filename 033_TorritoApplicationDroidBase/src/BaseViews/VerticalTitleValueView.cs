/*
 * Binds the base title-value view to the vertical layout and its key and value ids; both public
 * constructors end in the one that names them.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A title (key) with its value under it.
    /// </summary>
    public class VerticalTitleValueView : TitleValueView
    {
        public VerticalTitleValueView(Context context) : this(context, null)
        {
        }

        public VerticalTitleValueView(Context context, IAttributeSet attrs)
            : base(context, attrs, Resource.Layout.baseview_vertical_titlevalue, Resource.Id.baseview_ver_keyval_key, Resource.Id.baseview_ver_keyval_value)
        {
        }

        /// <summary>
        /// The runtime's handle constructor inflates nothing, so KeyTextView and ValueTextView stay
        /// null here.
        /// </summary>
        protected VerticalTitleValueView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
