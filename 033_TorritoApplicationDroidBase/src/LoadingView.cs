/*
 * A frame that inflates the loading layout into itself and exposes its progress indicator.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Application.Droid.Base
{
    /// <summary>A busy indicator over a screen's content (layout baseview_loadingview); screens show and hide it.</summary>
    public class LoadingView : FrameLayout
    {
        public LoadingView(Context context) : base(context)
        {
            Initialize(context);
        }

        public LoadingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// The JNI constructor does not inflate, so ProgressBar stays null on this path.
        /// </summary>
        protected LoadingView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ProgressBar ProgressBar { get; private set; }

        private void Initialize(Context context)
        {
            // Attaching to this frame makes the returned root the frame itself, so the lookup
            // searches the inflated children.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_loadingview, this, true);
            ProgressBar = root.FindViewById<ProgressBar>(Resource.Id.loading_indicator);
        }
    }
}
