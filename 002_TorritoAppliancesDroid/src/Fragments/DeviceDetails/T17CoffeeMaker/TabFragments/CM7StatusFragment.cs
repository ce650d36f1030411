/*
 * The status tab fragment for the CM7 coffee maker. It shows the view model's Content in a
 * RecyclerView, switches between the content and a loading overlay based on IsDataLoading, and
 * sends Messages changes to a CM7MessageHelper. SetupViews builds the adapter before the layout
 * manager, because on wide layouts the layout manager is attached to the adapter. The view model
 * polls only between OnResume and OnPause. A reorder tap opens FinishOrderFragment with a one-item
 * list through the host's IDetailsNavigator. Dispose releases the views and helpers and sets them
 * to null, so later update calls stop at their null checks.
 */
using System;
using System.ComponentModel;

using Android.OS;

using Android.Widget;
using Android.Views;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using Android.Support.V4.App;

using Torrito.Core.Model.DataModels;

using Torrito.Application.Base;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.LayoutManagers;
using Torrito.Application.Droid.Base.Adapters;

using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.Droid.Decorators;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Appliances.Droid.Views;
using System.Collections.Generic;
using Torrito.Core.ObjectModel;
using Torrito.Application.Base.Enums;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.TabFragments
{
    /// <summary>
    /// The Status tab for the CM7 Coffee Maker.
    /// </summary>
    public class CM7StatusFragment : BaseGen7000DeviceDetailsFragment<CM7StatusViewModel>
    {
        #region --- Constants ---

        /// <summary>
        /// Title.
        /// </summary>
        const int TitleSpacing = 24;

        #endregion

        #region --- Private Members ---

        /// <summary>
        /// RecyclerView.
        /// </summary>
        private RecyclerView _recyclerView;

        /// <summary>
        /// CareStatusView.
        /// </summary>
        private CareStatusView _careStatusView;

        /// <summary>
        /// LoadingView.
        /// </summary>
        private RelativeLayout _loadingView;

        /// <summary>
        /// ContentView.
        /// </summary>
        private ConstraintLayout _contentView;

        /// <summary>
        /// Adapter.
        /// </summary>
        private CM7CoffeeMakerStatusTabAdapter _adapter;

        /// <summary>
        /// LayoutManager.
        /// </summary>
        private RecyclerView.LayoutManager _layoutManager;

        /// <summary>
        /// MessageHelper.
        /// </summary>
        private CM7MessageHelper _messageHelper;

        #endregion

        #region --- Properties ---

        /// <summary>
        /// LayoutId.
        /// </summary>
        private int LayoutId
        {
            // Layout inflated in OnCreateView; it must contain the loading overlay, content view,
            // recycler view and message container looked up in SetupViews.
            get { return Resource.Layout.devicedetails_cm7_status_fragment; }
        }

        #endregion

        #region --- Constructor ---

        /// <summary>
        /// The parameterless constructor lets Android re-create the fragment. It does not set
        /// RetainInstance, unlike the view-model constructor.
        /// </summary>
        public CM7StatusFragment() : base()
        {
        }

        public CM7StatusFragment(CM7StatusViewModel viewModel) : base (viewModel)
        {
            RetainInstance = true;
        }

        /// <summary>
        /// This is the Xamarin constructor that wraps an existing Java instance from its JNI
        /// handle.
        /// </summary>
        public CM7StatusFragment(IntPtr ptr, Android.Runtime.JniHandleOwnership handle) : base(ptr, handle)
        {
        }

        /// <summary>
        /// Creates the instance.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="fabricationNumber">The fabrication number of the device.</param>
        public static CM7StatusFragment CreateInstance(CM7StatusViewModel viewModel, string fabricationNumber)
        {
            var viewModelLocator = GlobalAppContext.Instance.DeviceRepository;
            // Looks up the device by fabrication number, so that its type and protocol version can
            // be stored in the arguments.
            var managedDevice = viewModelLocator.GetManagedDevice(fabricationNumber);
            var args = new Bundle();
            args.PutString("FabricationNumberParameter", fabricationNumber);
            // Device type and protocol version are stored as their integer enum values.
            args.PutInt("DeviceTypeParameter", (int)managedDevice?.Device.DeviceIdentification.DeviceType);
            args.PutInt("DeviceProtocolTypeParameter", (int)managedDevice?.Device.DeviceIdentification.ProtocolVersion);

            var cm7StatusFragment = new CM7StatusFragment(viewModel)
            {
                Arguments = args,
                RetainInstance = true
            };

            return cm7StatusFragment;
        }

        #endregion

        #region --- Lifecyle Methods ---

        /// <summary>
        /// Called to have the fragment instantiate its user interface view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(LayoutId, container, false);
            SetupViews(view, savedInstanceState);
            return view;
        }

        /// <summary>
        /// Called when the fragment is first created.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A null second argument gives the command no can-execute condition, so each reorder
            // tap reaches OnReorderButtonTapped.
            ViewModel.ReorderButtonCommand = new RelayCommand<ProductListItem>(OnReorderButtonTapped, null);
            ViewModel.UseColumns = false;
            // Tablets use the consumable column layout; other devices do not.
            ViewModel.UseConsumableColumnLayoutForTablet = LayoutHelper.IsTablet;
        }

        /// <summary>
        /// SetupViews.
        /// </summary>
        protected void SetupViews(View root, Bundle savedInstanceState)
        {
            _loadingView = root.FindViewById<RelativeLayout>(Resource.Id.base_loading_overlay);
            // The overlay gets an opaque app-background fill, so it covers the content area while
            // loading.
            _loadingView.SetBackgroundColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.AppBackgroundColor)));

            _contentView = root.FindViewById<ConstraintLayout>(Resource.Id.devicedetails_cm7_status_contentview);
            // The recycler view has to be found first, because CreateAdapter passes it to the
            // adapter.
            _recyclerView = root.FindViewById<RecyclerView>(Resource.Id.cm7_status_recycler_view);
            
            // The adapter must exist before CreateLayoutManager runs, because on wide layouts it
            // assigns the manager to _adapter.LayoutManager.
            _adapter = CreateAdapter() as CM7CoffeeMakerStatusTabAdapter;
            _layoutManager = CreateLayoutManager();
            _recyclerView.SetLayoutManager(_layoutManager);
            _recyclerView.SetAdapter(_adapter);
            // Adds item spacing of TitleSpacing, which is 24.
            _recyclerView.AddItemDecoration(new StatusMarginDecorator(TitleSpacing));

            // Sets the initial state from the current IsDataLoading, because a change raised
            // before the views existed found them null and was skipped.
            UpdateContentVisibility();

            var messageContainer = root.FindViewById<LinearLayout>(Resource.Id.devicedetails_cm7_status_message_container);
            // The helper needs the inflated container, so it can only be built after inflation;
            // property changes for Messages that arrive before this are skipped.
            _messageHelper = new CM7MessageHelper(ViewModel, Context, messageContainer);
        }

        protected RecyclerView.LayoutManager CreateLayoutManager()
        {
            // On wide layouts the list becomes two columns with spacing and side margins. For
            // example, the margin dimension converts to pixels and is cut to an int. Other layouts
            // get a single vertical LinearLayoutManager.
            if (LayoutHelper.DeviceSizeFactor == SizeFactorEnum.Width)
            {
                int sMargin = (int) Activity.Resources.GetDimension(Resource.Dimension.cm7_service_content_margin);
                int sSpacing = (int) Activity.Resources.GetDimension(Resource.Dimension.cm7_service_inter_column_spacing);

                var layoutManager = new ColumnsLayoutManager(2, sSpacing);
                _adapter.LayoutManager = layoutManager;
                layoutManager.MarginLeft = sMargin;
                layoutManager.MarginRight = sMargin;

                return layoutManager;
            }
            else
            {
                return new LinearLayoutManager(Context);
            }
        }

        protected BaseItemClickRecyclerViewAdapter<IColumnPreferring, ObservableRangeCollection<IColumnPreferring>> CreateAdapter()
        {
            // The adapter is bound to the same ObservableRangeCollection instance the view model
            // exposes as Content.
            var adapter = new CM7CoffeeMakerStatusTabAdapter(Context, _recyclerView)
            {
                Items = ViewModel.Content
            };

            return adapter;
        }

        #endregion

        #region --- Event Handlers ---

        /// <summary>
        /// Is called when the view model PropertyChanged event occurs.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, and then only the three properties below get handling
            // specific to this tab.
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                // A replaced Content collection has to be rebound, because the adapter still holds
                // the old instance.
                case nameof(ViewModel.Content):
                    UpdateContent();
                    break;
                case nameof(ViewModel.IsDataLoading):
                    UpdateContentVisibility();
                    break;
                case nameof(ViewModel.Messages):
                    // The helper is null until SetupViews runs, so a Messages change before that
                    // is dropped.
                    _messageHelper?.UpdateMessageContainer();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// CM7 specific callback when the reorder button has been pressed
        /// Here we navigate to the finish order screen passing the product
        /// in one element list
        /// </summary>
        /// <param name="item">Item.</param>
        void OnReorderButtonTapped(ProductListItem item)
        {
            // The finish-order screen takes a list, so the single tapped product is wrapped in a
            // one-element list.
            var orderItems = new List<ProductListItem> { item };
            var finishOrderFragment = FinishOrderFragment.CreateInstance(orderItems);

            // The host activity is used when it implements IDetailsNavigator; otherwise the
            // current activity is tried. If neither implements it, the tap does nothing.
            var detailsNavigator = Activity as IDetailsNavigator
                ?? CurrentActivityHelper.CurrentActivity as IDetailsNavigator;

            if(detailsNavigator != null)
            {
                detailsNavigator.NavigateToDetailFragment(finishOrderFragment, true);
            }
        }

        /// <summary>
        /// UpdateContent.
        /// </summary>
        void UpdateContent()
        {
            // The adapter is null before OnCreateView and after Dispose, and in both cases the
            // update is skipped.
            if (_adapter == null)
            {
                return;
            }

            _adapter.Items = ViewModel.Content;
            // Refreshes the whole list, because the item collection may have been replaced
            // entirely.
            _adapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// Toggles the visibility of the content and the waiting indicator 
        /// depending on the loading state.
        /// </summary>
        private void UpdateContentVisibility()
        {
            if (_contentView == null || _loadingView == null)
            {
                return;
            }

            // Invisible keeps each view's space in the layout. For example, IsDataLoading set to
            // true hides the content and shows the overlay, and false reverses both.
            _contentView.Visibility = ViewModel.IsDataLoading ? ViewStates.Invisible : ViewStates.Visible;
            _loadingView.Visibility = ViewModel.IsDataLoading ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <inheritdoc/>
        protected override void _update_Device()
        {
            // A device update is handled as a full content refresh.
            _update_all();
        }

        /// <inheritdoc/>
        protected override void _update_Visibility()
        {
            UpdateContentVisibility();
        }

        /// <inheritdoc/>
        protected override void _update_all()
        {
            // A full update only rebinds the list content; visibility is handled separately by
            // _update_Visibility.
            UpdateContent();
        }

        /// <inheritdoc/>
        public override void OnResume()
        {
            base.OnResume();
            // Polling runs only while the fragment is in the foreground and is stopped again in
            // OnPause.
            ViewModel?.ActivatePolling();
            // Each resume rebinds the adapter to the current Content.
            UpdateContent();
        }

        /// <inheritdoc/>
        public override void OnPause()
        {
            // Polling is stopped before the base pause logic runs.
            ViewModel?.DeactivatePolling();
            base.OnPause();
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // Each reference is disposed and then set to null, so the null checks in
                // UpdateContent and UpdateContentVisibility stop any later calls.
                _recyclerView?.Dispose();
                _recyclerView = null;
                _careStatusView?.Dispose();
                _careStatusView = null;
                _adapter?.Dispose();
                _adapter = null;
                _layoutManager?.Dispose();
                _layoutManager = null;
                _loadingView?.Dispose();
                _loadingView = null;
                _contentView?.Dispose();
                _contentView = null;
                _messageHelper?.Dispose();
                _messageHelper = null;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
