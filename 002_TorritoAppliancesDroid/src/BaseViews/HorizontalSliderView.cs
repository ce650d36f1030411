/*
 * Inflates a layout holding two images around a SeekBar and offers chainable setters for both
 * images and for the progress, so a caller can write
 * SetLeftImageResource(a).SetRightImageResource(b).SetValue(3). Both public constructors run
 * Initialize, which fills the two image fields and SeekBar; the JNI-handle constructor does not.
 * The view reports a value only when a touch on the slider ends, not while the thumb moves.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.BaseViews
{
    /// <summary>
    /// A slider between two icons (layout baseview_horizontal_slider_view); when the user lets go
    /// of it, <see cref="SeekbarValueChanged"/> is raised with the new value, the view as sender.
    /// </summary>
    public class HorizontalSliderView : LinearLayout
    {
        private ImageView _leftImage;
        private ImageView _rightImage;

        public HorizontalSliderView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HorizontalSliderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected HorizontalSliderView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler<int> SeekbarValueChanged;

        public SeekBar SeekBar { get; private set; }

        public HorizontalSliderView SetLeftImageResource(int resId)
        {
            _leftImage.SetImageResource(resId);
            return this;
        }

        public HorizontalSliderView SetRightImageResource(int resId)
        {
            _rightImage.SetImageResource(resId);
            return this;
        }

        /// <summary>
        /// Moves the thumb without raising SeekbarValueChanged, because that event is tied only to
        /// the end of a touch.
        /// </summary>
        public HorizontalSliderView SetValue(int value)
        {
            SeekBar.Progress = value;
            return this;
        }

        private void Initialize(Context context)
        {
            // With attachToRoot set to true, the inflated children become children of this view
            // and the call returns this view, so the lookups below search this view's own subtree.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_horizontal_slider_view, this, true);
            _leftImage = root.FindViewById<ImageView>(Resource.Id.baseview_horizontal_slider_left_image);
            _rightImage = root.FindViewById<ImageView>(Resource.Id.baseview_horizontal_slider_right_image);
            SeekBar = root.FindViewById<SeekBar>(Resource.Id.baseview_horizontal_slider_seekbar);
            // Reads Progress at the moment the touch ends, so a drag from 2 through to 7 yields
            // one event carrying 7 rather than one event per step.
            SeekBar.StopTrackingTouch += (sender, e) => SeekbarValueChanged?.Invoke(this, SeekBar.Progress);
        }
    }
}
