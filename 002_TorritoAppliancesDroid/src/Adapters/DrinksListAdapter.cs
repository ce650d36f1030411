/*
 * Binds drink list item view models to list rows with a single view type. The base adapter
 * resolves an item in two steps: view model type to view type, then view type to view holder type.
 * Both maps use the same drink list layout id, which links the two lookups. Each getter builds a
 * new dictionary on every access.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Appliances.Droid.Views.ViewHolders;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;

namespace Torrito.Appliances.Droid.Adapters
{
    public class DrinksListAdapter : BaseItemClickRecyclerViewAdapter<DrinkListItemViewModel, ObservableRangeCollection<DrinkListItemViewModel>>
    {
        public DrinksListAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        public DrinksListAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                var dictionary = new Dictionary<int, Type>();
                // The layout id doubles as the view type, matching the value in
                // ViewModelTypeToViewTypeMapping.
                var typeKey = Resource.Layout.devicedetails_cm7_drinklist_item;
                dictionary[typeKey] = typeof(DrinkListItemViewHolder);
                return dictionary;
            }
        }

        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                var dictionary = new Dictionary<Type, int>();
                var modelTypeKey = typeof(DrinkListItemViewModel);
                dictionary[modelTypeKey] = Resource.Layout.devicedetails_cm7_drinklist_item;
                return dictionary;
            }
        }
    }
}
