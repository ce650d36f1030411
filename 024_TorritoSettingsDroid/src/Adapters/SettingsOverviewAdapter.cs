/*
 * Adds one footer row after the settings menu rows and shows in it a version text passed in at
 * construction. All other rows behave as in BaseSettingsAdapter.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Adapters
{
    public class SettingsOverviewAdapter : BaseSettingsAdapter
    {
        readonly string _versionText;

        public SettingsOverviewAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public SettingsOverviewAdapter(Context context, RecyclerView recyclerView, string versionText) : base(context, recyclerView)
        {
            _versionText = versionText;
        }

        /// <summary>
        /// One extra row for the footer: with 5 menu rows the count is 6, and position 5 is the
        /// footer.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return base.ItemCount + 1;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Footer holders get only the version text and skip base binding, since the footer has
            // no view model in Items. When the adapter is built through the JNI constructor, the
            // version text is null.
            if (holder is MenuItemFooterViewHolder footerViewHolder)
            {
                footerViewHolder.VersionText = _versionText;
                return;
            }

            base.OnBindViewHolder(holder, position);
        }

        public override int GetItemViewType(int position)
        {
            if (position == Items?.Count)
            {
                return Resource.Layout.settings_menuitem_footer;
            }

            return base.GetItemViewType(position);
        }
    }
}
