/*
 * Shows gateway details as one list of link rows and key-value rows. ConvertItems flattens the
 * sections of a dictionary into the adapter's Items and moves every section that starts with a
 * gateway link to the end. It then has the RecyclerView redraw the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Settings.Droid.Views.ViewHolders.Gateways;
using Torrito.Settings.ViewModels.Gateways.Items;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Adapters
{
    public class GatewayDetailsAdapter : BindingRecyclerViewAdapter<BaseMenuItemViewModel, IList<BaseMenuItemViewModel>>
    {
        public GatewayDetailsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public GatewayDetailsAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                return new Dictionary<int, Type>()
                {
                    [Resource.Layout.settings_gatewayitem_link] = typeof(GatewayItemLinkViewHolder),
                    [Resource.Layout.settings_gatewayitem_subtitle] = typeof(GatewayKeyValueItemViewHolder),
                };
            }
        }

        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                return new Dictionary<Type, int>()
                {
                    [typeof(GatewayItemLinkViewModel)] = Resource.Layout.settings_gatewayitem_link,
                    [typeof(GatewayKeyValueItemViewModel)] = Resource.Layout.settings_gatewayitem_subtitle,
                };
            }
        }

        /// <summary>
        /// Each section must hold at least one item, since First throws on an empty list. A section
        /// is classed by its first item only, so a section that starts with a link keeps any other
        /// rows inside it. Example: section A (links) then section B (key-value) gives B's rows
        /// followed by A's, and the order within each group is kept.
        /// </summary>
        internal void ConvertItems(Dictionary<string, List<BaseMenuItemViewModel>> content)
        {
            var items = new List<BaseMenuItemViewModel>();
            var gateways = new List<BaseMenuItemViewModel>();

            foreach (var settingsOverviewSection in content)
            {
                if (settingsOverviewSection.Value.First() is GatewayItemLinkViewModel)
                {
                    gateways.AddRange(settingsOverviewSection.Value);
                }
                else
                {
                    items.AddRange(settingsOverviewSection.Value);
                }
            }

            items.AddRange(gateways);
            Items = items;

            // Items is replaced as a whole, so the full list is redrawn rather than single rows.
            NotifyDataSetChanged();
        }
    }
}
