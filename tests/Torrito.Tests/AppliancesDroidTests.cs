using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Net.Wifi;
using Android.Support.V7.Widget;
using Android.Widget;
using Torrito.Appliances;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Base;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Xunit;
using Resource = Torrito.Appliances.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 002: the appliances screens on the Android stand-in, the appliances module made as the
    /// app makes it (BaseModulesFactory) and its data from the cloud stand-in (stubs/Cloud).
    /// </summary>
    [Collection("Android host")]
    public class AppliancesDroidTests : IDisposable
    {
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        private readonly GlobalAppContext _context = GlobalAppContext.Instance;

        public AppliancesDroidTests()
        {
            _context.SessionStore = new Session();
            _context.EnvironmentService = new EnvironmentService(_context.SessionStore, _cloud.BaseUrl);
            _context.RestClient = new RestClient(_context.EnvironmentService, _context.SessionStore);
        }

        public void Dispose() => _cloud.Dispose();

        /// <summary>Signed in with the cloud's appliances loaded, then the app started on its device list.</summary>
        private async Task<AppliancesMainActivity> StartAsync()
        {
            await new LoginService(_context.RestClient, _context.SessionStore).LoginAsync("user@example.com", "secret");
            _context.DeviceRepository = new DeviceRepository(_context.RestClient);
            await _context.DeviceRepository.ForceDeviceUpdateAsync();
            ActivityHost.StartApplication<App>().InitializeMainView();
            return Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
        }

        private static void Eventually(Func<bool> condition)
        {
            for (var i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        }

        /// <summary>The app's start with the appliances module: services, module registry, Droid modules.</summary>
        private class App : ModulesApplication
        {
            public App(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public override IApplicationConfiguration AppConfig => new ApplicationConfiguration(ApplicationGestalt.Application_Pro, ThemeEnum.Torrito_Pro, Types);
            protected override IModuleFactory ModuleFactory => new BaseModulesFactory(ApplicationGestalt.Application_Pro, Types);
            protected override BaseDroidModuleFactory DroidModuleFactory => new BaseDroidModuleFactory(ApplicationGestalt.Application_Pro);
            protected override IDictionary<int, List<Type>> NavigationModules => new Dictionary<int, List<Type>> { { 1, new List<Type> { typeof(AppliancesDroidModule) } } };
            private static List<DeviceTypeEnum> Types => new List<DeviceTypeEnum> { DeviceTypeEnum.Dishwasher };
        }

        [Fact]
        public async Task AppliancesModule_ShowsTheCloudsAppliancesInTheDeviceList()
        {
            var activity = await StartAsync();

            var list = activity.FindViewById<RecyclerView>(Resource.Id.deviceList_recyclerView);
            Eventually(() => list.GetAdapter()?.ItemCount == 20);
            list.RequestLayout();
            var titles = Enumerable.Range(0, list.ChildCount)
                .Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.deviceList_item_title).Text);
            Assert.Equal(new[] { "Coffee maker", "Dishwasher", "Freezer", "Fridge-freezer", "Hob", "Hood", "Induction hob", "Oven", "Oven with microwave", "Refrigerator", "Steam combination oven", "Steam oven", "Steam oven with microwave", "Tumble dryer", "Warming drawer", "Washer-dryer", "Washing machine", "Wine cabinet", "Wine storage cabinet", "Wine temperature cabinet" }, titles.OrderBy(t => t));
        }

        [Fact]
        public void ApplianceHotspotScan_ListsTheApplianceNetworksInRange()
        {
            WifiManager.InRange.Clear();
            WifiManager.InRange.Add(new ScanResult { Ssid = "Torrito@home-000200000002-Dishwasher" });
            WifiManager.InRange.Add(new ScanResult { Ssid = "HomeNetwork" });
            ActivityHost.StartApplication<App>();

            var viewModel = new SelectApplianceHotspotViewModel();
            _ = viewModel.ScanForApplianceHotspots();
            viewModel.StopWifiScanner();

            var hotspot = Assert.Single(viewModel.ScanResults);
            Assert.Equal("Torrito@home-000200000002-Dishwasher", hotspot.WifiNetwork.SSID);
            Assert.Equal(DeviceTypeEnum.Dishwasher, hotspot.DeviceType);
        }

        private class Session : Torrito.Core.PlatformDependent.Interfaces.ISessionStore
        {
            public void SaveSession(string email, string appToken, string appTokenValidity, string languageCode) => AppToken = appToken;
            public void RefreshAppToken(string appToken, string appTokenValidity) => AppToken = appToken;
            public void DeleteSession() => AppToken = null;
            public bool SessionExists => AppToken != null;
            public string Email { get; set; }
            public string AppToken { get; private set; }
            public string AppTokenValidity { get; set; }
            public long LastAppTokenRefresh => 0;
            public string Locale { get; set; }
            public string UserCloudStage { get; set; }
            public string ForeignOrderContactData { get; set; }
            public string PushToken { get; set; }
            public bool PushTokenIsSynchronized { get; set; }
        }
    }
}
