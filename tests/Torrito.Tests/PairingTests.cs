using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Net.Wifi;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Appliance;
using Torrito.Application.Base;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Appliances.Droid.Fragments.Pairing;
using Torrito.Appliances.Droid.Fragments.Pairing.Base;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Services.Pairing;
using Torrito.Appliances.Services.Pairing.Cryptography;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Xunit;
using AppliancesResource = Torrito.Appliances.Droid.Resource;
using Fragment = Android.Support.V4.App.Fragment;

namespace Torrito.Tests
{
    [Collection("Android host")]
    public class PairingTests
    {
        /// <summary>
        /// Starts the app with the user signed in, the appliance stand-in announced to the DNS-SD
        /// stand-in and the phone's Wi-Fi with its hotspot and home network in range, opens the
        /// wizard from the settings' "add appliance" row and answers its screens as the user does.
        /// </summary>
        private static void OnWizard(Action<ApplianceServer> prepare, Action<ApplianceServer, Fragment> job, Func<object, bool> stopAt = null)
        {
            var url = Environment.GetEnvironmentVariable("TORRITO_APPLIANCE_URL");
            StartTests.OnStartedApp((application, cloud, splash) =>
            {
                var wifi = (WifiManager)application.GetSystemService(Android.Content.Context.WifiService);
                using (var appliance = new ApplianceServer(0) { CloudUrl = cloud.BaseUrl })
                {
                    try
                    {
                        prepare(appliance);
                        Environment.SetEnvironmentVariable("TORRITO_APPLIANCE_URL", appliance.BaseUrl);
                        WifiManager.InRange.Add(new ScanResult { Ssid = appliance.Hotspot });
                        WifiManager.InRange.Add(new ScanResult { Ssid = "HomeNetwork" });
                        GlobalAppContext.Instance.LoginService.LoginAsync("user@example.com", "secret").Wait();
                        SettingsDroidTests.OverviewRows(StartTests.OpenSettings()).OfType<MenuItemLinkViewHolder>().Single(l => l.ViewModel.SettingItem == SettingItem.AddAppliance).ItemView.Tap();
                        Assert.IsType<PairingWizardActivity>(ActivityHost.RunNext());
                        job(appliance, Walk(appliance, wifi, stopAt));
                        // Each screen's layout holds the views its code looks up.
                        Assert.Empty(ViewLookups.Missed);
                    }
                    finally
                    {
                        Environment.SetEnvironmentVariable("TORRITO_APPLIANCE_URL", url);
                        WifiManager.InRange.Clear();
                        wifi.Disconnect();
                        GlobalAppContext.Instance.SessionStore.DeleteSession();
                    }
                }
            });
        }

        /// <summary>
        /// Ticks the row naming the appliance's type or the home network, joins the appliance's hotspot when
        /// the wizard asks for it, types the password and goes on; waits on the screens that work on
        /// their own. Returns the error screen it stops on (or the one whose view model stopAt picks), or null when the wizard closed.
        /// </summary>
        private static Fragment Walk(ApplianceServer appliance, WifiManager wifi, Func<object, bool> stopAt = null)
        {
            Fragment shown = null;
            while (ActivityHost.Current is PairingWizardActivity wizard)
            {
                Fragment Step() => wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame);
                var step = Step();
                if (step == shown)
                {
                    for (var waited = 0; waited < 120000 && ActivityHost.PendingCount == 0 && ActivityHost.Current == wizard && Step() == step; waited += 50) Thread.Sleep(50);
                    while (ActivityHost.PendingCount > 0) ActivityHost.RunNext();
                    Assert.False(ActivityHost.Current == wizard && Step() == step, "The wizard stays on " + step.GetType().Name);
                    continue;
                }

                shown = step;
                for (var waited = 0; waited < 10000 && !step.IsResumed && Step() == step; waited += 50) Thread.Sleep(50);
                if (Step() != step) continue; // a step that went on by itself
                var viewModel = step.GetType().GetProperty("ViewModel").GetValue(step);
                if (viewModel is BaseErrorViewModel || stopAt?.Invoke(viewModel) == true) return step;
                if (viewModel is ApplianceHotspotConnectionInfoViewModel) wifi.EnableNetwork(wifi.AddNetwork(new WifiConfiguration { Ssid = $"\"{appliance.Hotspot}\"" }), true);
                var (listId, titleId, choice) = step is SelectApplianceTypeFragment ? (AppliancesResource.Id.pairing_base_recyclerview, AppliancesResource.Id.pairing_base_item_title, appliance.DeviceTypeName)
                    : step is SelectHomeNetworkFragment ? (AppliancesResource.Id.wifi_network_recyclerview, AppliancesResource.Id.network_item_title, "HomeNetwork") : (0, 0, null);
                if (choice != null)
                {
                    var list = step.View.FindViewById<RecyclerView>(listId);
                    list.RequestLayout();
                    Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i)).First(row => string.Equals(row.FindViewById<TextView>(titleId).Text.Replace(" ", ""), choice, StringComparison.OrdinalIgnoreCase)).Tap();
                }
                if (step is BasePasswordFragment<HomeNetworkPasswordViewModel>) step.View.Post(() => step.View.FindViewById<EditText>(AppliancesResource.Id.appliance_password_edittext).Text = "home1234");
                var next = step.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_right_button);
                if (next.Visibility == ViewStates.Visible && next.Enabled) next.Tap();
                while (ActivityHost.PendingCount > 0) ActivityHost.RunNext();
            }
            return null;
        }

        [Fact]
        public void Pairing_TheWizardJoinsTheApplianceToTheHomeNetworkAndTheCloudAndTheListShowsIt()
        {
            OnWizard(appliance => { }, (appliance, error) =>
            {
                Assert.Null(error);
                // The appliance took the home network's credentials and joined it, got the group,
                // installed its update through the signed and encrypted exchange, and came online
                // in the cloud with the TAN.
                Assert.Equal(("HomeNetwork", "home1234"), ((string)appliance.WifiCredentials["SSID"], (string)appliance.WifiCredentials["Key"]));
                Assert.Equal("HomeNetwork", appliance.Network);
                Assert.Equal(128, appliance.GroupKey.Length);
                Assert.False(appliance.UpdatePending);
                Assert.True(appliance.ConnectedToCloud);

                // The success screen hands back to the device list, which lists it beside the cloud's twenty.
                var list = Assert.IsType<AppliancesMainActivity>(ActivityHost.Current);
                string[] titles = null;
                for (var i = 0; i < 100 && (titles = StartTests.DeviceTitles(list)).Length < 21; i++) Thread.Sleep(50);
                Assert.Equal(2, titles.Count(title => title == "Dishwasher"));
            });
        }

        [Fact]
        public void Pairing_AWashingMachineIsFoundOnTheHotspotItsTypeNamesAndListed()
        {
            OnWizard(appliance => (appliance.DeviceTypeName, appliance.DeviceType) = ("WashingMachine", 1), (appliance, error) =>
            {
                Assert.Null(error);
                Assert.True(appliance.ConnectedToCloud);
                var list = Assert.IsType<AppliancesMainActivity>(ActivityHost.Current);
                string[] titles = null;
                for (var i = 0; i < 100 && (titles = StartTests.DeviceTitles(list)).Length < 21; i++) Thread.Sleep(50);
                Assert.Contains("WashingMachine", titles);
            });
        }

        [Fact]
        public void Pairing_BackOnTheHotspotGuideReturnsToTheStepBefore_WhichGoesOnAgain()
        {
            OnWizard(appliance => { }, (appliance, guide) =>
            {
                var wizard = (PairingWizardActivity)ActivityHost.Current;
                Fragment Step() => wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame);
                Assert.IsType<GenericPairingHowTo2Fragment>(guide);
                guide.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_left_button).Tap();

                // The Wi-Fi hints come back with their view in the wizard's frame, and go on to the guide.
                var hints = Assert.IsType<BasePairingHintFragment>(Step());
                Assert.True(hints.IsResumed);
                Assert.Same(wizard.FindViewById<ViewGroup>(AppliancesResource.Id.pairing_wizard_main_content_frame), hints.View.Parent);
                Assert.Equal(hints.ViewModel.NavigationTitleAndroid, wizard.Title);
                hints.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_right_button).Tap();
                Assert.IsType<GenericPairingHowTo2Fragment>(Step());
            }, viewModel => viewModel is GenericPairingHowTo2ViewModel);
        }

        [Fact]
        public void Pairing_TryAgainAfterASkippedHotspotComesBackToTheHotspotGuide_WhichGoesOn()
        {
            OnWizard(appliance => { }, (appliance, guide) =>
            {
                var wizard = (PairingWizardActivity)ActivityHost.Current;
                var manager = wizard.SupportFragmentManager;
                Fragment Step() => manager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame);
                var entries = manager.BackStackEntryCount;
                // The phone stays off the appliance's hotspot: the connecting step finds no appliance and shows its error.
                guide.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_right_button).Tap();
                Fragment error = null;
                for (var i = 0; i < 200 && !((error = Step()) is BaseErrorFragment<BaseErrorViewModel> && error.IsResumed); i++) Thread.Sleep(50);
                Assert.IsType<ApplianceHotspotConnectionErrorViewModel>(((BaseErrorFragment<BaseErrorViewModel>)error).ViewModel);

                // "Try again" pops down to the guide in one step: only the guide comes back, and it stays.
                var changes = 0;
                EventHandler changed = (s, e) => changes++;
                manager.BackStackChanged += changed;
                error.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_right_button).Tap();
                Thread.Sleep(1000);
                manager.BackStackChanged -= changed;
                Assert.Same(guide, Step());
                Assert.True(guide.IsResumed);
                Assert.Equal((1, entries), (changes, manager.BackStackEntryCount));

                // Joined to the hotspot now, the wizard goes on to the end.
                Assert.Null(Walk(appliance, (WifiManager)wizard.GetSystemService(Android.Content.Context.WifiService)));
                Assert.True(appliance.ConnectedToCloud);
            }, viewModel => viewModel is ApplianceHotspotConnectionInfoViewModel);
        }

        [Fact]
        public void Pairing_AnApplianceInAnotherGroupRefusesTheSignatureAndTheWizardShowsTheCloudError()
        {
            OnWizard(appliance =>
            {
                appliance.GroupId = "00000000000000AA";
                appliance.GroupKey = string.Concat(Enumerable.Repeat("0123456789ABCDEF", 8));
            }, (appliance, error) =>
            {
                Assert.IsType<CloudConnectionErrorViewModel>(((BaseErrorFragment<BaseErrorViewModel>)error).ViewModel);
                Assert.Equal("HomeNetwork", appliance.Network);
                Assert.True(appliance.UpdatePending);
                Assert.False(appliance.ConnectedToCloud);
            });
        }

        [Fact]
        public async Task Pairing_AnApplianceThatCannotBeReachedGivesTheFailureResult()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            var address = "127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            var crypto = new CryptographyService(new CryptoProvider());
            var service = new PairingRestService(null, new PairingJsonService(), crypto, null);

            // Nothing answers there: sending the home network's credentials and the signed update calls fail, with no exception.
            Assert.False(await service.SendWifiCredentials(address, new WifiNetwork { SSID = "HomeNetwork", Password = "home1234" }));
            var group = new ApplianceGroup("0011223344556677", string.Concat(Enumerable.Repeat("0123456789ABCDEF", 8)));
            Assert.False((await service.GetUpdateInformation(address, group)).success);
            Assert.False(await service.StartApplianceUpdate(address, group));
        }
    }
}
