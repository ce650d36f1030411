/*
 * Shows a consumables list section header by copying the view model's message into one text view
 * each time a view model is set.
 */
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Order.ViewModels.Consumables;

namespace Torrito.Order.Droid.Views.ViewHolders
{
    public class ConsumableHeaderViewHolder : BindableViewHolder<ConsumableHeaderViewModel>
    {

        private TextView _headerTitle;

        public ConsumableHeaderViewHolder (View itemView) : base (itemView)
        {
            // The title view is looked up once per holder and reused each time the holder is bound
            // to another item.
            this._headerTitle = (TextView)itemView.FindViewById (Resource.Id.consumables_item_header_title);
        }

        protected ConsumableHeaderViewHolder (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected override void OnViewModelSet() {
            base.OnViewModelSet();

            // A null view model sets the title to null, which clears text left from a previous
            // item.
            _headerTitle.Text = ViewModel?.Message;
        }

        protected override void Dispose(bool disposing)
        {
            // The view wrapper is released and nulled only on a managed Dispose call.
            if (disposing)
            {
                _headerTitle?.Dispose();
                _headerTitle = null;
            }

            base.Dispose(disposing);
        }
    }
}
