/*
 * Inflates a header and a message text. The header view is exposed directly, while the message
 * view is reached only through the SignalInfoText string property. Initialize, run by both public
 * constructors, fills the two views.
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
    /// The appliance's signal messages under a header (layout baseview_signalinfo).
    /// </summary>
    public class SignalInfoView : LinearLayout
    {
        private TextView _signalText;

        public SignalInfoView(Context context) : base(context)
        {
            Initialize(context);
        }

        public SignalInfoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected SignalInfoView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView HeaderTextView { get; private set; }

        /// <summary>
        /// Reads and writes the message view's text directly, so the string lives only in the
        /// TextView and there is no separate field to keep in step with it.
        /// </summary>
        public string SignalInfoText
        {
            get => _signalText.Text;
            set => _signalText.Text = value;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_signalinfo, this, true);
            HeaderTextView = root.FindViewById<TextView>(Resource.Id.baseview_signalinfo_header);
            _signalText = root.FindViewById<TextView>(Resource.Id.baseview_signalinfo_signaltext);
        }
    }
}
