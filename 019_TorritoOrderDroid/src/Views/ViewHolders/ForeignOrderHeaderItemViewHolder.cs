/*
 * Shows the heading item of the foreign order list. Each time a view model is set, it copies the
 * Title and Subtitle into two text views, and it releases both view wrappers on dispose.
 */
using System;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Order.ViewModels.ForeignOrder;

namespace Torrito.Order.Droid.Views.ViewHolders
{
    public class ForeignOrderHeaderItemViewHolder : BindableViewHolder<ForeignOrderHeaderItemViewModel>
    {

        private TextView _title;
        private TextView _description;

        public ForeignOrderHeaderItemViewHolder (View itemView) : base (itemView)
        {
            // Views are looked up once per holder; the runtime constructor below skips this and
            // leaves them null.
            this._title = (TextView)itemView.FindViewById (Resource.Id.titleTextView);
            this._description = (TextView)itemView.FindViewById (Resource.Id.descriptionTextView);
        }

        protected ForeignOrderHeaderItemViewHolder (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();

            // ViewModel is dereferenced directly, so binding needs a non-null view model; Subtitle
            // goes into the description view.
            _title.Text = ViewModel.Title;
            _description.Text = ViewModel.Subtitle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _title?.Dispose();
                _title = null;

                _description?.Dispose();
                _description = null;
            }

            base.Dispose(disposing);
        }
    }
}
