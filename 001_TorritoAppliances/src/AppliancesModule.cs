namespace Torrito.Appliances
{
    using System;
    using System.Collections.Generic;
    using Torrito.Application.Base;
    using Torrito.Application.Base.Enums;
    using Torrito.Application.Base.Services;
    using Torrito.Appliances.Models;
    using Torrito.Appliances.Pairing.MDNS;
    using Torrito.Appliances.Services;
    using Torrito.Appliances.Services.Cm7;
    using Torrito.Appliances.Services.Pairing;
    using Torrito.Appliances.Services.Pairing.Cryptography;
    using Torrito.Core.Model.Enums;

    /// <summary>
    /// This Module provides all the functionality around managing  and setting up mobile "Torrito@home" appliances.
    /// </summary>
    public class AppliancesModule : IAppliancesModule
    {
        private IViewModelLocatorService _viewModelLocatorService;
        private Lazy<IPairingRestService> _pairingRestService;
        private Lazy<ICryptographyService> _cryptographyService;
        private Lazy<PairingService> _pairingService;
        private IBeansListService _beansListService;

        /// <summary>
        /// Gets the application configuration.
        /// </summary>
        /// <value>The gestalt of the app.</value>
        public static ApplicationGestalt ApplicationConfiguration { get; private set; }

        /// <summary>
        /// Gets the list of device types to be enabled.
        /// <para>Wifi: Also needed for FAN.</para>
        /// </summary>
        /// <value>The enabled device types.</value>
        public List<DeviceTypeEnum> EnabledDeviceTypes { get; }

        /// <summary>
        /// Defaults the initialization of the <see cref="AppliancesModule" /> class.
        /// </summary>
        /// <param name="applicationConfiguration">The active application configuration.</param>
        /// <param name="enabledDeviceTypes">The enabled device types.</param>
        /// <param name="mdnsScanner">The mDNS scanner helper object.</param>
        /// <param name="wifiConnectionService">The wifi connection service.</param>
        /// <param name="wifiScannerService">The wifi scanner service.</param>
        public AppliancesModule(ApplicationGestalt applicationConfiguration, List<DeviceTypeEnum> enabledDeviceTypes, MDNSScannerService mdnsScanner, IWifiConnectionService wifiConnectionService, IWifiScannerService wifiScannerService)
        {
            // This is a static property, so every new module instance overwrites the configuration
            // seen by all users of the class.
            ApplicationConfiguration = applicationConfiguration;
            EnabledDeviceTypes = enabledDeviceTypes;
            this.MDNSScanner = mdnsScanner;
            this.WifiConnectionService = wifiConnectionService;
            this.WifiScannerService = wifiScannerService;

            // The services are built lazily on first access, so the construction order here does
            // not matter, and none of them is created unless it is used.
            this._cryptographyService = new Lazy<ICryptographyService>(() =>
            {
               return new CryptographyService(new CryptoProvider());
            });

            this._pairingRestService = new Lazy<IPairingRestService>(() =>
            {
               // This reads GlobalAppContext when first accessed, not when the module is built, so
               // the context must be set up before pairing is used.
               return new PairingRestService(GlobalAppContext.Instance.RestClient, new PairingJsonService(), this.CryptographyService, GlobalAppContext.Instance.DeviceCloudService);
            });

            this._pairingService = new Lazy<PairingService>(() =>
            {
               // GroupRegisterService builds a new instance on each read, so this pairing service
               // keeps the one instance it got here.
               return new PairingService(this.PairingRestService, this.WifiConnectionService, this.GroupRegisterService, new PairingMdnsScannerWrapperProvider());
            });

            // Unlike the services above, the pairing configuration is loaded eagerly, during
            // construction.
            PairingConfiguration = new PairingResourceService().GetPairingConfiguration();
        }

        /// <summary>
        /// Gets the name of the icon related to module.
        /// </summary>
        /// <value>The icon.</value>
        public string Icon => "moduleicon_appliances";

        /// <summary>
        /// Gets the title of the module.
        /// </summary>
        /// <value>The module title.</value>
        public string Title => NavigationViewModel.DevicesItemName;

        /// <summary>
        /// Gets or sets the module badge count.
        /// </summary>
        /// <value>The badge count.</value>
        public int BadgeCount { get; set; }

        /// <summary>
        /// Gets the view model locator service, used to get all the different view model locators.
        /// </summary>
        /// <value>The view model locator service.</value>
        public IViewModelLocatorService ViewModelLocatorService
        {
            get
            {
                // This is not thread-safe: two threads racing on first access can each create a
                // locator.
                if (this._viewModelLocatorService == null)
                {
                    this._viewModelLocatorService = new ViewModelLocatorService();
                }

                return this._viewModelLocatorService;
            }
        }

        /// <summary>
        /// Clears the user related data.
        /// </summary>
        public void ClearUserRelatedData()
        {
            // Only the device repository is cleared; the services and the pairing state kept by
            // this module stay as they are.
            GlobalAppContext.Instance.DeviceRepository.Clear();
        }

        #region T2194

        /// <summary>
        /// Gets the mDNS host.
        /// </summary>
        /// <value>The mDNS host.</value>
        public static string PairingMDNSHost => GlobalAppConfiguration.IsHome ? "_mieleathome._tcp.local." : "_mielesemiprof._tcp.local.";


        public IWifiConnectionService WifiConnectionService { get; private set; }

        public PairingConfiguration PairingConfiguration { get; private set; }

        public IPairingRestService PairingRestService => this._pairingRestService.Value;

        public Models.Pairing.PairingState PairingState { get; set; }

        public MDNSScannerService MDNSScanner { get; private set; }

        public ICryptographyService CryptographyService => this._cryptographyService.Value;

        public PairingService PairingService => this._pairingService.Value;

        public IWifiScannerService WifiScannerService { get; private set; }

        /// <summary>
        /// Every read returns a new instance that shares the lazily created crypto and REST
        /// services.
        /// </summary>
        public IGroupRegisterService GroupRegisterService => new GroupRegisterService(this.CryptographyService, this.PairingRestService);

        /// <summary>
        /// This is created on first read and kept afterwards, with the same race as
        /// ViewModelLocatorService.
        /// </summary>
        public IBeansListService BeansListService => this._beansListService ?? (this._beansListService = new BeansListService(GlobalAppContext.Instance.RestClient, GlobalAppContext.Instance.BeansListProviderService, GlobalAppContext.Instance.PlatformHelper, GlobalAppContext.Instance.ShopService));
        #endregion
    }
}
