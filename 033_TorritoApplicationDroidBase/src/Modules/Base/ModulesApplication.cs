using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Services;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Push;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.CloudConnection.Services.Mocks;
using Torrito.Logging;
using Torrito.Telemetry;

namespace Torrito.Application.Droid.Modules.Base
{
    /// <summary>
    /// The app's Application: at start it sets up the services, creates the portable modules
    /// through <see cref="ModuleFactory"/> and their Droid modules through
    /// <see cref="DroidModuleFactory"/>; <see cref="InitializeMainView"/> then opens the first
    /// module of the first navigation set.
    /// </summary>
    public abstract class ModulesApplication : Android.App.Application
    {
        private IDictionary<int, List<Type>> _navigationModules;
        private IDeviceRepository _cloudDeviceRepository;

        protected ModulesApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>The app's gestalt, theme and enabled device types.</summary>
        public abstract IApplicationConfiguration AppConfig { get; }

        /// <summary>Creates the portable modules.</summary>
        protected abstract IModuleFactory ModuleFactory { get; }

        /// <summary>Creates the Droid module of each portable module.</summary>
        protected abstract BaseDroidModuleFactory DroidModuleFactory { get; }

        /// <summary>Per navigation id (a menu resource id), the Droid module types it shows, in order.</summary>
        protected abstract IDictionary<int, List<Type>> NavigationModules { get; }

        /// <summary>The navigation ids in the order the app lists them.</summary>
        public IEnumerable<int> NavigationModuleIds => Navigation.Keys;

        private IDictionary<int, List<Type>> Navigation => _navigationModules ?? (_navigationModules = NavigationModules ?? new Dictionary<int, List<Type>>());

        public override void OnCreate()
        {
            base.OnCreate();
            SetupServices();
            ModuleRegistry.Instance.RegisterModules(ModuleFactory);
            RegisterDroidModules();
        }

        /// <summary>Sets the services that the app's screens read from the global app context.</summary>
        public virtual void SetupServices()
        {
            var context = GlobalAppContext.Instance;
            if (context.MainThreadDispatcher == null)
            {
                context.MainThreadDispatcher = new MainThreadDispatcher();
            }

            if (context.TelemetryService == null)
            {
                context.TelemetryService = new TelemetryService();
                context.TelemetryService.SetProvider(new FirebaseTelemetryProvider(this));
            }

            LogService.Instance.SetProvider(new AndroidLogProvider());
            context.ToastService = context.ToastService ?? new ToastService(this, context.MainThreadDispatcher);

            context.BrowserService = context.BrowserService ?? new BrowserService();
            context.SettingsService = context.SettingsService ?? new SettingsService(this);
            context.PlatformHelper = context.PlatformHelper ?? new PlatformHelper(this);
            context.PlatformServiceLocator = context.PlatformServiceLocator ?? new PlatformServiceLocator(context.TelemetryService, new SerializationService(this), context.PlatformHelper);

            // The cloud: its address comes from the environment service (TORRITO_CLOUD_URL).
            context.SessionStore = context.SessionStore ?? new SessionStore(this);
            context.EnvironmentService = context.EnvironmentService ?? new EnvironmentService(context.SessionStore);
            context.RestClient = context.RestClient ?? new RestClient(context.EnvironmentService, context.SessionStore);
            context.Connectivity = context.Connectivity ?? new NetworkConnectivity();
            context.DeviceRepository = context.DeviceRepository ?? new DeviceRepository(context.RestClient);
            context.DeviceCloudService = context.DeviceCloudService ?? new DeviceCloudService(context.RestClient);
            context.CountryDetailsRepository = context.CountryDetailsRepository ?? new CountryDetailsRepository(context.RestClient, context.SessionStore);
            context.LoginService = context.LoginService ?? new LoginService(context.RestClient, context.SessionStore);
            context.SignUpService = context.SignUpService ?? new SignUpService(context.RestClient);
            context.ShopService = context.ShopService ?? new ShopService(context.RestClient);
            context.UserAccountDataService = context.UserAccountDataService ?? new UserAccountDataService(context.RestClient);
            context.SAPHostRegistrationService = context.SAPHostRegistrationService ?? new SAPHostRegistrationService(context.RestClient);
            context.HostNetworkSettingsService = context.HostNetworkSettingsService ?? new HostNetworkSettingsService(context.RestClient);
            context.GatewayService = context.GatewayService ?? new GatewayService(context.DeviceCloudService, context.RestClient);
            context.BeansListProviderService = context.BeansListProviderService ?? new Cm7BeansListProviderService(context.RestClient);
            context.DeviceAutostartService = context.DeviceAutostartService ?? new DeviceAutostartService(context.RestClient);
            context.PushNotificationConfigurationService = context.PushNotificationConfigurationService ?? new PushNotificationConfigurationService(context.RestClient, context.SessionStore);
            context.UserAccountLayoutService = context.UserAccountLayoutService ?? new UserAccountLayoutService(context.SignUpService, context.CountryDetailsRepository, context.EnvironmentService);
            context.AppliancesConnections = context.AppliancesConnections ?? new AppliancesConnections(context.DeviceRepository, context.RestClient, new CloudDeviceConnectionFactoryProxy());
            ShowDemoMode(context.SettingsService.ShowDemoMode);
        }

        /// <summary>
        /// In demo mode the app's device repository is the demo one (<see cref="MockedDeviceRepository"/>);
        /// out of it, the cloud's again.
        /// </summary>
        public void ShowDemoMode(bool showDemoMode)
        {
            var context = GlobalAppContext.Instance;
            if (showDemoMode == context.DeviceRepository is MockedDeviceRepository)
            {
                return;
            }

            if (showDemoMode)
            {
                _cloudDeviceRepository = context.DeviceRepository;
                context.DeviceRepository = new MockedDeviceRepository();
            }
            else
            {
                context.DeviceRepository = _cloudDeviceRepository ?? new DeviceRepository(context.RestClient);
            }
        }

        /// <summary>Opens the pairing wizard; the app names its screen.</summary>
        public virtual void ShowPairingWizard(Context context)
        {
        }

        /// <summary>Opens the settings of the request's appliance; the app names their screen.</summary>
        public virtual void ShowDeviceSettings(Context context, ShowScreenEventArgs request)
        {
        }

        /// <summary>Runs once the user has logged in; an app overrides it to act on the new session.</summary>
        public virtual void LoggedIn()
        {
        }

        /// <summary>Opens the app's startup flow (country, login, onboarding); an app overrides it with its startup screens.</summary>
        public virtual void ShowOnboarding(Android.Content.Context context)
        {
        }

        /// <summary>The Droid modules of the navigation set with the given id, in order; empty for an unknown id.</summary>
        public IList<IDroidModule> GetModuleSet(int navigationId)
        {
            if (!Navigation.TryGetValue(navigationId, out var types) || types == null)
            {
                return new List<IDroidModule>();
            }

            return types.Select(type => AndroidModuleRegistry.Instance.GetEntry(type)).Where(module => module != null).ToList();
        }

        /// <summary>Opens the first module of the first navigation set.</summary>
        public void InitializeMainView()
        {
            var first = NavigationModuleIds.SelectMany(GetModuleSet).FirstOrDefault();
            first?.Show(CurrentActivityHelper.CurrentContext ?? this);
        }

        /// <summary>
        /// Creates a Droid module for each registered portable module, then each navigation module
        /// that none of those is, from its own constructor.
        /// </summary>
        private void RegisterDroidModules()
        {
            // Reading the navigation sets first loads the assemblies of the Droid modules they name.
            var navigation = Navigation;
            var factory = DroidModuleFactory;
            foreach (var module in ModuleRegistry.Instance.Entries)
            {
                AndroidModuleRegistry.Instance.Register(factory?.CreateModule(module));
            }

            foreach (var type in navigation.Values.Where(types => types != null).SelectMany(types => types).Distinct())
            {
                if (AndroidModuleRegistry.Instance.GetEntry(type) == null && typeof(IDroidModule).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    AndroidModuleRegistry.Instance.Register((IDroidModule)Activator.CreateInstance(type));
                }
            }
        }
    }
}
