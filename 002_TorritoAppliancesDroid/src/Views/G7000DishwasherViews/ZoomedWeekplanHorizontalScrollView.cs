using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views.G7000DishwasherViews
{
    /// <summary>
    /// The sideways scrolling zoomed week plan; its touches go to <see cref="TouchListener"/> too,
    /// so a pinch is seen while the plan scrolls.
    /// </summary>
    public class ZoomedWeekplanHorizontalScrollView : HorizontalScrollView
    {
        public ZoomedWeekplanHorizontalScrollView(Context context) : base(context)
        {
        }

        public ZoomedWeekplanHorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ZoomedWeekplanHorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public View.IOnTouchListener TouchListener { get; set; }

        public override bool OnTouchEvent(MotionEvent e)
        {
            TouchListener?.OnTouch(this, e);
            return base.OnTouchEvent(e);
        }
    }
}
