using System.Collections.Generic;
using Akavache;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Firebase;
using Firebase.Iid;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Base.Images;
using Torrito.Application.Droid.Images;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Model.Push;
using Torrito.Core.Model.Enums;
using Torrito.Core.Serialization;
using Torrito.Core.Style;
using Torrito.Recipes.Services;
using Torrito.Service;
using Torrito.Service.Droid;
using Torrito.Settings.Droid;
using Torrito.Startup.Droid.Activities;
using Torrito.Startup.Droid.Services;
using Torrito.Order.Droid;
using System.Linq;
using System;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Services;
using Torrito.Core.Recipes.Pluralization;
using Torrito.Recipes;

namespace Torrito.Application.Pro.Droid
{
    /// <summary>
    /// The ProApplication contains Application Resources like <see cref="IApplicationConfiguration"/> and also provides access
    /// to services.
    /// </summary>
    [Android.App.Application]
    public class ProApplication : ModulesApplication
    {
        /// <summary>
        /// Gets the module factory.
        /// </summary>
        /// <value>The module factory.</value>
        protected override IModuleFactory ModuleFactory => new ProModulesFactory(
            this.AppConfig.Gestalt, 
            this.AppConfig.EnabledDeviceTypes);

        /// <summary>
        /// Gets the droid module factory.
        /// </summary>
        /// <value>The droid module factory.</value>
        protected override BaseDroidModuleFactory DroidModuleFactory => new ProDroidModuleFactory(this.AppConfig.Gestalt);
        /// <summary>
        /// Initializes a new instance of the <see cref="ProApplication"/> class.
        /// </summary>
        /// <param name="javaReference">Java reference.</param>
        /// <param name="transfer">Transfer.</param>
        public ProApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <inheritdoc/>
        public override void OnCreate()
        {
            // This initializes the FireBase Instance
            FirebaseApp.InitializeApp(this);
            // Order: Firebase is initialized first, then the base startup runs, then the channel
            // is created.
            base.OnCreate();
            // Notification Channel needs to be setup for Android 26+
            this.CreateNotificationChannel();
        }

        /// <summary>
        /// Creates the notification channel (needed from Android 26 and on)
        /// </summary>
        private void CreateNotificationChannel()
        {
            // Notification channels exist only from API 26 (O). Older versions skip this, and
            // FCMNotificator builds their notifications without a channel id.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                var notificationManager = (NotificationManager)this.GetSystemService(Context.NotificationService);
                // This id must match the one in FCMNotificator.CreateNotificationBuilder; Android
                // does not show a notification posted to a channel that does not exist. Because of
                // the early return, an installed channel keeps its first name, description and
                // importance, so edits below reach only new installs.
                if (notificationManager.GetNotificationChannel("Notification_Channel_Id") != null)
                {
                    // Exit if the notification channel for the application is already initialized.
                    return;
                }

                var name = "General";
                var descriptionText = "General notification channel";
                // High importance lets notifications on this channel appear as heads-up banners.
                var importance = NotificationImportance.High;
                var channel = new NotificationChannel("Notification_Channel_Id", name, importance)
                {
                    Description = descriptionText
                };

                notificationManager.CreateNotificationChannel(channel);
            }
        }

        /// <summary>
        /// The ApplicationConfigurations tell the ApplicationCore which Gestalt (currently only Torrito@home and PRO) all Application configurations are
        /// supported. Additionally the enabled devicetypes are listed, which all devices are supported in the context of the assiciated gestalt.
        /// </summary>
        public override IApplicationConfiguration AppConfig =>
            new ApplicationConfiguration(
                ApplicationGestalt.Application_Pro,
                Torrito.Application.Base.Enums.ThemeEnum.Torrito_Pro,
                new List<DeviceTypeEnum>(new[] { DeviceTypeEnum.Hood, DeviceTypeEnum.SteamOven, DeviceTypeEnum.Washer_Dryer }));

        /// <summary>
        /// The association from the Navigation-Id to the Module.
        /// <see cref="T:Torrito.Application.Base.Configuration.IModuleSetConfiguration" /> is set from the function <see cref="M:Torrito.Application.Droid.Base.ModulesApplication.GetModuleSet(System.Int32)" />
        /// to the concrete resource nav_* (what is set in SwitchOnModuleSet; in ApplicationFragment) for every modulesets.
        /// </summary>
        protected override IDictionary<int, List<Type>> NavigationModules => new Dictionary<int, List<Type>>
        {
            {
                Resource.Id.nav_appliances, new List<Type>
                {
                    typeof(AppliancesDroidModule),
                    typeof(OrderDroidModule),
                    typeof(ServiceDroidModule),
                    typeof(SettingsDroidModule)
                }
            }, {
                Resource.Id.sidemenu_modules, new List<Type>
                {
                    typeof(DataProtectionModule),
                    typeof(TermsModule)
                }
            }, {
                Resource.Id.sidemenu_additionalinfo_modules, new List<Type>
                {
                    typeof(ImprintModule),
                    typeof(OpenSourceModule)
                }
            }
        };

        /// <inheritdoc/>
        public override void SetupServices()
        {
            // The base setup runs before the cache is named and initialized.
            base.SetupServices();
            // ApplicationName has to be set before EnsureInitialized, because Akavache derives its
            // storage location from it. Renaming the namespace of ModuleRegistry therefore moves
            // the cache and leaves earlier cached data behind.
            BlobCache.ApplicationName = typeof(ModuleRegistry).Namespace;
            BlobCache.EnsureInitialized();
            // A service that is already set, for example by base.SetupServices, is kept. Only a
            // missing one gets the default.
            if (GlobalAppContext.Instance.CacheService == null)
            {
                // General data goes to the LocalMachine store and user settings go to the separate
                // UserAccount store.
                GlobalAppContext.Instance.CacheService = new CacheService(BlobCache.LocalMachine);
            }

            if (GlobalAppContext.Instance.UserSettings == null)
            {
                GlobalAppContext.Instance.UserSettings = new CacheService(BlobCache.UserAccount);
            }

            // The image loader uses whichever CacheService is set at this point, so images share
            // the general cache store.
            GlobalAppContext.Instance.RegisterImageLoader<ImageView>(new AndroidImageLoader(GlobalAppContext.Instance.CacheService, GlobalAppContext.Instance.MainThreadDispatcher));
            GlobalAppContext.Instance.StartupService = GlobalAppContext.Instance.StartupService ?? new StartupService(this);
        }

        /// <inheritdoc/>
        public override void ShowOnboarding(Context context)
        {
            StartupLoginActivity.Show(context);
        }
        /// <inheritdoc/>
        public override void ShowPairingWizard(Context context)
        {
            context.StartActivity(typeof(PairingWizardActivity));
        }

        /// <inheritdoc/>
        public override void ShowDeviceSettings(Context context, ShowScreenEventArgs request)
        {
            AndroidModuleRegistry.Instance.GetEntry<SettingsDroidModule>()?.ShowMyApplianceDetails(request.Parameter as PushConfigurationDevice, request.Device as Device, request.Flag);
        }

        /// <summary>
        /// Implement this method to save the session when the user has logged in.
        /// </summary>
        public override void LoggedIn()
        {
            // Every failure is swallowed, so login never fails because of push registration. If
            // the token is not sent here, it is sent when FCMTokenService gets a refresh with a
            // session present.
            try
            {
                // Token may be null while FCM has not yet issued one.
                string devicetoken = FirebaseInstanceId.Instance.Token;
                Log.Debug("MainActivity", "Got login callback with Push Token");
                GlobalAppContext.Instance.PushNotificationConfigurationService.AddUpdatePushToken(devicetoken);
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Represents a factory that creates module instances.
    /// </summary>
    public class ProModulesFactory : BaseModulesFactory
    {
        public ProModulesFactory(ApplicationGestalt appConfig, List<DeviceTypeEnum> enabledDeviceTypes) : base(appConfig, enabledDeviceTypes) { }
        /// <summary>
        /// Creates the module.
        /// </summary>
        /// <returns>The module.</returns>
        public override IModule CreateModule<TModule>()
        {
            // The type is compared exactly: IServiceModule and IRecipesModule are handled here, and
            // every other type goes to the base factory.
            if (typeof(TModule) == typeof(IServiceModule))
            {
                return new ServiceModule();
            }

            // The recipes module gets the platform's video player, printing and pluralizer.
            if (typeof(TModule) == typeof(IRecipesModule))
            {
                return new RecipesModule(new VideoPlayerService(), new CommonPluralizer(), null) { PrintService = new PrintService() };
            }

            // use base for all here not yet handeled types
            return base.CreateModule<TModule>();
        }
    }

    /// <summary>
    /// Represents a class which actively supports the creation of modules instances
    /// supporting the specific application.
    /// </summary>
    public class ProDroidModuleFactory : BaseDroidModuleFactory
    {
        public ProDroidModuleFactory(ApplicationGestalt configuration) : base(configuration) { }
        /// <summary>
        /// Creates the module.
        /// </summary>
        /// <returns>The module.</returns>
        /// <param name="module">Module.</param>
        public override IDroidModule CreateModule(IModule module)
        {
            // GetType is compared exactly, so subclasses of ServiceModule fall through to the base
            // factory.
            if (module.GetType() == typeof(ServiceModule))
            {
                return new ServiceDroidModule();
            }

            // use base for all here not yet handeled types
            return base.CreateModule(module);
        }
    }
}
