/*
 * Shared base for settings menu rows bound to a view model derived from BaseMenuItemViewModel. It
 * looks up the title label and copies the view model's title into it when a view model is set, and
 * again whenever a Title property change arrives. It releases the label on dispose.
 * NavigationService is the row's context seen as ISinglePaneFragmentNavigation, and it is null
 * when the context does not implement that interface.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public abstract class BaseMenuItemViewHolder<TViewModel> : BindableViewHolder<TViewModel> where TViewModel : BaseMenuItemViewModel
    {
        protected TextView TitleTextView;
        
        protected ISinglePaneFragmentNavigation NavigationService => this.Context as ISinglePaneFragmentNavigation;

        /// <summary>
        /// This constructor does no lookup and leaves TitleTextView null, which is why every use of
        /// the label goes through the null-conditional operator.
        /// </summary>
        public BaseMenuItemViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public BaseMenuItemViewHolder(View itemView) : base(itemView)
        {
            TitleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_title);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();

            TitleTextView?.SetText(ViewModel?.Title, TextView.BufferType.Normal);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(BaseMenuItemViewModel.Title):
                    TitleTextView?.SetText(ViewModel?.Title, TextView.BufferType.Normal);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TitleTextView?.Dispose();
                TitleTextView = null;
            }

            base.Dispose(disposing);
        }
    }
}
