/*
 * Binds bean list item view models to list rows with a single view type. The base adapter resolves
 * an item in two steps: its view model type gives a view type, and that view type gives the view
 * holder type. Both maps use the same layout resource id as key and value, which links the two
 * lookups. Each getter builds a new dictionary on every access.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Appliances.Droid.Views.ViewHolders;
using Torrito.Appliances.ViewModels.DeviceDetails.CM7;

namespace Torrito.Appliances.Droid.Adapters
{
    public class BeansListAdapter : BaseItemClickRecyclerViewAdapter<BeansListItemViewModel, ObservableRangeCollection<BeansListItemViewModel>>
    {
        public BeansListAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BeansListAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                var dictionary = new Dictionary<int, Type>();
                // The layout id doubles as the view type, matching the value in
                // ViewModelTypeToViewTypeMapping.
                var typeKey = Resource.Layout.devicedetails_cm7_beanslist_item;
                dictionary[typeKey] = typeof(BeansListItemViewHolder);
                return dictionary;
            }
        }

        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var dictionary = new Dictionary<Type, int>();
                var modelTypeKey = typeof(BeansListItemViewModel);
                dictionary[modelTypeKey] = Resource.Layout.devicedetails_cm7_beanslist_item;
                return dictionary;
            }
        }
    }
}
