/*
 * Binds one weekday row of the autostart calendar: the day label, two separators, and one time
 * container each for morning, midday and evening. On each bind the separators follow the
 * empty-state flag, and each time container gets the day's full entry list plus its own
 * time-of-day value, so it can pick out its own entries. The row background is set to a highlight
 * colour for today and transparent otherwise. It is set on every bind, so a recycled row never
 * keeps the highlight from another day.
 */
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;

using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Appliances.Droid.Views.G7000DishwasherViews;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Core.Model.Model.Autostart;

using Runtime = Android.Runtime;

namespace Torrito.Appliances.Droid.Views.ViewHolders.G7000DishwasherViewHolders
{
    /// <summary>
    /// View Holder for WeekdayRows of the Autostart calendar
    /// </summary>
    public class WeekdayRowViewHolder : BindableViewHolder<WeekdayRowViewModel>
    {
        // View
        private TextView _weekDayTextView;
        /// <summary>
        /// The separators are hidden, but keep their space, when the row is the empty view.
        /// </summary>
        private View _separatorLeft;
        private View _separatorRight;

        // Container
        private readonly Color _highlightColor;
        /// <summary>
        /// Both colours are resolved once when the holder is constructed and reused for every bind.
        /// </summary>
        private readonly Color _defaultColor;

        private WeekplanTimeContainerView _morningContainer;
        private WeekplanTimeContainerView _middayContainer;
        private WeekplanTimeContainerView _eveningContainer;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WeekdayRowViewHolder(View itemView) : base(itemView)
        {
            _weekDayTextView = itemView.FindViewById<TextView>(Resource.Id.weekday_textview);
            _separatorLeft = itemView.FindViewById<View>(Resource.Id.weekday_separator_left);
            _separatorRight = itemView.FindViewById<View>(Resource.Id.weekday_separator_right);
            
            var morningContainer = itemView.FindViewById<ViewGroup>(Resource.Id.weekday_morning_container);
            // Each time-slot group contains a view with the same inner id. Searching inside each
            // group, rather than the whole item, returns three separate instances.
            _morningContainer = FindWeekplanTimeContainer(morningContainer);

            var middayContainer = itemView.FindViewById<ViewGroup>(Resource.Id.weekday_midday_container);
            _middayContainer = FindWeekplanTimeContainer(middayContainer);

            var eveningContainer = itemView.FindViewById<ViewGroup>(Resource.Id.weekday_evening_container);
            _eveningContainer = FindWeekplanTimeContainer(eveningContainer);

            _defaultColor = Color.Transparent;

            var colorResource = ContextCompat.GetColor(Context, Resource.Color.g7000_weekplan_highlighted_color);
            _highlightColor = new Color(colorResource);
        }

        /// <summary>
        /// Returns null when the group has no such child. UpdateContainer then skips that slot
        /// because of its null-conditional calls.
        /// </summary>
        private WeekplanTimeContainerView FindWeekplanTimeContainer(ViewGroup viewGroup)
        {
            return viewGroup.FindViewById<WeekplanTimeContainerView>(Resource.Id.autostart_time_container);
        }

        /// <summary>
        /// Sets the content to the content view
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            _weekDayTextView.Text = ViewModel.WeekdayText;

            UpdateVisibility();
            UpdateContainer();

            // Set on every bind, including the transparent case.
            ItemView.SetBackgroundColor(ViewModel.IsToday ? _highlightColor : _defaultColor);
        }

        private void UpdateContainer()
        {
            // The same entry list goes to all three containers. The time-of-day argument decides
            // which entries each one shows.
            _morningContainer?.UpdateContent(ViewModel.Entries, TimeOfDayType.Morning);
            _middayContainer?.UpdateContent(ViewModel.Entries, TimeOfDayType.Midday);
            _eveningContainer?.UpdateContent(ViewModel.Entries, TimeOfDayType.Evening);
        }

        private void UpdateVisibility()
        {
            _separatorLeft.Visibility = ViewModel.IsEmptyView ? ViewStates.Invisible : ViewStates.Visible;
            _separatorRight.Visibility = ViewModel.IsEmptyView ? ViewStates.Invisible : ViewStates.Visible;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _weekDayTextView?.Dispose();
                _weekDayTextView = null;
                _separatorLeft?.Dispose();
                _separatorLeft = null;
                _separatorRight?.Dispose();
                _separatorRight = null;
                _morningContainer?.Dispose();
                _morningContainer = null;
                _middayContainer?.Dispose();
                _middayContainer = null;
                _eveningContainer?.Dispose();
                _eveningContainer = null;
            }

            base.Dispose(disposing);
        }
    }
}
