using Android.Widget;

namespace Torrito.Appliances.Droid.BaseView
{
    /// <summary>
    /// Handler types for touch tracking start and stop, carrying the standard SeekBar event
    /// arguments.
    /// </summary>
    public delegate void VerticalSeekBarStartTrackingTouchEventHandler(object sender, SeekBar.StartTrackingTouchEventArgs args);

    public delegate void VerticalSeekBarStopTrackingTouchEventHandler(object sender, SeekBar.StopTrackingTouchEventArgs args);
}

namespace Torrito.Appliances.Droid.BaseView
{
    using System;
    using Android.Content;
    using Android.Runtime;
    using Android.Util;

    /// <summary>
    /// A seek bar laid out upright; it keeps and reports its progress as any seek bar does.
    /// </summary>
    public class VerticalSeekBar : SeekBar
    {
        public VerticalSeekBar(Context context) : base(context)
        {
        }

        public VerticalSeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected VerticalSeekBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
