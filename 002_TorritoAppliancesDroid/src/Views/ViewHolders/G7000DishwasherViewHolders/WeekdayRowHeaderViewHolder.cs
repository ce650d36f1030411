/*
 * Binds the header row of the weekly autostart calendar. It fills the morning, midday and evening
 * column labels plus an empty-state text. When the view model marks the row as empty, the empty
 * text is shown and the column container is hidden; otherwise the reverse. Texts and visibility
 * are both reapplied on every bind, so a recycled holder shows nothing from its previous row.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using AConstraint = Android.Support.Constraints.ConstraintLayout;

namespace Torrito.Appliances.Droid.Views.ViewHolders.G7000DishwasherViewHolders
{
    public class WeekdayRowHeaderViewHolder : BindableViewHolder<WeekdayHeaderRowViewModel>
    {
        private TextView _emptyTextView;
        private TextView _morningTextView;
        private TextView _middayTextView;
        private TextView _eveningTextView;
        /// <summary>
        /// Parent of the three column labels. It is hidden as a whole in the empty state.
        /// </summary>
        private AConstraint _container;

        public WeekdayRowHeaderViewHolder(View itemView) : base(itemView)
        {
            _emptyTextView = ItemView.FindViewById<TextView>(Resource.Id.weekday_empty_textview);
            _morningTextView = ItemView.FindViewById<TextView>(Resource.Id.weekday_morning_textview);
            _middayTextView = ItemView.FindViewById<TextView>(Resource.Id.weekday_midday_textview);
            _eveningTextView = ItemView.FindViewById<TextView>(Resource.Id.weekday_evening_textview);
            _container = ItemView.FindViewById<AConstraint>(Resource.Id.weekday_container);
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object. The views are not looked up on this
        /// path.
        /// </summary>
        public WeekdayRowHeaderViewHolder(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            UpdateTexts();
            UpdateVisibility();
        }

        private void UpdateTexts()
        {
            _morningTextView.Text = ViewModel.MorningText;
            _middayTextView.Text = ViewModel.MiddayText;
            _eveningTextView.Text = ViewModel.EveningText;
            _emptyTextView.Text = ViewModel.EmptyText;
        }

        private void UpdateVisibility()
        {
            // Invisible rather than Gone, so both views keep their space and the row height does
            // not change between states.
            _emptyTextView.Visibility = ViewModel.IsEmptyView ? ViewStates.Visible : ViewStates.Invisible;
            _container.Visibility = ViewModel.IsEmptyView ? ViewStates.Invisible : ViewStates.Visible;
        }

        /// <summary>
        /// Releases the managed wrappers for the looked-up views and clears the fields before the
        /// base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _emptyTextView?.Dispose();
                _emptyTextView = null;
                _morningTextView?.Dispose();
                _morningTextView = null;
                _middayTextView?.Dispose();
                _middayTextView = null;
                _eveningTextView?.Dispose();
                _eveningTextView = null;
                _container?.Dispose();
                _container = null;
            }

            base.Dispose(disposing);
        }
    }
}
