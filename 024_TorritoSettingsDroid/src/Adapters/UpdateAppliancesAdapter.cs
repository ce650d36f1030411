/*
 * Binds a RecyclerView list of appliance update rows held in an ObservableCollection. Every row
 * uses the same layout and view holder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.UpdateAppliances;

namespace Torrito.Settings.Droid.Adapters
{
    public class UpdateAppliancesAdapter : BindingRecyclerViewAdapter<UpdateAppliancesListItemViewModel, ObservableCollection<UpdateAppliancesListItemViewModel>>
    {
        public UpdateAppliancesAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public UpdateAppliancesAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// There is only one view type, so every row is inflated from the same layout. The layout
        /// id is the key shared with the mapping below.
        /// </summary>
        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                return new Dictionary<int, Type>
                {
                    [Resource.Layout.settings_update_appliances_list_item] = typeof(UpdateApplianceListItemViewHolder)
                };
            }
        }

        /// <summary>
        /// Keyed by exact Type and built anew on each read.
        /// </summary>
        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                return new Dictionary<Type, int>
                {
                    [typeof(UpdateAppliancesListItemViewModel)] = Resource.Layout.settings_update_appliances_list_item
                };
            }
        }
    }
}
