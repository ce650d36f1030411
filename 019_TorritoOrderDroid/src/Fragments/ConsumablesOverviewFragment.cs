/*
 * Lists consumables in a recycler view and switches between that list, a web-shop empty view and
 * the retry view, depending on the load state and network availability. The base loading fragment
 * drives the flow: it asks for a layout manager and an adapter bound to the view model's Content,
 * calls SetupViews, then reports each load state to HandleLoadStateChange. The add button, enabled
 * from the view model, passes the selected items to a FinishOrderFragment through the host
 * activity. The empty view's shop button opens the web shop URL in an external viewer.
 */
using Android.Content;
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
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Core.Model.DataModels;
using Torrito.Order.Droid.Adapter;
using Torrito.Order.Droid.Views;
using Torrito.Order.ViewModels.Consumables;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Order.Droid.Fragments
{
    public class ConsumablesOverviewFragment : BaseContentLoadingFragment<INotifyPropertyChanged, ConsumablesOverviewViewModel>
    {
        private Button _addButton;
        private ConsumableEmptyView _consumableEmptyView;

        protected override int LayoutId => Resource.Layout.consumables_fragment;

        /// <summary>
        /// On devices with the doubled size factor, the list becomes a grid with 2 columns in
        /// vertical and 3 in horizontal orientation. Every other size gets a one-column linear
        /// list.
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
                // The lookup receives the orientation, size factor, adapter, and the header and
                // item layout ids. GridLayoutManager asks it how many columns each position spans.
                var customSpanSizeLookup = new CustomSpanSizeLookup(LayoutHelper.InterfaceOrientation, LayoutHelper.DeviceSizeFactor, Adapter, headerLayoutIds, layoutIds);
                manager.SetSpanSizeLookup(customSpanSizeLookup);
                return manager;
            }

            return new LinearLayoutManager(Activity);
        }

        protected override BaseItemClickRecyclerViewAdapter<INotifyPropertyChanged, ObservableRangeCollection<INotifyPropertyChanged>> CreateAdapter()
        {
            var adapter = new ConsumablesOverviewAdapter(Activity, ContentView);
            // Binds the view model's Content as the adapter items, so the rows come from the same
            // property that HandleLoadStateChange checks for emptiness.
            adapter.Items = ViewModel.Content;
            return adapter;
        }

        public static Fragment CreateInstance(ConsumablesOverviewViewModel viewmodel)
        {
            return new ConsumablesOverviewFragment(viewmodel);
        }

        public ConsumablesOverviewFragment()
        {

        }

        public ConsumablesOverviewFragment(ConsumablesOverviewViewModel viewmodel) : base(viewmodel)
        {

        }

        /// <summary>
        /// Constructor the Xamarin runtime uses when it wraps an existing Java instance of this
        /// fragment.
        /// </summary>
        public ConsumablesOverviewFragment(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void SetupViews(View root, Bundle savedInstanceState)
        {
            base.SetupViews(root, savedInstanceState);

            _addButton = root.FindViewById<Button>(Resource.Id.consumables_basket_button);
            _consumableEmptyView = root.FindViewById<ConsumableEmptyView>(Resource.Id.consumableemptyview);
            // Both views start hidden, so nothing appears before the first load state picks the
            // list or the empty view.
            _consumableEmptyView.Visibility = ViewStates.Invisible;
            _addButton.Visibility = ViewStates.Invisible;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.TrackScreen();
        }

        /// <summary>
        /// Shows the list with the add button when listVisible is true. Otherwise switches to the
        /// web-shop empty view with the add button hidden.
        /// </summary>
        private void ToggleConsumablesListVisibility(bool listVisible)
        {
            if (listVisible)
            {
                ContentView.Visibility = ViewStates.Visible;
                _consumableEmptyView.Visibility = ViewStates.Gone;
                _addButton.Enabled = ViewModel.ActionButtonEnabled;
                _addButton.Visibility = ViewStates.Visible;
                return;
            }

            ContentView.Visibility = ViewStates.Gone;
            _consumableEmptyView.Visibility = ViewStates.Visible;
            // The labels are refilled from the view model's current texts every time the empty
            // view is shown.
            _consumableEmptyView.HeadlineLabel.Text = ViewModel.AppShopHeaderTitleInfo;
            _consumableEmptyView.DescriptionLabel.Text = ViewModel.AppShopDescriptionInfo;
            _consumableEmptyView.NoteLabel.Text = ViewModel.AppNote;
            _consumableEmptyView.ShopButton.Text = ViewModel.AppShopMvpFillLevelsButtonLabelInfo;
            _addButton.Enabled = false;
            _addButton.Visibility = ViewStates.Invisible;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ConsumablesOverviewViewModel.ActionButtonEnabled):
                    // Android views may only be changed on the UI thread, so the update is posted
                    // through the dispatcher, whichever thread raised the event. Other property
                    // names are left to the base class.
                    GlobalAppContext.Instance.MainThreadDispatcher.Invoke(() => { _addButton.Enabled = ViewModel.ActionButtonEnabled; });
                    break;
            }
        }

        protected override void HandleLoadStateChange(ReadOnlyLoadState state)
        {
            base.HandleLoadStateChange(state);

            // Being offline takes priority over every load state: both content views are hidden,
            // and the retry view shows the view model's error text with a retry button.
            if (!GlobalAppContext.Instance.Connectivity.NetworkConnectionAvailable)
            {
                HideAll();
                RetryLoadingView.SetErrorText(ViewModel.LoadErrorMessage);
                RetryLoadingView.ShowRetryButton(true);
            }
            else if ((!state.IsFatalErrorOccured && state.IsNoDataAvailable) || (state.IsFatalErrorOccured && !state.IsNoDataAvailable))
            {
                // Reached when exactly one of the two flags is set: fatal=false with noData=true,
                // or fatal=true with noData=false, both show the empty view. With both flags true
                // this branch is skipped, and only HasRegularContent decides.
                RetryLoadingView.HideAll();
                ToggleConsumablesListVisibility(false);
            }
            else if (state.HasRegularContent)
            {
                // Regular content with a null or empty Content still leads to the empty view
                // rather than an empty list.
                var overviewItems = ViewModel.Content;
                var listIsVisible = overviewItems != null && overviewItems.Any();
                ToggleConsumablesListVisibility(listIsVisible);
            }
        }

        private void HideAll()
        {
            // Invisible, not Gone, so both views keep their layout space; the add button is left
            // in its current state.
            ContentView.Visibility = ViewStates.Invisible;
            _consumableEmptyView.Visibility = ViewStates.Invisible;
        }

        #region View Events

        public override void RegisterEvents()
        {
            base.RegisterEvents();

            if (_addButton != null)
            {
                _addButton.Click += AddButton_Click;
            }

            // The shop button gets a Java click listener rather than a C# event.
            // SetOnClickListener replaces any earlier listener, so calling RegisterEvents again
            // does not stack handlers.
            if (_consumableEmptyView?.ShopButton is Button button)
            {
                button.Enabled = true;
                button.SetOnClickListener(new ShopButtonOnClickListener(() =>
                {
                    // A blank URL does nothing; otherwise the URL is handed to an ACTION_VIEW
                    // intent for whichever app handles it.
                    if (!string.IsNullOrWhiteSpace(ViewModel.WebShopURl))
                    {
                        Android.Net.Uri uri = Android.Net.Uri.Parse(ViewModel.WebShopURl);
                        Intent intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }
                }));
            }
        }

        public override void UnregisterEvents()
        {
            if (_addButton != null)
            {
                _addButton.Click -= AddButton_Click;
            }

            if (_consumableEmptyView?.ShopButton is Button button)
            {
                // Clearing the listener drops the lambda that captures this fragment. The base
                // call comes last, the reverse of RegisterEvents.
                button.SetOnClickListener(null);
            }

            base.UnregisterEvents();
        }

        /// <summary>
        /// Bridges a C# Action to Android's click interface. Deriving from Java.Lang.Object gives
        /// it the Java peer that SetOnClickListener needs.
        /// </summary>
        internal class ShopButtonOnClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private readonly Action action;

            public ShopButtonOnClickListener(Action action)
            {
                this.action = action;
            }

            public void OnClick(View v)
            {
                action();
            }
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            var products = ViewModel.SelectedItems;
            // The as cast yields null when SelectedItems is not an IList of ProductListItem, and
            // in that case the fragment receives null.
            var fragment = FinishOrderFragment.CreateInstance(products as IList<ProductListItem>);

            // Navigation happens only when the host activity implements IDetailsNavigator;
            // otherwise the click has no visible effect.
            if (Activity is IDetailsNavigator navigator)
            {
                navigator.NavigateToDetailFragment(fragment, true);
            }
        }

        #endregion

        #region Disposable

        protected override void Dispose(bool disposing)
        {
            // The view wrappers are released only on explicit disposal. Setting the fields to null
            // makes the null checks in UnregisterEvents skip them afterwards.
            if (disposing)
            {
                _addButton?.Dispose();
                _addButton = null;

                _consumableEmptyView?.Dispose();
                _consumableEmptyView = null;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
