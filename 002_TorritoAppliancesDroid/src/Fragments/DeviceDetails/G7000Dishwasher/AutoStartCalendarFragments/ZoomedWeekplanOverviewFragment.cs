/*
 * Extends the week plan screen with a horizontal scroll area and seven weekday labels that are
 * kept in line with the weekday rows of Content. OnCreateView collects the labels, and
 * UpdateWeekdays fills them from the rows and gives today's label the highlight color. The labels
 * are refreshed when the view is created, when the view model is set and whenever Content changes.
 * The scroll view gets this fragment as its TouchListener, the same handler the base class
 * attaches to the root view.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Appliances.Droid.Views.G7000DishwasherViews;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutoStartCalendarFragments
{
    public class ZoomedWeekplanOverviewFragment : BaseWeekplanOverviewFragment<ZoomedWeekplanOverviewViewModel>
    {
        /// <summary>
        /// Order matters: the label at index i is paired by position with the i-th weekday row in
        /// UpdateWeekdays.
        /// </summary>
        IList<TextView> _weekdayTextViews;
        ZoomedWeekplanHorizontalScrollView _scrollView;

        protected override int LayoutResource => Resource.Layout.g7000_zoomed_weekplan_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _weekdayTextViews = new List<TextView>();
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_01_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_02_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_03_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_04_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_05_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_06_tv));
            _weekdayTextViews.Add(view.FindViewById<TextView>(Resource.Id.g7000_zoomed_weekplan_07_tv));

            _scrollView = view.FindViewById<ZoomedWeekplanHorizontalScrollView>(Resource.Id.g7000_zoomed_weekplan_scrollview);
            _scrollView.TouchListener = this;

            UpdateWeekdays();

            return view;
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // If this runs while the label list is still null, the null-conditional lookups in
            // UpdateWeekdays leave every label untouched.
            UpdateWeekdays();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base call swaps the adapter's items first, and then the labels are refreshed
            // from the same Content.
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ZoomedWeekplanOverviewViewModel.Content):
                    UpdateWeekdays();
                    break;
            }
        }

        void UpdateWeekdays()
        {
            // Only rows of type ZoomedWeekdayRowViewModel count, and other items are skipped, so
            // position i means the i-th weekday row, not the i-th item of Content.
            var content = ViewModel?.Content?.OfType<ZoomedWeekdayRowViewModel>();

            if (content?.Any() == true)
            {
                // Rows and labels pair by index. With 3 rows only the first three labels change
                // and the other four keep their old text; with more than seven rows the extra rows
                // find no label and are ignored.
                for (int i = 0; i < content.Count(); i++)
                {
                    var model = content?.ElementAtOrDefault(i);
                    var weekdayLabel = _weekdayTextViews?.ElementAtOrDefault(i);

                    if (weekdayLabel != null)
                    {
                        weekdayLabel.Text = model?.WeekdayText;
                        // Labels that are not today are set back to transparent, which clears a
                        // highlight left from an earlier day.
                        weekdayLabel.SetBackgroundColor(model.IsToday ? new Color(ContextCompat.GetColor(Context, Resource.Color.g7000_weekplan_highlighted_color)) : Color.Transparent);
                    }
                }
            }
            else if (_weekdayTextViews?.Any() == true)
            {
                // With no weekday rows every label is blanked, but the background colors stay as
                // they were.
                foreach (var textView in _weekdayTextViews)
                {
                    textView.Text = string.Empty;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _scrollView?.Dispose();
                _scrollView = null;

                // Each label wrapper is disposed before the list is cleared and dropped.
                if (_weekdayTextViews?.Any() == true)
                {
                    foreach (var textView in _weekdayTextViews)
                    {
                        textView?.Dispose();
                    }

                    _weekdayTextViews.Clear();
                }

                _weekdayTextViews = null;
            }

            base.Dispose(disposing);
        }
    }
}
