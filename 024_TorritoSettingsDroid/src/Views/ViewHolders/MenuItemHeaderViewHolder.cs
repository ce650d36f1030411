/*
 * Section header row for the settings list. It derives from BindableViewHolder directly rather
 * than from the menu-item base, so it has no click handling or navigation. It only writes the view
 * model's Title into the headline label when a view model is set, and it releases the label on
 * dispose.
 */
using System;
using Android.Runtime;
using Android.Support.V7.Content.Res;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemHeaderViewHolder : BindableViewHolder<MenuItemHeaderViewModel>
    {
        private TextView _headlineTextView;

        public MenuItemHeaderViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MenuItemHeaderViewHolder(View itemView) : base(itemView)
        {
            _headlineTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_headline);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            // Title is copied once per view model set; later changes to it are not observed here.
            _headlineTextView?.SetText(ViewModel.Title, TextView.BufferType.Normal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _headlineTextView?.Dispose();
                _headlineTextView = null;
            }

            base.Dispose(disposing);
        }
    }
}
