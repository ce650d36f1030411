/*
 * Shows the final confirmation screen of a foreign order. Three views are bound in OnCreate and
 * refilled from the view model's texts whenever any of its properties changes, and the done button
 * returns to the order module through the module registry.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Order.ViewModels.ForeignOrder.Done;
using Torrito.Application.Droid.Base.Interfaces;

namespace Torrito.Order.Droid.Activities
{
    [Activity(Label = "ForeignOrderDoneActivity")]
    public class ForeignOrderDoneActivity : BaseViewModelActivity<ForeignOrderDoneViewModel>
    {
        TextView _messageTextView;
        TextView _descriptionTextView;
        Button _doneButton;

        public ForeignOrderDoneActivity() : base(new OrderViewModelLocator()) { }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.foreign_order_done_activity);

            _messageTextView = FindViewById<TextView>(Resource.Id.titleTextView);
            _descriptionTextView = FindViewById<TextView>(Resource.Id.infoTextView);
            _doneButton = FindViewById<Button>(Resource.Id.doneButton);
            _doneButton.Click += _doneButton_Click;
        }

        /// <summary>
        /// Any property change, whatever its name, rewrites all three texts at once.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _update_all();
        }

        protected override void _update_all()
        {
            _messageTextView.Text = ViewModel.MessageTitle;
            _descriptionTextView.Text = ViewModel.DescriptionTitle;
            _doneButton.Text = ViewModel.DoneTitle;
        }

        #region Events

        /// <summary>
        /// Looks up the registered OrderDroidModule and calls its Show; this activity is not
        /// finished here.
        /// </summary>
        private void _doneButton_Click(object sender, System.EventArgs e)
        {
            AndroidModuleRegistry.Instance.GetEntry<OrderDroidModule>().Show();
        }

        #endregion
    }
}
