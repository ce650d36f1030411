/*
 * Shows a section header in the foreign order list. It copies the view model's Header into a
 * single text view on each bind and releases that view's wrapper on dispose.
 */
using System;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Order.ViewModels.ForeignOrder;

namespace Torrito.Order.Droid.Views.ViewHolders
{
    public class ForeignOrderSectionHeaderViewHolder : BindableViewHolder<ForeignOrderSectionHeaderViewModel>
    {

        private TextView _header;

        public ForeignOrderSectionHeaderViewHolder (View itemView) : base (itemView)
        {
            // The header view is looked up once and reused across bindings; the runtime
            // constructor leaves it null.
            this._header = (TextView)itemView.FindViewById (Resource.Id.headerTextView);
        }

        protected ForeignOrderSectionHeaderViewHolder (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();

            // Binding needs a non-null view model; a null Header clears text left by a previous
            // item.
            _header.Text = ViewModel.Header;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _header?.Dispose();
                _header = null;
            }

            base.Dispose(disposing);
        }
    }
}
