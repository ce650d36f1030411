using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Models.G7000Dishwasher;
using Torrito.Core.Model.Model.Autostart;

namespace Torrito.Appliances.Droid.Views.G7000DishwasherViews
{
    /// <summary>
    /// One time of day (morning, midday, evening) of a week plan row: the program names and the
    /// duration of its entry, or nothing when the day has none at that time.
    /// </summary>
    public class WeekplanTimeContainerView : LinearLayout
    {
        public WeekplanTimeContainerView(Context context) : base(context)
        {
            Initialize(context);
        }

        public WeekplanTimeContainerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected WeekplanTimeContainerView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView FirstProgramTextView { get; private set; }

        public TextView SecondProgramTextView { get; private set; }

        public TextView DurationTextView { get; private set; }

        /// <summary>Shows the entry of this container's time of day out of all entries of the day.</summary>
        public void UpdateContent(IDictionary<TimeOfDayType, WeekplanTimeOfDayEntry> entries, TimeOfDayType timeOfDay)
        {
            WeekplanTimeOfDayEntry entry = null;
            entries?.TryGetValue(timeOfDay, out entry);

            FirstProgramTextView.Text = entry?.FirstProgramName;
            SecondProgramTextView.Text = entry?.SecondProgramName;
            SecondProgramTextView.Visibility = entry?.SecondEntry != null ? ViewStates.Visible : ViewStates.Gone;
            DurationTextView.Text = entry?.FirstEntryDuration;
            Visibility = entry != null ? ViewStates.Visible : ViewStates.Invisible;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.g7000_weekplan_time_container, this, true);
            FirstProgramTextView = root.FindViewById<TextView>(Resource.Id.weekplan_time_container_first_program);
            SecondProgramTextView = root.FindViewById<TextView>(Resource.Id.weekplan_time_container_second_program);
            DurationTextView = root.FindViewById<TextView>(Resource.Id.weekplan_time_container_duration);
        }
    }
}
