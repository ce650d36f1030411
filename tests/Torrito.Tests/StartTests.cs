using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Modules.Base;
using Torrito.Application.Pro.Droid;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Appliances.Droid.Fragments.Pairing;
using Torrito.Order.Droid;
using Torrito.Service;
using Torrito.Service.Droid;
using Torrito.Settings.Droid;
using Torrito.Settings.Droid.Activities;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Xunit;
using AppliancesResource = Torrito.Appliances.Droid.Resource;
using DroidBaseResource = Torrito.Application.Droid.Base.Resource;
using ProResource = Torrito.Application.Pro.Droid.Resource;
using SettingsResource = Torrito.Settings.Droid.Resource;

namespace Torrito.Tests
{
    [Collection("Android host")]
    public class StartTests
    {
        /// <summary>
        /// Starts the app as the device does, with no services set before: the application, the
        /// splash and the main view it hands on to; then runs the job and puts back what the other
        /// tests set.
        /// </summary>
        internal static void OnStartedApp(Action<ProApplication, global::Cloud.CloudServer, Activity> job) => OnPhone(cloud =>
        {
            var application = ActivityHost.StartApplication<ProApplication>();
            // A returning user: the country was picked at an earlier start, so the splash opens the main view.
            GlobalAppContext.Instance.CountryDetailsRepository.SaveSelectedCountry("DE").Wait();
            var splash = ActivityHost.Launch(typeof(MainActivity));
            while (ActivityHost.PendingCount > 0)
            {
                ActivityHost.RunNext();
            }

            job(application, cloud, splash);
        });

        /// <summary>Runs the job, which starts the app, with no services set before and a cloud stand-in that the app's start points at; then puts back what the other tests set.</summary>
        internal static void OnPhone(Action<global::Cloud.CloudServer> job)
        {
            var url = Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL");
            var context = GlobalAppContext.Instance;
            var services = Services;
            var saved = services.ToDictionary(p => p, p => p.GetValue(context));
            var entries = ModuleRegistry.Instance.Entries.ToList();
            using (var cloud = new global::Cloud.CloudServer(0))
            {
                try
                {
                    services.ForEach(p => p.SetValue(context, null));
                    ViewLookups.Clear();
                    Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
                    job(cloud);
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

        /// <summary>The app's services, which its start sets up (the shell's callbacks and the localization, which the context holds from its making, aside).</summary>
        private static System.Collections.Generic.List<System.Reflection.PropertyInfo> Services => typeof(GlobalAppContext).GetProperties().Where(p => p.SetMethod?.IsPublic == true && !p.PropertyType.IsValueType && p.PropertyType != typeof(AppCallbackService) && p.PropertyType != typeof(Torrito.Application.Base.Services.ILocalizationService)).ToList();

        /// <summary>The app's process ends: its activities, services and open caches go; the phone keeps its data for the next start.</summary>
        internal static void EndProcess()
        {
            ActivityHost.EndProcess();
            Services.ForEach(p => p.SetValue(GlobalAppContext.Instance, null));
            Akavache.BlobCache.LocalMachine = Akavache.BlobCache.UserAccount = null;
        }

        /// <summary>Opens the settings through the main view's drawer, as the user does.</summary>
        internal static SettingsActivity OpenSettings()
        {
            var drawer = ActivityHost.Current.FindViewById<Android.Widget.LinearLayout>(DroidBaseResource.Id.base_act_drawermenu);
            drawer.GetChildAt(3).Tap();
            return Assert.IsType<SettingsActivity>(ActivityHost.RunNext());
        }

        internal static string[] DeviceTitles(AppliancesMainActivity activity)
        {
            var list = activity.FindViewById<RecyclerView>(AppliancesResource.Id.deviceList_recyclerView);
            list.RequestLayout();
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i).FindViewById<TextView>(AppliancesResource.Id.deviceList_item_title).Text).OrderBy(t => t).ToArray();
        }

        [Fact]
        public void Start_SplashOpensMainViewWithItsNavigation()
        {
            OnStartedApp((application, cloud, splash) =>
            {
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
                // Each entry of the drawer opens its screen on the layouts of its part; no screen looks up
                // a view that its layout lacks.
                var drawer = ActivityHost.Current.FindViewById<LinearLayout>(DroidBaseResource.Id.base_act_drawermenu);
                var opened = Enumerable.Range(0, drawer.ChildCount).Select(i =>
                {
                    drawer.GetChildAt(i).Tap();
                    while (ActivityHost.PendingCount > 0)
                    {
                        ActivityHost.RunNext();
                    }

                    return ActivityHost.Current.GetType();
                }).ToList();
                Assert.Equal(new[] { typeof(AppliancesMainActivity), typeof(Torrito.Order.Droid.Activities.ForeignOrderActivity), typeof(ServiceActivity), typeof(SettingsActivity),
                    typeof(WebViewActivity), typeof(WebViewActivity), typeof(WebViewActivity), typeof(WebViewActivity) }, opened);
                Assert.Empty(ViewLookups.Missed);

                var sideMenu = application.GetModuleSet(ProResource.Id.sidemenu_modules).Concat(application.GetModuleSet(ProResource.Id.sidemenu_additionalinfo_modules)).ToList();
                Assert.Equal(new[] { typeof(DataProtectionModule), typeof(TermsModule), typeof(ImprintModule), typeof(OpenSourceModule) }, sideMenu.Select(module => module.GetType()));

                // Each side-menu page opens in the web view; the cloud serves it without a session.
                using (var http = new System.Net.Http.HttpClient())
                {
                    foreach (var module in sideMenu)
                    {
                        module.Show(ActivityHost.Current);
                        var page = Assert.IsType<Torrito.Application.Droid.Base.Views.WebViewActivity>(ActivityHost.RunNext());
                        var response = http.GetAsync(page.WebView.Url).Result;
                        Assert.Equal("text/html", response.Content.Headers.ContentType.MediaType);
                        Assert.Contains("<html>", response.EnsureSuccessStatusCode().Content.ReadAsStringAsync().Result);
                    }
                }
            });
        }

        [Fact]
        public void DemoMode_TheSettingsToggleListsTheDemoAppliancesAndQuittingListsTheCloudsAgain()
        {
            OnStartedApp((application, cloud, splash) =>
            {
                var context = GlobalAppContext.Instance;
                context.LoginService.LoginAsync("user@example.com", "secret").Wait();
                context.DeviceRepository.ForceDeviceUpdateAsync().Wait();
                try
                {
                    var toggle = SettingsDroidTests.OverviewRows(OpenSettings()).OfType<MenuItemToggleViewHolder>().Single(t => t.ViewModel.SettingItem == SettingItem.ShowDemoMode);
                    toggle.ItemView.FindViewById<Switch>(SettingsResource.Id.settings_menuitem_switch).Checked = true;

                    // The main view hands the request on: the device list opens with the demo appliances.
                    var demo = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
                    Assert.Equal(new[] { "Hood", "Tumble dryer", "Washing machine" }, DeviceTitles(demo));

                    demo.FindViewById<Button>(AppliancesResource.Id.demoSheetLoginCancel).Tap();
                    Assert.False(context.SettingsService.ShowDemoMode);
                    var titles = DeviceTitles(demo).ToList();
                    Assert.Equal(23, titles.Count);
                    Assert.Contains("Dishwasher", titles);
                }
                finally
                {
                    context.SettingsService.ShowDemoMode = false;
                    context.SessionStore.DeleteSession();
                }
            });
        }

        [Fact]
        public void PairingWizard_AddApplianceInTheSettingsOpensTheWizardAtItsFirstStep()
        {
            OnStartedApp((application, cloud, splash) =>
            {
                var settings = OpenSettings();
                SettingsDroidTests.OverviewRows(settings).OfType<MenuItemLinkViewHolder>().Single(l => l.ViewModel.SettingItem == SettingItem.AddAppliance).ItemView.Tap();

                var wizard = Assert.IsType<PairingWizardActivity>(ActivityHost.RunNext());
                var step = Assert.IsType<SelectApplianceTypeFragment>(wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame));
                Assert.Equal(step.ViewModel.NavigationTitleAndroid, wizard.Title);

                // Cancelling the wizard brings the settings back.
                wizard.OnBackPressed();
                ((Torrito.Application.Droid.Base.Views.SupportAlertDialog)Dialog.LastShown).GetButton((int)DialogButtonType.Positive).Tap();
                Assert.Same(settings, CurrentActivityHelper.CurrentActivity);
            });
        }
    }
}
