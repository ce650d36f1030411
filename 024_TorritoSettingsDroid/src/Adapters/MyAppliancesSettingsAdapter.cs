/*
 * Builds the settings menu for the appliances screen in a multi-column RecyclerView. It uses the
 * same layout and view holder mappings as BaseSettingsAdapter. Its CreateMenuItems takes tuples
 * and returns an empty list rather than null. On a tablet in landscape, each section header copies
 * the column placement of its section's first item. GetLayoutParams then turns each row's
 * preferred column and full-span flag into layout parameters for ColumnsLayoutManager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.LayoutManagers;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Adapters
{
    public class MyAppliancesSettingsAdapter : BaseMultiColumnAdapter<INotifyPropertyChanged>
    {
        /// <summary>
        /// Layout resource ids act as view types. The footer layout is present here but has no view
        /// model entry in the mapping below. A new dictionary is built on every read.
        /// </summary>
        protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping
        {
            get
            {
                return new Dictionary<int, Type>()
                {
                    [Resource.Layout.settings_menuitem_description] = typeof(MenuItemDescriptionViewHolder),
                    [Resource.Layout.settings_menuitem_gateway] = typeof(MenuItemGatewayViewHolder),
                    [Resource.Layout.settings_menuitem_headline] = typeof(MenuItemHeaderViewHolder),
                    [Resource.Layout.settings_menuitem_link] = typeof(MenuItemLinkViewHolder),
                    [Resource.Layout.settings_menuitem_subtitle] = typeof(MenuItemSubtitleViewHolder),
                    [Resource.Layout.settings_menuitem_toggle] = typeof(MenuItemToggleViewHolder),
                    [Resource.Layout.settings_menuitem_toggle_with_description] = typeof(MenuItemToggleWithDescriptionViewHolder),
                    [Resource.Layout.settings_menuitem_footer] = typeof(MenuItemFooterViewHolder),
                    [Resource.Layout.settings_menuitem_badge] = typeof(MenuItemBadgeViewHolder),
                };
            }
        }

        protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping
        {
            get
            {
                return new Dictionary<Type, int>()
                {
                    [typeof(MenuItemDescriptionViewModel)] = Resource.Layout.settings_menuitem_description,
                    [typeof(MenuItemGatewayViewModel)] = Resource.Layout.settings_menuitem_gateway,
                    [typeof(MenuItemHeaderViewModel)] = Resource.Layout.settings_menuitem_headline,
                    [typeof(MenuItemLinkViewModel)] = Resource.Layout.settings_menuitem_link,
                    [typeof(MenuItemSubtitleViewModel)] = Resource.Layout.settings_menuitem_subtitle,
                    [typeof(MenuItemToggleViewModel)] = Resource.Layout.settings_menuitem_toggle,
                    [typeof(MenuItemToggleWithDescriptionViewModel)] = Resource.Layout.settings_menuitem_toggle_with_description,
                    [typeof(MenuItemBadgeViewModel)] = Resource.Layout.settings_menuitem_badge,
                };
            }
        }

        public MyAppliancesSettingsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MyAppliancesSettingsAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// Each tuple's first item becomes a header row, followed by the rows in the tuple's second
        /// item, in order; for example, two sections of 3 and 1 items give 6 rows. An empty section
        /// still gets its header. That header keeps whatever PreferredColumn and PrefersFullSpan it
        /// was created with, because there is no first item to copy from.
        /// </summary>
        public IList<INotifyPropertyChanged> CreateMenuItems(List<(string, List<BaseMenuItemViewModel>)> settingsMenuItems)
        {
            if (settingsMenuItems?.Any() != true)
            {
                return new List<INotifyPropertyChanged>();
            }

            var items = new List<INotifyPropertyChanged>();

            foreach (var settingsMenuItem in settingsMenuItems)
            {
                var headerViewModel = new MenuItemHeaderViewModel(settingsMenuItem.Item1);
                items.Add(headerViewModel);
                items.AddRange(settingsMenuItem.Item2);

                if (LayoutHelper.IsTabletAndLandscape)
                {
                    // Header and first viewmodel should share the same PreferredColumn and PrefersFullSpan
                    var firstMenuItem = settingsMenuItem.Item2.FirstOrDefault();
                    if (firstMenuItem != null)
                    {
                        // Example: if a section's first item prefers column 1 and no full span,
                        // its header also goes to column 1 without full span, so the title sits
                        // above its own column.
                        headerViewModel.PreferredColumn = firstMenuItem.PreferredColumn;
                        headerViewModel.PrefersFullSpan = firstMenuItem.PrefersFullSpan;
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Builds new parameters from the holder's current ones. With a null item, the row takes
        /// column 0 and does not span all columns. The bottom margin comes from GetMarginBottom,
        /// and NeedsFullSize is switched off for every row.
        /// </summary>
        protected override ViewGroup.LayoutParams GetLayoutParams(RecyclerView.ViewHolder holder, IColumnPreferring item = null)
        {
            var layoutParameters = new ColumnsLayoutManager.LayoutParameters(holder.ItemView.LayoutParameters)
            {
                IsFullSpan = item?.PrefersFullSpan ?? false,
                ColumnIndex = item?.PreferredColumn ?? 0
            };
            layoutParameters.BottomMargin = GetMarginBottom();
            layoutParameters.NeedsFullSize = false;

            return layoutParameters;
        }
    }
}
