/*
 * Inflates four text views, a header and a value on each side, and offers chainable setters that
 * write the strings as given, with no temperature formatting. IsEditable controls the target's
 * tap: SetIsEditable stores the flag and enables or disables the target view, and the click
 * handler wired in Initialize checks the flag again before raising TargetTemperatureClick.
 * ShouldHideRightTemperature shows or collapses the header and value of the right-hand side
 * together.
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
    /// Target temperature on the left, current temperature on the right, each under its header
    /// (layout baseview_temperature_zone). A tap on an editable target raises
    /// <see cref="TargetTemperatureClick"/>.
    /// </summary>
    public class TemperatureZoneView : LinearLayout
    {
        public TemperatureZoneView(Context context) : base(context)
        {
            Initialize(context);
        }

        public TemperatureZoneView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected TemperatureZoneView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler TargetTemperatureClick;

        public TextView LeftHeaderTextView { get; private set; }

        public TextView RightHeaderTextView { get; private set; }

        public TextView TargetTemperatureTextView { get; private set; }

        public TextView CurrentTemperatureTextView { get; private set; }

        /// <summary>
        /// Starts false, so a new zone raises no TargetTemperatureClick until SetIsEditable(true)
        /// is called.
        /// </summary>
        public bool IsEditable { get; private set; }

        public TemperatureZoneView SetLeftHeader(string header)
        {
            LeftHeaderTextView.Text = header;
            return this;
        }

        public TemperatureZoneView SetRightHeader(string header)
        {
            RightHeaderTextView.Text = header;
            return this;
        }

        public TemperatureZoneView SetTargetTemperature(string temperature)
        {
            TargetTemperatureTextView.Text = temperature;
            return this;
        }

        public TemperatureZoneView SetCurrentTemperature(string temperature)
        {
            CurrentTemperatureTextView.Text = temperature;
            return this;
        }

        /// <summary>A zone whose target is editable raises TargetTemperatureClick when it is tapped.</summary>
        public TemperatureZoneView SetIsEditable(bool isEditable, bool isCurrentEditable = false)
        {
            // Stores the flag that the click handler reads at tap time, so a later call to
            // SetIsEditable(false) stops the event for every tap that follows.
            IsEditable = isEditable;
            TargetTemperatureTextView.Enabled = isEditable;
            // The current reading's enabled state is set separately from the target's and defaults
            // to false; this class attaches no click handler to it, so enabling it raises no
            // event.
            CurrentTemperatureTextView.Enabled = isCurrentEditable;
            return this;
        }

        public void ShouldHideRightTemperature(bool hide)
        {
            // Gone rather than Invisible means the header and value take up no layout space at
            // all.
            var visibility = hide ? ViewStates.Gone : ViewStates.Visible;
            RightHeaderTextView.Visibility = visibility;
            CurrentTemperatureTextView.Visibility = visibility;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_temperature_zone, this, true);
            LeftHeaderTextView = root.FindViewById<TextView>(Resource.Id.baseview_temperature_zone_left_header);
            RightHeaderTextView = root.FindViewById<TextView>(Resource.Id.baseview_temperature_zone_right_header);
            TargetTemperatureTextView = root.FindViewById<TextView>(Resource.Id.baseview_temperature_zone_target);
            CurrentTemperatureTextView = root.FindViewById<TextView>(Resource.Id.baseview_temperature_zone_current);
            // The handler is attached once and checks IsEditable on each tap instead of being
            // added and removed, so repeated SetIsEditable calls never stack handlers.
            TargetTemperatureTextView.Click += (sender, e) =>
            {
                if (IsEditable)
                {
                    TargetTemperatureClick?.Invoke(this, EventArgs.Empty);
                }
            };
        }
    }
}
