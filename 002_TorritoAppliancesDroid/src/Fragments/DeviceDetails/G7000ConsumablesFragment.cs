/*
 * Shows a dishwasher's consumable fill levels (salt, rinse aid, tabs, power disc) and lets the
 * user edit the tab count or start an order for each product. CreateInstance packs the fabrication
 * number into the fragment arguments, and OnCreate reads it back to load the device into the view
 * model. OnResume and OnPause attach and detach the device scheduler listener. OnCreateView builds
 * the rows with placeholder values. After that, view model property changes drive every refresh
 * through _update_all or _update_Visibility, while button events route to the tab-count dialog or
 * to the finish-order screen.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.BaseViews;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Devices;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class G7000ConsumablesFragment : BaseFragment<G7000StatusViewModel>
    {
        #region Fields

        /// <summary>
        /// Section header, shown when at least one consumable field is visible.
        /// </summary>
        HeaderView _fillLevelHeader;
        FillLevelView _fillLevelsSalt;
        FillLevelView _fillLevelsRinseAid;
        FillLevelView _fillLevelsTabs;
        FillLevelView _fillLevelsPowerDisc;
        #endregion

        #region Properties

        public string FabricationNumber { get; protected set; }
        #endregion

        public G7000ConsumablesFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService) { }


        G7000ConsumablesFragment(G7000StatusViewModel viewModel) : base(viewModel)
        {
        }

        #region Methods

        /// <summary>
        /// Looks up the managed device so its type and protocol version can travel in the bundle
        /// next to the fabrication number, which OnCreate later requires.
        /// </summary>
        public static G7000ConsumablesFragment CreateInstance(string fabricationNumber)
        {
            var managedDevice = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(fabricationNumber); 

            var arguments = new Bundle();
            arguments.PutString("FabricationNumberParameter", fabricationNumber);
            arguments.PutInt("DeviceTypeParameter", (int)managedDevice?.Device.DeviceIdentification.DeviceType);
            arguments.PutInt("DeviceProtocolTypeParameter", (int)managedDevice?.Device.DeviceIdentification.ProtocolVersion);

            // RetainInstance keeps this fragment object alive across activity recreation, so its
            // fields and FabricationNumber persist.
            return new G7000ConsumablesFragment() { Arguments = arguments, RetainInstance = true };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // The arguments are only read when the property is still empty. A fabrication number
            // already held by this instance is kept.
            if (string.IsNullOrWhiteSpace(this.FabricationNumber))
            {
                this.FabricationNumber = this.Arguments.GetString("FabricationNumberParameter");
                if (string.IsNullOrWhiteSpace(this.FabricationNumber))
                {
                    throw new InvalidOperationException("FabricationNumberParameter must be set in the bundle arguments.");
                }
            }

            if (ViewModel != null)
            {
                // The device is loaded before base.OnCreate runs, so the view model already holds
                // the device when the base class continues.
                ViewModel.LoadDevice(this.FabricationNumber);
            }

            base.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscription happens on every resume and is undone on every pause. Polling, by
            // contrast, starts on resume but only stops in OnDestroy.
            SubscribeDeviceScheduler();
            ViewModel?.ActivatePolling();
            ViewModel?.TrackScreen();
        }

        public override void OnPause()
        {
            base.OnPause();

            UnsubscribeDeviceScheduler();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            ViewModel?.DeactivatePolling();

            ViewModel?.Dispose();

            Dispose(true);
        }

        void SubscribeDeviceScheduler()
        {
            // Detaching first means repeated calls leave exactly one handler attached. Removing a
            // handler that was never added is a no-op for C# events.
            UnsubscribeDeviceScheduler();

            ViewModel.DeviceScheduler.PropertyChanged += DeviceScheduler_PropertyChanged;
        }

        private void UnsubscribeDeviceScheduler()
        {
            ViewModel.DeviceScheduler.PropertyChanged -= DeviceScheduler_PropertyChanged;
        }

        private void DeviceScheduler_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case DeviceScheduler.SchedulerTaskFailed:
                    // When a scheduler task fails, its collected errors are discarded, and this
                    // screen shows nothing for them.
                    ViewModel.DeviceScheduler.Errors.Clear();
                    break;
            }
        }
        #endregion

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated view is not attached to the container (false). The fragment manager
            // adds the returned view itself.
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_consumables_fragment, container, false);

            this._fillLevelHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_filllevels_header);
            this._fillLevelsTabs = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_tabs);
            this._fillLevelsRinseAid = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_rinseaid);
            this._fillLevelsSalt = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_salt);
            this._fillLevelsPowerDisc = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_powerdisc);

            this._fillLevelHeader.SetHeader(this.ViewModel.FillLevelsHeader);
            // Salt, rinse aid and power disc start at 0 and are read-only until _update_Details
            // fills in real levels. Tabs gets an icon and is editable, because its count can be
            // changed through TabsCountDialogFragment.
            this._fillLevelsSalt.SetHeader(this.ViewModel.SaltTitle)
                                .SetProductType(ProductType.Salt)
                                .SetValue(0)
                                .SetIsEditable(false);
            this._fillLevelsRinseAid.SetHeader(this.ViewModel.RinseAidTitle)
                                    .SetProductType(ProductType.RinseAid)
                                    .SetValue(0)
                                    .SetIsEditable(false);
            this._fillLevelsTabs.SetHeader(this.ViewModel.TabsTitle)
                                .SetProductType(ProductType.Tabs)
                                .SetResource(Resource.Drawable.ic_consumables_tabs)
                                .SetIsEditable(true);
            this._fillLevelsPowerDisc.SetHeader(this.ViewModel.PowerDiscTitle)
                                     .SetProductType(ProductType.PowerDisc)
                                     .SetValue(0)
                                     .SetAdditinalValueText(this.ViewModel.PowerDiscAdditionalText)
								     .SetIsEditable(false);

            return view;
        }

        #region Implementation of BaseFragment

        protected override void SubscribeCallbacks()
        {
            // The tabs row raises two events: an edit request that opens the count dialog, and an
            // order request like the other rows.
            this._fillLevelsTabs.OpenEditFillLevelValue += this.fillLevelTabsOverflow_Click;
            this._fillLevelsSalt.OrderButtonPressed += this.fillLevelsSalt_OrderButtonPressed;
            this._fillLevelsRinseAid.OrderButtonPressed += this.fillLevelRinseAid_OrderButtonPressed;
            this._fillLevelsPowerDisc.OrderButtonPressed += this.fillLevelsPowerDisk_OrderButtonPressed;
            this._fillLevelsTabs.OrderButtonPressed += this.fillLevelsTabs_OrderButtonPressed;
        }

        protected override void UnSubscribeCallbacks()
        {
            // Every handler added in SubscribeCallbacks is removed here with the same pairing, so
            // the views hold no references back to this fragment.
            this._fillLevelsTabs.OpenEditFillLevelValue -= this.fillLevelTabsOverflow_Click;
            this._fillLevelsSalt.OrderButtonPressed -= this.fillLevelsSalt_OrderButtonPressed;
            this._fillLevelsRinseAid.OrderButtonPressed -= this.fillLevelRinseAid_OrderButtonPressed;
            this._fillLevelsPowerDisc.OrderButtonPressed -= this.fillLevelsPowerDisk_OrderButtonPressed;
            this._fillLevelsTabs.OrderButtonPressed -= this.fillLevelsTabs_OrderButtonPressed;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A VisibleFields change only shows or hides rows. Any other property name,
                // including a null or empty one, triggers the full refresh, which also re-applies
                // visibility.
                case nameof(ViewModel.VisibleFields):
                    this._update_Visibility();
                    break;
                default:
                    this._update_all();
                    break;
            }
        }

        protected override void _update_all()
        {
            // The tab count is set here and again inside _update_Details.
            this._update_tabCount();
            this._update_Details();
            this._update_Visibility();
            this._update_AddToBasket();
        }

        void _update_Details()
        {
            this._fillLevelsRinseAid.SetValue(this.ViewModel.RinseAidLevel);
            this._fillLevelsSalt.SetValue(this.ViewModel.SaltLevel);
            this._fillLevelsTabs.SetValue(this.ViewModel.TabCount);
            // The power disc row takes both the remaining cleaning count and the level in percent.
            this._fillLevelsPowerDisc.SetValue(this.ViewModel.PowerDiscCleaningCount, this.ViewModel.PowerDiscLevelPercent);
        }

        void _update_AddToBasket()
        {
            // Home builds and Pro builds map each consumable to a different shop product type. For
            // example, with IsHome false, salt matches only DishWasherSaltPro61. The power disc
            // uses the same type in both builds.
            ShopProductAccessTypeEnum saltType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherSaltHome : ShopProductAccessTypeEnum.DishWasherSaltPro61;
            ShopProductAccessTypeEnum rinseAidType = GlobalAppConfiguration.IsHome? ShopProductAccessTypeEnum.DishwasherRinseAidHome : ShopProductAccessTypeEnum.DishWasherRinseAidPro40;
            ShopProductAccessTypeEnum tabsType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherTabsHome : ShopProductAccessTypeEnum.DishWasherTabsPro12;
            ShopProductAccessTypeEnum powerDiscType = ShopProductAccessTypeEnum.DishWasherPowerDisc;

            // Each order button is enabled only if the device's product list contains an entry
            // with the matching access type. A missing view model, device or product list yields
            // false, so the button is disabled.
            var saltHasPurchaseAbility = this.ViewModel?.Device?.ProductList?.Any(d => d.AccessType == saltType) ?? false;
            var rinseAidHasPurchaseAbility = this.ViewModel?.Device?.ProductList?.Any(d => d.AccessType == rinseAidType) ?? false;
            var tabsHasPurchaseAbility = this.ViewModel?.Device?.ProductList?.Any(d => d.AccessType == tabsType) ?? false;
            var powerDiscHasPurchaseAbility = this.ViewModel?.Device?.ProductList?.Any(d => d.AccessType == powerDiscType) ?? false;

            this._fillLevelsSalt.SetOrderButtonIsEnabled(saltHasPurchaseAbility);
            this._fillLevelsRinseAid.SetOrderButtonIsEnabled(rinseAidHasPurchaseAbility);
            this._fillLevelsTabs.SetOrderButtonIsEnabled(tabsHasPurchaseAbility);
            this._fillLevelsPowerDisc.SetOrderButtonIsEnabled(powerDiscHasPurchaseAbility);
        }

        bool ConsumablesVisible()
        {
            // DetergentLevel has no row of its own here but still keeps the header visible. The
            // header is hidden only when none of the five fields is listed.
            return this.ViewModel.VisibleFields.Contains(Field.DetergentLevel)
                   || this.ViewModel.VisibleFields.Contains(Field.ConsumablesTabs)
                   || this.ViewModel.VisibleFields.Contains(Field.ConsumablesRinseAid)
                   || this.ViewModel.VisibleFields.Contains(Field.ConsumablesSalt)
                   || this.ViewModel.VisibleFields.Contains(Field.ConsumablesPowerDisc);
        }

        protected ViewStates GetVisibilityForField(Torrito.Core.Model.Devices.Field field)
        {
            // Gone, unlike Invisible, also removes the row's space from the layout.
            return ViewModel.VisibleFields.Contains(field) ? ViewStates.Visible : ViewStates.Gone;
        }

        void fillLevelRinseAid_OrderButtonPressed(object sender, EventArgs e)
        {
            this.NavigateToFinishOrderFragment(ProductType.RinseAid);
        }

        void fillLevelsSalt_OrderButtonPressed(object sender, EventArgs e)
        {
            this.NavigateToFinishOrderFragment(ProductType.Salt);
        }

        void fillLevelTabsOverflow_Click(object sender, EventArgs e)
        {
            // The dialog shares this fragment's view model, so a tab count entered there reaches
            // the view model this screen reads.
            var detailsDialog = new TabsCountDialogFragment(this.ViewModel);
            detailsDialog.Show(FragmentManager, "TabCount");
        }

        void fillLevelsTabs_OrderButtonPressed(object sender, EventArgs e)
        {
            this.NavigateToFinishOrderFragment(ProductType.Tabs);
        }

        void fillLevelsPowerDisk_OrderButtonPressed(object sender, EventArgs e)
        {
            this.NavigateToFinishOrderFragment(ProductType.PowerDisc);
        }

        void NavigateToFinishOrderFragment(ProductType productType)
        {
            // The fabrication number comes from the loaded device and is null when no device is
            // loaded.
            var finishOrderFragment = FinishOrderFragment.CreateInstance(ViewModel.Device?.FabricationNumber, productType);

            // The host activity is expected to implement IDetailsNavigator. The finish-order
            // fragment is shown through it with the false flag.
            var navigator = Activity as IDetailsNavigator;
            if (Activity != null)
            {
                navigator.NavigateToDetailFragment(finishOrderFragment, false);
            }
        }

        void _update_tabCount()
        {
            this._fillLevelsTabs.SetValue(this.ViewModel.TabCount);
        }

        #endregion

        void _update_Visibility()
        {
            // The header follows the combined check, while each row follows only its own field.
            this._fillLevelHeader.Visibility = this.ConsumablesVisible() ? ViewStates.Visible : ViewStates.Gone;
            this._fillLevelsSalt.Visibility = this.GetVisibilityForField(Field.ConsumablesSalt);
            this._fillLevelsRinseAid.Visibility = this.GetVisibilityForField(Field.ConsumablesRinseAid);
            this._fillLevelsTabs.Visibility = this.GetVisibilityForField(Field.ConsumablesTabs);
            this._fillLevelsPowerDisc.Visibility = this.GetVisibilityForField(Field.ConsumablesPowerDisc);
        }

    }
}
