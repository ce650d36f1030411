/*
 * Maps two kinds of generic list rows, key-value items and text-with-subtitle items, to their
 * bindable layouts and view holders for a clickable RecyclerView. The layout resource id for each
 * row's view model type is also its view type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Base.ViewModels.ListItems;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Views.ViewHolders;

namespace Torrito.Settings.Droid.Adapters
{
    public class MyAppliancesInformationsAdapter : BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged, IList<INotifyPropertyChanged>>
    {
        public MyAppliancesInformationsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MyAppliancesInformationsAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                return new Dictionary<int, Type>()
                {
                    [Resource.Layout.bindable_keyvalue_item] = typeof(BindableKeyValueViewHolder),
                    [Resource.Layout.bindable_textsubtitle_item] = typeof(BindableTextSubtitleViewHolder),
                };
            }
        }

        /// <summary>
        /// Only these two view model types have a layout entry here. The dictionary is keyed by
        /// exact Type and is built anew on each read.
        /// </summary>
        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                return new Dictionary<Type, int>()
                {
                    [typeof(KeyValueItemViewModel)] = Resource.Layout.bindable_keyvalue_item,
                    [typeof(TextSubtitleItemViewModel)] = Resource.Layout.bindable_textsubtitle_item,
                };
            }
        }
    }
}
