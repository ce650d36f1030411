/*
 * Binds the title cell of the status list. On each bind, the view model's title is written to a
 * single text view through the main-thread dispatcher. Dispose runs the base dispose first and
 * then releases the text view wrapper.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;

using Torrito.Application.Base;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Application.Droid.Base.Views.ViewHolders;

using static System.Threading.CancellationToken;

namespace Torrito.Appliances.Droid.Views.ViewHolders
{
    public class StatusTitleItemViewHolder : BindableViewHolder<StatusTabTitleCellViewModel>
    {
        private TextView _textView;

        public StatusTitleItemViewHolder(View viewItem) : base(viewItem)
        {
            // This check runs after the base constructor has already received the view. A null
            // view still fails here, before any lookup.
            if (viewItem == null)
            {
                throw new ArgumentNullException(nameof(viewItem));
            }

            _textView = viewItem.FindViewById<TextView>(Resource.Id.consumable_status_title_text);
        }

        protected override void OnViewModelSet()
        {
            base.OnViewModelSet();
            UpdateTextView();
        }

        private void UpdateTextView()
        {
            GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() =>
            {
                _textView.Text = ViewModel.Title;
            }, None);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                _textView?.Dispose();
                _textView = null;
            }
        }
    }
}
