using System;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Application.Pro.Droid;
using Torrito.Appliances.Droid;
using Torrito.Order.Droid;
using Torrito.Service;
using Torrito.Service.Droid;
using Torrito.Settings.Droid;
using Torrito.Settings.Droid.Activities;
using Xunit;
using DroidBaseResource = Torrito.Application.Droid.Base.Resource;
using ProResource = Torrito.Application.Pro.Droid.Resource;

namespace Torrito.Tests
{
    [Collection("Android host")]
    public class StartTests
    {
        [Fact]
        public void Start_SplashOpensMainViewWithItsNavigation()
        {
            var url = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");
            // The app starts with no services set; what the other tests set is put back afterwards.
            var context = GlobalAppContext.Instance;
            var services = typeof(GlobalAppContext).GetProperties().Where(p => p.SetMethod?.IsPublic == true && !p.PropertyType.IsValueType).ToList();
            var saved = services.ToDictionary(p => p, p => p.GetValue(context));
            var entries = ModuleRegistry.Instance.Entries.ToList();
            using (var cloud = new global::Cloud.CloudServer(0))
            {
                try
                {
                    services.ForEach(p => p.SetValue(context, null));
                    ViewLookups.Clear();
                    Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
                    var application = ActivityHost.StartApplication<ProApplication>();
                    var splash = ActivityHost.Launch(typeof(MainActivity));
                    while (ActivityHost.PendingCount > 0)
                    {
                        ActivityHost.RunNext();
                    }

                    // The splash closes and hands over to the main view; services, cache and modules are set up.
                    Assert.True(splash.IsDestroyed);
                    Assert.IsType<AppliancesMainActivity>(ActivityHost.Current);
                    Assert.NotNull(GlobalAppContext.Instance.CacheService);
                    Assert.Equal(cloud.BaseUrl, GlobalAppContext.Instance.EnvironmentService.RestUrl);
                    var navigation = application.GetModuleSet(ProResource.Id.nav_appliances);
                    Assert.Equal(new[] { typeof(AppliancesDroidModule), typeof(OrderDroidModule), typeof(ServiceDroidModule), typeof(SettingsDroidModule) },
                        navigation.Select(module => module.GetType()));
                    // The Droid modules show the portable modules that the module factories created.
                    Assert.All(navigation, module => Assert.NotNull(module.Module));
                    Assert.IsType<ServiceModule>(navigation[2].Module);
                    Assert.Equal(new[] { typeof(DataProtectionModule), typeof(TermsModule), typeof(ImprintModule), typeof(OpenSourceModule) },
                        application.GetModuleSet(ProResource.Id.sidemenu_modules).Concat(application.GetModuleSet(ProResource.Id.sidemenu_additionalinfo_modules)).Select(module => module.GetType()));

                    // Each entry of the drawer opens its screen on the layouts of its part (with the country
                    // the user picks at first start); no screen looks up a view that its layout lacks. The
                    // order entry (the second) waits for the platform services that the start does not set yet.
                    GlobalAppContext.Instance.CountryDetailsRepository.SaveSelectedCountry("DE").Wait();
                    var drawer = ActivityHost.Current.FindViewById<LinearLayout>(DroidBaseResource.Id.base_act_drawermenu);
                    var opened = Enumerable.Range(0, drawer.ChildCount).Where(i => i != 1).Select(i =>
                    {
                        drawer.GetChildAt(i).PerformClick();
                        while (ActivityHost.PendingCount > 0)
                        {
                            ActivityHost.RunNext();
                        }

                        return ActivityHost.Current.GetType();
                    }).ToList();
                    Assert.Equal(new[] { typeof(AppliancesMainActivity), typeof(ServiceActivity), typeof(SettingsActivity),
                        typeof(WebViewActivity), typeof(WebViewActivity), typeof(WebViewActivity), typeof(WebViewActivity) }, opened);
                    Assert.Empty(ViewLookups.Missed);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", url);
                    foreach (var service in saved) service.Key.SetValue(context, service.Value);
                    var registered = (System.Collections.Generic.List<IModule>)typeof(ModuleRegistry).GetField("_entries", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ModuleRegistry.Instance);
                    registered.Clear();
                    registered.AddRange(entries);
                }
            }
        }
    }
}
