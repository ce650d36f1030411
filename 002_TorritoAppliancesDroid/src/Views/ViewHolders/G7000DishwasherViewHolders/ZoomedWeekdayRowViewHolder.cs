/*
 * Lays out one day of the zoomed autostart plan. Each program run becomes an entry view placed
 * horizontally by its start time and sized by its duration. A bind sets today's highlight, removes
 * the entry views left from the previous bind and clears _isLayouSet. While the row is attached to
 * a window, it listens for global layout passes. Each pass stretches the row to its parent's
 * width, and the first pass after a bind adds the entries. Building entries only after layout lets
 * their widths use the row's measured width. Every entry gets a generated id, so a ConstraintSet
 * can pin it to the top and bottom of the row.
 */
using System;
using System.Linq;

using Android.Graphics;
using Android.Support.Constraints;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Appliances.Droid.Views.G7000DishwasherViews;
using Torrito.Appliances.Extensions;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarHelper;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Core.Model.Model;

namespace Torrito.Appliances.Droid.Views.ViewHolders.G7000DishwasherViewHolders
{
    public class ZoomedWeekdayRowViewHolder : BindableViewHolder<ZoomedWeekdayRowViewModel>, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private static readonly int _secondsPerDay = 86400;
        private static readonly int _hoursPerDay = 24;
        /// <summary>
        /// Cleared on bind and set after the entries are built. This stops every later layout pass
        /// from adding a duplicate set of entries.
        /// </summary>
        private bool _isLayouSet;

        public ZoomedWeekdayRowViewHolder(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ZoomedWeekdayRowViewHolder(Android.Views.View itemView) : base(itemView)
        {
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            ItemView.SetBackgroundColor(ViewModel.IsToday ? new Color(ContextCompat.GetColor(Context, Resource.Color.g7000_weekplan_highlighted_color)) : Color.Transparent);

            var rowViewGroup = ItemView as ViewGroup;
            // Walks backwards so removing a child does not shift the indexes of the children still
            // to be checked. Only entry views are removed; the row's fixed children stay.
            for (var i = rowViewGroup.ChildCount - 1; i >= 0; i--)
            {
                if (rowViewGroup.GetChildAt(i) is WeekplanZoomedEntry)
                {
                    rowViewGroup.RemoveViewAt(i);
                }
            }

            _isLayouSet = false;
        }

        public override void OnAttachToWindow()
        {
            base.OnAttachToWindow();

            if (ItemView.ViewTreeObserver != null)
            {
                // The listener is only registered while attached and is removed on detach. This
                // way a detached row gets no layout callbacks.
                ItemView.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            }
        }

        public override void OnDetachFromWindow()
        {
            if (ItemView.ViewTreeObserver != null)
            {
                ItemView.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            }

            base.OnDetachFromWindow();
        }

        public void OnGlobalLayout()
        {
            var layoutParams = ItemView.LayoutParameters;
            // The row width is reset to its parent's width on every layout pass, not only the
            // first.
            layoutParams.Width = ((View)ItemView.Parent).Width;
            ItemView.LayoutParameters = layoutParams;

            if (!_isLayouSet)
            {
                // The flag is reset on rebind, so a recycled holder rebuilds its entries for the
                // new view model's plans.
                UpdateRowEntries();
                _isLayouSet = true;
            }
        }

        private void UpdateRowEntries()
        {
            if (ViewModel?.Entries?.Any() == true)
            {
                foreach (var rinsePlan in ViewModel.Entries)
                {
                    UpdateRowEntryView(rinsePlan);
                }
            }
        }

        private void UpdateRowEntryView(RinsePlan rinsePlan)
        {
            if (null == rinsePlan)
            {
                return;
            }

            var weekplanZoomedEntry = new WeekplanZoomedEntry(ItemView.Context);
            // ConstraintSet works by view id, so each new entry needs a unique one.
            weekplanZoomedEntry.Id = View.GenerateViewId();
            SetViewData(rinsePlan, weekplanZoomedEntry);

            // The layout params are set before AddView so the entry is added with its computed
            // width.
            weekplanZoomedEntry.LayoutParameters = new ViewGroup.LayoutParams((int)CalculateViewWidthFor(rinsePlan), ViewGroup.LayoutParams.WrapContent);

            var xPosition = CalculateXPositionFor(rinsePlan);
            weekplanZoomedEntry.SetX(xPosition);

            var viewGroup = ItemView as ViewGroup;
            viewGroup.AddView(weekplanZoomedEntry);

            // Cloning the current constraints first keeps the existing children's constraints when
            // the set is applied again.
            ApplyConstraintSetFor(weekplanZoomedEntry);
        }

        /// <summary>
        /// The day's width is the header width per hour times 24. With a 60 px header, a day is
        /// 1440 px, and a 06:00 start (21600 s) gives 1440 × 21600 / 86400 = 360 px.
        /// </summary>
        private int CalculateXPositionFor(RinsePlan rinsePlan)
        {
            var hourWidth = ItemView.Context.Resources.GetDimension(Resource.Dimension.g7000_weekplan_zoomed_time_header_width) * _hoursPerDay;

            return (int)(hourWidth * rinsePlan.Start.TimeOfDay.TotalSeconds / _secondsPerDay);
        }

        private void ApplyConstraintSetFor(WeekplanZoomedEntry zoomedEntry)
        {
            var constraintSet = new ConstraintSet();
            constraintSet.Clone((ConstraintLayout)ItemView);
            constraintSet.Connect(zoomedEntry.Id, ConstraintSet.Top, ItemView.Id, ConstraintSet.Top);
            constraintSet.Connect(zoomedEntry.Id, ConstraintSet.Bottom, ItemView.Id, ConstraintSet.Bottom);
            constraintSet.ApplyTo((ConstraintLayout)ItemView);
        }

        /// <summary>
        /// Uses the row's current layout width, not the header dimension used for the x position.
        /// On a 1080 px row, a 2 h run (7200 s) gives 1080 × 7200 / 86400 = 90 px.
        /// </summary>
        private double CalculateViewWidthFor(RinsePlan rinsePlan)
        {
            var durationTotalDays = rinsePlan.Duration.TotalSeconds;
            var relation = durationTotalDays / _secondsPerDay;

            return (int)(ItemView.LayoutParameters.Width * relation);
        }

        private void SetViewData(RinsePlan rinsePlan, WeekplanZoomedEntry weekplanZoomedEntry)
        {
            if (weekplanZoomedEntry == null)
            {
                return;
            }

            weekplanZoomedEntry.ProgramName = AutostartCalendarFormatHelper.GetProgramNameFor(rinsePlan, ViewModel.ProgramNames);
            weekplanZoomedEntry.ProgramTime = AutostartCalendarFormatHelper.GetLongDurationTextFor(rinsePlan);

            // GetIdentifier returns 0 when no drawable has that name. Without an identifier
            // string, the entry's image is left as it is.
            if (!string.IsNullOrEmpty(rinsePlan?.GetImageIdentifier()))
            {
                weekplanZoomedEntry.ImageResourceIdentifier =
                 Context.Resources.GetIdentifier(
                     rinsePlan.GetImageIdentifier(),
                     "drawable",
                     Context.PackageName);
            }
        }
    }
}
