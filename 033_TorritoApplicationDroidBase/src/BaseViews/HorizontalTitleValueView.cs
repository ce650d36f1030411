using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A row with a title (key) on the left and its value on the right.
    /// </summary>
    public class HorizontalTitleValueView : TitleValueView
    {
        public HorizontalTitleValueView(Context context) : this(context, null)
        {
        }

        public HorizontalTitleValueView(Context context, IAttributeSet attrs)
            : base(context, attrs, Resource.Layout.baseview_horizontal_titlevalue, Resource.Id.baseview_hor_keyval_title, Resource.Id.baseview_hor_keyval_value)
        {
        }

        protected HorizontalTitleValueView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
