/*
 * Lists the products of a foreign order in a recycler view and chooses between that list, an empty
 * view with fixed texts, and the retry view, depending on the load state and network availability.
 * The base loading fragment asks for the layout manager and the adapter, calls SetupViews, then
 * forwards each load state to HandleLoadStateChange. The add button, enabled from the view model,
 * serializes the view model's products to JSON and starts ForeignOrderContactActivity with them.
 * That activity decodes the string back into product counts.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Order.Droid.Activities;
using Torrito.Order.Droid.Adapter;
using Torrito.Order.Droid.Views;
using Torrito.Order.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Order.Droid.Fragments
{
    public class ForeignOrderFragment : BaseContentLoadingFragment<INotifyPropertyChanged, ForeignOrderViewModel>
    {
        private Button _addButton;
        private ForeignOrderEmptyView _emptyView;

        protected override int LayoutId => Resource.Layout.foreign_order_fragment;

        /// <summary>
        /// Same grid rules as the consumables list: 2 columns vertical and 3 horizontal on the
        /// doubled size factor, a linear list otherwise. It reuses the consumable item and header
        /// layout ids for span sizing.
        /// </summary>
        protected override RecyclerView.LayoutManager CreateLayoutManager()
        {
            var spanCount = 1;

            if (LayoutHelper.DeviceSizeFactor == SizeFactorEnum.TwoTimesDefaultSize)
            {
                if (LayoutHelper.InterfaceOrientation == OrientationEnum.Vertical)
                {
                    spanCount = 2;
                }
                else
                {
                    spanCount = 3;
                }

                var manager = new GridLayoutManager(Activity, spanCount);
                var headerLayoutIds = new List<int>() { Resource.Layout.consumable_item_header, Resource.Layout.consumables_item_header_checkbox };
                var layoutIds = new List<int>() { Resource.Layout.consumable_item };
                var customSpanSizeLookup = new CustomSpanSizeLookup(LayoutHelper.InterfaceOrientation, LayoutHelper.DeviceSizeFactor, Adapter, headerLayoutIds, layoutIds);
                manager.SetSpanSizeLookup(customSpanSizeLookup);
                return manager;
            }

            return new LinearLayoutManager(Activity);
        }

        protected override BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged, ObservableRangeCollection<INotifyPropertyChanged>> CreateAdapter()
        {
            var adapter = new ForeignOrderAdapter(Activity, ContentView);
            // The initial binding; ToggleConsumablesListVisibility binds Content again each time
            // the list is shown.
            adapter.Items = ViewModel.Content;
            return adapter;
        }

        public static Fragment CreateInstance(ForeignOrderViewModel viewmodel)
        {
            var ccf = new ForeignOrderFragment(viewmodel);
            return ccf;
        }

        public ForeignOrderFragment()
        {

        }

        public ForeignOrderFragment(ForeignOrderViewModel viewmodel) : base(viewmodel)
        {

        }

        public ForeignOrderFragment(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        protected override void SetupViews(View root, Bundle savedInstanceState)
        {
            base.SetupViews(root, savedInstanceState);

            _addButton = root.FindViewById<Button>(Resource.Id.consumables_basket_button);
            _emptyView = root.FindViewById<ForeignOrderEmptyView>(Resource.Id.foreignOrderEmptyView);
            // The empty view texts are set once here, not each time the empty view is shown later.
            _emptyView.TitleTextView.Text = ViewModel.EmptyTitleText;
            _emptyView.InfoTextView.Text = ViewModel.EmptyInfoText;
            _emptyView.Visibility = ViewStates.Invisible;
            _addButton.Visibility = ViewStates.Invisible;
        }

        private void ToggleConsumablesListVisibility(bool listVisible)
        {
            if (listVisible)
            {
                // The items are bound again to Content as it is at this moment, each time the list
                // is shown.
                Adapter.Items = ViewModel.Content;
                ContentView.Visibility = ViewStates.Visible;
                _emptyView.Visibility = ViewStates.Gone;
                _addButton.Visibility = ViewStates.Visible;
                _addButton.Enabled = ViewModel.ActionButtonEnabled;
                // The button label also comes from the view model and is refreshed on each show.
                _addButton.Text = ViewModel?.AddToBasketButton;
            }
            else
            {
                ContentView.Visibility = ViewStates.Gone;
                _emptyView.Visibility = ViewStates.Visible;
                // The button is only hidden here; its Enabled state stays as it was.
                _addButton.Visibility = ViewStates.Invisible;
            }
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ForeignOrderViewModel.ActionButtonEnabled):
                    // Posted through the dispatcher so the button changes on the UI thread,
                    // whichever thread raised the event.
                    GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() => { _addButton.Enabled = ViewModel.ActionButtonEnabled; });
                    break;
            }
        }

        protected override void HandleLoadStateChange(ReadOnlyLoadState state)
        {
            base.HandleLoadStateChange(state);

            // Being offline takes priority over every load state: the list and empty view are
            // hidden, and the retry view shows the error text with a retry button.
            if (!GlobalAppContext.Instance.Connectivity.NetworkConnectionAvailable)
            {
                HideAll();
                RetryLoadingView.SetErrorText(ViewModel.LoadErrorMessage);
                RetryLoadingView.ShowRetryButton(true);
            }
            else if ((!state.IsFatalErrorOccured && state.IsNoDataAvailable) || (state.IsFatalErrorOccured && !state.IsNoDataAvailable))
            {
                // Reached when exactly one of fatal error and no data is set. With both flags true
                // this branch is skipped, and the HasRegularContent check decides.
                RetryLoadingView.HideAll();
                ToggleConsumablesListVisibility(false);
            }
            else if (state.HasRegularContent)
            {
                // A null or empty Content shows the empty view even when the state reports regular
                // content.
                var overviewItems = ViewModel.Content;
                var listIsVisible = overviewItems != null && overviewItems.Any();
                ToggleConsumablesListVisibility(listIsVisible);
            }
        }

        private void HideAll()
        {
            // Invisible keeps layout space; the add button is not touched here.
            ContentView.Visibility = ViewStates.Invisible;
            _emptyView.Visibility = ViewStates.Invisible;
        }

        #region View Events

        public override void RegisterEvents()
        {
            base.RegisterEvents();

            if (_addButton != null)
            {
                _addButton.Click += AddButton_Click;
            }
        }

        public override void UnregisterEvents()
        {
            if (_addButton != null)
            {
                _addButton.Click -= AddButton_Click;
            }

            base.UnregisterEvents();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            // The contact activity decodes this string as a JSON object of string keys to integer
            // values, so GetProducts must serialize to that shape; for example {"X":2} becomes key
            // X with count 2.
            var products = JsonConvert.SerializeObject(ViewModel.GetProducts());
            // The context and the activity that starts the intent come from CurrentActivityHelper
            // rather than from this fragment's own Activity.
            var intent = ForeignOrderContactActivity.CreateIntent(CurrentActivityHelper.CurrentContext, products);

            CurrentActivityHelper.CurrentActivity.StartActivity(intent);
        }

        #endregion

        #region Disposable

        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal releases the view wrappers. The null fields make the checks
            // in UnregisterEvents skip them later.
            if (disposing)
            {
                _addButton?.Dispose();
                _addButton = null;

                _emptyView?.Dispose();
                _emptyView = null;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
