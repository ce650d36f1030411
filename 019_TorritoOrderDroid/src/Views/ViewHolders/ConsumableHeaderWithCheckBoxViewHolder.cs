/*
 * Shows a consumables header with a checkbox and keeps the checkbox and the view model's IsChecked
 * in step in both directions. Binding copies the message and the checked state into the views.
 * RegisterEvents subscribes to the checkbox so user taps reach the view model, and
 * UnregisterEvents removes that handler. Changes to IsChecked coming from the view model return
 * through ViewModel_PropertyChanged and are applied on the main thread.
 */
using System.ComponentModel;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Order.ViewModels.Consumables;

namespace Torrito.Order.Droid.Views.ViewHolders
{
    public class ConsumableHeaderWithCheckBoxViewHolder : BindableViewHolder<ConsumableHeaderWithCheckboxViewModel>
    {

        private TextView _headerTitle;
        private CheckBox _checkBox;

        public ConsumableHeaderWithCheckBoxViewHolder (View itemView) : base (itemView)
        {
            this._headerTitle = (TextView)itemView.FindViewById (Resource.Id.consumables_item_header_checkbox_title);
            this._checkBox = (CheckBox)itemView.FindViewById (Resource.Id.consumables_item_header_checkbox);
        }

        protected ConsumableHeaderWithCheckBoxViewHolder (System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        protected override void OnViewModelSet ()
        {
            base.OnViewModelSet ();

            _headerTitle.Text = ViewModel?.Message;
            // Setting Checked here can raise CheckedChange while events are registered; the
            // handler then finds view and view model equal and returns.
            _checkBox.Checked = ViewModel.IsChecked;
        }

        public override void RegisterEvents ()
		{
			// The base events are registered before the checkbox handler and unregistered after
			// it, so the two methods mirror each other.
			base.RegisterEvents();

            if (_checkBox != null)
            {
                _checkBox.CheckedChange += CheckBox_CheckedChange;
            }
		}

		public override void UnregisterEvents ()
		{
			if (_checkBox != null)
			{
                _checkBox.CheckedChange -= CheckBox_CheckedChange;
			}

            base.UnregisterEvents();
        }

        private void CheckBox_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			// Equal states mean code has just synced the view, not the user, so returning here
			// breaks the loop between the view model update and the checkbox update. Example:
			// IsChecked is false and the user ticks the box, so Checked is true, the states
			// differ, and SetChecked(true, true) runs.
			if (_checkBox.Checked == ViewModel.IsChecked)
			{
				return;
			}

			ViewModel?.SetChecked(!ViewModel.IsChecked, true);
		}

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                // nameof yields the plain string IsChecked, so any property change with that name
                // triggers the update.
                case nameof(ConsumablesOverviewListItemViewModel.IsChecked):

                    // a list item should always dispatch on main thread
                    GlobalAppContext.Instance
                                    .MainThreadDispatcher
                                    .Invoke(() => {
                                        _checkBox.Checked = ViewModel.IsChecked;
                                    });
                    break;
            }
        }

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                _checkBox?.Dispose();
                _checkBox = null;

                _headerTitle?.Dispose();
                _headerTitle = null;
            }

			base.Dispose(disposing);
		}
    }
}
