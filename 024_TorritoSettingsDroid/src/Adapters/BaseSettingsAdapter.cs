/*
 * Feeds the settings menu list in a RecyclerView. View models are grouped into titled sections and
 * flattened into one list, with a header row before each section. Each row's view model type picks
 * a layout resource id, which serves as the view type and in turn picks the view holder class. The
 * two mapping properties must agree on those layout ids for a row to be shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Adapters
{
    public class BaseSettingsAdapter : BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged, IList<INotifyPropertyChanged>>
    {
        /// <summary>
        /// Keys are layout resource ids used as view types. The footer layout has a view holder
        /// here but no entry in the view model mapping below, so it is reached only through a view
        /// type chosen some other way, as SettingsOverviewAdapter does. A new dictionary is built
        /// on every read.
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

        /// <summary>
        /// Each view model type listed here needs its layout id as a key in the view holder mapping
        /// above.
        /// </summary>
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

        public BaseSettingsAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public BaseSettingsAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
        {
        }

        /// <summary>
        /// Returns null, not an empty list, when the input is null or empty. Otherwise each pair
        /// becomes a header row made from its key, followed by its items in order; for example,
        /// sections with 2 and 3 items give 7 rows. The input is a list, so duplicate keys are
        /// allowed and each one gets its own header.
        /// </summary>
        public IList<INotifyPropertyChanged> CreateMenuItems(List<KeyValuePair<string, List<BaseMenuItemViewModel>>> settingsMenuItems)
        {
            if (settingsMenuItems?.Any() != true)
            {
                return null;
            }

            var items = new List<INotifyPropertyChanged>();
            foreach (var menuItem in settingsMenuItems)
            {
                items.Add(new MenuItemHeaderViewModel(menuItem.Key));
                items.AddRange(menuItem.Value);
            }

            return items;
        }
    }
}
