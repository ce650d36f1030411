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
