/*
 * Keeps one process-wide instance, created lazily on the first read of Instance, whose settable
 * properties carry the app's services. Nothing here checks that a property has been set, so a
 * property without a default reads null until start-up assigns it. Only the callback service and
 * the localization service have defaults. Image loaders are kept per view type in a private
 * dictionary that RegisterImageLoader fills.
 */
using System;
using System.Collections.Generic;
using Torrito.Application.Base.Images;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.Services.Interfaces;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Core.Serialization;
using Torrito.Telemetry;

namespace Torrito.Application.Base
{
    /// <summary>
    /// The one place where the app keeps its services: the application sets them at start-up and
    /// the modules and view models read them from here.
    /// </summary>
    public class GlobalAppContext
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default thread-safe mode builds the context once, even when several
        /// threads read Instance for the first time at the same moment.
        /// </summary>
        private static readonly Lazy<GlobalAppContext> _instance = new Lazy<GlobalAppContext>(() => new GlobalAppContext());
        /// <summary>
        /// Keyed by view type; each value is the IImageLoader&lt;TView&gt; registered for that key,
        /// stored as object because TView differs per entry.
        /// </summary>
        private readonly Dictionary<Type, object> _imageLoaders = new Dictionary<Type, object>();

        public static GlobalAppContext Instance => _instance.Value;

        public IMainThreadDispatcher MainThreadDispatcher { get; set; }

        public IDeviceRepository DeviceRepository { get; set; }

        public ITelemetryService TelemetryService { get; set; }

        public ISessionStore SessionStore { get; set; }

        /// <summary>
        /// Has a default instance, so it can be used before start-up; assigning a new one replaces
        /// it.
        /// </summary>
        public AppCallbackService AppCallbackService { get; set; } = new AppCallbackService();

        public IConnectivity Connectivity { get; set; }

        public ISettingsService SettingsService { get; set; }

        public IRestClient RestClient { get; set; }

        public IAppliancesConnections AppliancesConnections { get; set; }

        public IPlatformHelper PlatformHelper { get; set; }

        public IPlatformServiceLocator PlatformServiceLocator { get; set; }

        public IDeviceCloudService DeviceCloudService { get; set; }

        public ICountryDetailsRepository CountryDetailsRepository { get; set; }

        public IToastService ToastService { get; set; }

        public IPushNotificationConfigurationService PushNotificationConfigurationService { get; set; }

        /// <summary>
        /// Defaults to the shipped texts; the platform may assign its own service instead.
        /// </summary>
        public ILocalizationService LocalizationService { get; set; } = new LocalizationService();

        public ICacheService CacheService { get; set; }

        /// <summary>
        /// Has the same type as CacheService, but the two are separate properties and may hold
        /// different instances.
        /// </summary>
        public ICacheService UserSettings { get; set; }

        public IUserAccountDataService UserAccountDataService { get; set; }

        public IUserAccountLayoutService UserAccountLayoutService { get; set; }

        public ISAPHostRegistrationService SAPHostRegistrationService { get; set; }

        public IHostNetworkSettingsService HostNetworkSettingsService { get; set; }

        public IGatewayService GatewayService { get; set; }

        public IDeviceAutostartService DeviceAutostartService { get; set; }

        public IEnvironmentService EnvironmentService { get; set; }

        public ILoginService LoginService { get; set; }

        public ISignUpService SignUpService { get; set; }

        public IShopService ShopService { get; set; }

        public ICm7BeansListProviderService BeansListProviderService { get; set; }

        public IBrowserService BrowserService { get; set; }

        public IWhatsNewService WhatsNewService { get; set; }

        public IVersionService VersionService { get; set; }

        public IStartupService StartupService { get; set; }

        /// <summary>
        /// A user is logged in while the session store holds a session.
        /// </summary>
        public bool UserLoggedIn => SessionStore?.SessionExists == true;

        /// <summary>
        /// Registers the loader that fills image views of type <typeparamref name="TView"/>; a later one replaces an earlier one.
        /// </summary>
        public void RegisterImageLoader<TView>(IImageLoader<TView> imageLoader)
        {
            // Indexer assignment adds or overwrites, so registering twice for one view type keeps
            // the later loader without throwing.
            _imageLoaders[typeof(TView)] = imageLoader;
        }
    }
}
