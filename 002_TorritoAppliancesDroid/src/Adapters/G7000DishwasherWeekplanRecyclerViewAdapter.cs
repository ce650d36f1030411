/*
 * Binds the G7000 dishwasher week plan rows to a RecyclerView through a generic binding adapter
 * that is given two lookup tables: row view model type to view type, and view type to view holder
 * type. Layout resource ids serve as the view type numbers, so one id links a view model, its
 * layout and its holder. Four row kinds exist: normal and zoomed weekday rows, each with its own
 * header row.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ObjectModel;
using Torrito.Appliances.Droid;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels.ItemViewModels;
using Torrito.Appliances.Droid.Views.ViewHolders.G7000DishwasherViewHolders;
using Torrito.Application.Droid.Base.Adapters;

namespace Torrito.Appliances.Droid.Adapters
{
    public class G7000DishwasherWeekplanRecyclerViewAdapter : BindingRecyclerViewAdapter<BaseRowViewModel, ObservableRangeCollection<BaseRowViewModel>>
    {
        /// <summary>
        /// A new dictionary is built on every read. Each key here must also appear as a value in
        /// ViewModelTypeToViewTypeMapping, so both tables are edited together when a row kind is
        /// added.
        /// </summary>
        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                var dict = new Dictionary<int, Type>();

                dict[Resource.Layout.devicedetails_g7000_weekplan_header] = typeof(WeekdayRowHeaderViewHolder);
                dict[Resource.Layout.devicedetails_g7000_weekplan_row] = typeof(WeekdayRowViewHolder);
                dict[Resource.Layout.devicedetails_g7000_weekplan_zoomed_row] = typeof(ZoomedWeekdayRowViewHolder);
                dict[Resource.Layout.devicedetails_g7000_weekplan_zoomed_header_row] = typeof(ZoomedWeekdayRowHeaderViewHolder);

                return dict;
            }
        }

        /// <summary>
        /// Keyed by view model type; a row view model whose type is not one of these four keys has
        /// no entry here and so no layout to use.
        /// </summary>
        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var dict = new Dictionary<Type, int>();

                dict[typeof(WeekdayRowViewModel)] = Resource.Layout.devicedetails_g7000_weekplan_row;
                dict[typeof(WeekdayHeaderRowViewModel)] = Resource.Layout.devicedetails_g7000_weekplan_header;
                dict[typeof(ZoomedWeekdayHeaderRowViewModel)] = Resource.Layout.devicedetails_g7000_weekplan_zoomed_header_row;
                dict[typeof(ZoomedWeekdayRowViewModel)] = Resource.Layout.devicedetails_g7000_weekplan_zoomed_row;

                return dict;
            }
        }

        /// <summary>
        /// Runtime constructor that Xamarin.Android uses when it wraps an existing Java adapter
        /// instance.
        /// </summary>
        public G7000DishwasherWeekplanRecyclerViewAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public G7000DishwasherWeekplanRecyclerViewAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }
    }
}
