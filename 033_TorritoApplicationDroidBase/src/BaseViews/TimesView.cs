/*
 * Inflates a two-column layout with a header and a time text view on each side. Callers fill the
 * four texts through chained setters that return this. Each side's container and time text can be
 * enabled or disabled on their own, or both sides together through SetIsEditable.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// Two times side by side, each under its header (layout baseview_timeview), e.g. start and
    /// end; each side can be made editable (clickable) on its own.
    /// </summary>
    public class TimesView : LinearLayout
    {
        /// <summary>
        /// The header and time text views of the left (1) and right (2) side, found in Initialize.
        /// They stay null when the view is built from a Java handle.
        /// </summary>
        private TextView _header1;
        private TextView _header2;
        private TextView _time1;
        private TextView _time2;

        public TimesView(Context context) : base(context)
        {
            Initialize(context);
        }

        public TimesView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected TimesView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The left side (header and time); clicks on it pick the first time.</summary>
        public ViewGroup Time1Layout { get; private set; }

        /// <summary>The right side (header and time).</summary>
        public ViewGroup Time2Layout { get; private set; }

        /// <summary>
        /// Used in chains, e.g. SetHeader1(start).SetTime1(value).SetEditableLeft(false).
        /// </summary>
        public TimesView SetHeader1(string header)
        {
            _header1.Text = header;
            return this;
        }

        public TimesView SetHeader2(string header)
        {
            _header2.Text = header;
            return this;
        }

        public TimesView SetTime1(string time)
        {
            _time1.Text = time;
            return this;
        }

        public TimesView SetTime2(string time)
        {
            _time2.Text = time;
            return this;
        }

        /// <summary>Makes both sides editable or not.</summary>
        public TimesView SetIsEditable(bool isEditable)
        {
            // SetIsEditable only forwards the same flag to both sides, so afterwards the left and
            // right sides are in the same state.
            SetEditableLeft(isEditable);
            SetEditableRight(isEditable);
            return this;
        }

        public TimesView SetEditableLeft(bool isEditable)
        {
            // Clickable and Enabled are set together on the container so that it takes or ignores
            // taps. The time text's Enabled follows them so the text's look can follow the side's
            // state.
            Time1Layout.Clickable = isEditable;
            Time1Layout.Enabled = isEditable;
            _time1.Enabled = isEditable;
            return this;
        }

        public TimesView SetEditableRight(bool isEditable)
        {
            Time2Layout.Clickable = isEditable;
            Time2Layout.Enabled = isEditable;
            _time2.Enabled = isEditable;
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_timeview, this, true);
            // The side containers are public so callers can attach click handlers. Headers and
            // times stay private and are reached only through the setters.
            Time1Layout = root.FindViewById<LinearLayout>(Resource.Id.baseview_time_time1layout);
            Time2Layout = root.FindViewById<LinearLayout>(Resource.Id.baseview_time_time2layout);
            _header1 = root.FindViewById<TextView>(Resource.Id.baseview_time_time1header);
            _header2 = root.FindViewById<TextView>(Resource.Id.baseview_time_time2header);
            _time1 = root.FindViewById<TextView>(Resource.Id.baseview_time_time1value);
            _time2 = root.FindViewById<TextView>(Resource.Id.baseview_time_time2value);
        }
    }
}
