/*
 * Binds the hour header of the zoomed weekly plan. The constructor collects 25 text views, with
 * ids numbered 00 to 24, into a list in order. On each bind, every view at position i gets the
 * view model's TimeStrings[i]. Dispose releases all the collected views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;

namespace Torrito.Appliances.Droid.Views.ViewHolders.G7000DishwasherViewHolders
{
    public class ZoomedWeekdayRowHeaderViewHolder : BindableViewHolder<ZoomedWeekdayHeaderRowViewModel>
    {
        /// <summary>
        /// Ordered by the number in each view's id, so position i is header slot i.
        /// </summary>
        private IList<TextView> _timesTextViews;

        /// <summary>
        /// Runtime wrapper constructor. The list is not built on this path.
        /// </summary>
        public ZoomedWeekdayRowHeaderViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ZoomedWeekdayRowHeaderViewHolder(Android.Views.View itemView) : base(itemView)
        {
            _timesTextViews = new List<TextView>
            {
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_00_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_01_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_02_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_03_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_04_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_05_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_06_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_07_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_08_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_09_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_10_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_11_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_12_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_13_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_14_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_15_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_16_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_17_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_18_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_19_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_20_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_21_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_22_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_23_tv),
                itemView.FindViewById<TextView>(Resource.Id.g7000_weekplan_zoomed_weekday_header_24_tv)
            };
        }

        /// <summary>
        /// TimeStrings must hold at least as many entries as there are text views (25). With fewer,
        /// the indexer throws. Extra entries are ignored.
        /// </summary>
        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            for (var index = 0; index < _timesTextViews.Count; index++)
            {
                var textView = _timesTextViews[index];
                var timeString = ViewModel.TimeStrings[index];
                textView.Text = timeString;
            }
        }

        /// <summary>
        /// The views are only released when the list exists and has items. The list is then cleared
        /// and dropped, so a second dispose skips the loop.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _timesTextViews?.Any() == true)
            {
                foreach (var textView in _timesTextViews)
                {
                    textView.Dispose();
                }

                _timesTextViews.Clear();
                _timesTextViews = null;
            }

            base.Dispose(disposing);
        }
    }
}
