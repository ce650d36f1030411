// Stand-in for the Android device that runs the app: it starts the app's ProApplication on the
// Android host stand-in (stubs/Android), runs OnCreate, then starts MainActivity through its
// lifecycle and every activity it hands on to, and prints what started and the navigation
// entries of the main view. Nothing renders.
// On the startup screens it types as a user would, from its input (arguments, else environment
// variables): the country code to pick (TORRITO_COUNTRY), the e-mail (TORRITO_EMAIL) and the
// password (TORRITO_PASSWORD); it prints what each screen shows. Without input it stops on the
// screen that asks for it. On the device list it taps the row of the appliance named by the fourth
// of four arguments (TORRITO_DEVICE) and prints its details screen.
// Given an appliance type, a home network and its password instead (six arguments, or
// TORRITO_PAIR_TYPE, TORRITO_HOME_SSID, TORRITO_HOME_PASSWORD), it then pairs the appliance stand-in
// through the wizard that the settings' "add appliance" row opens: it taps the type and the network,
// joins the appliance's hotspot on the phone when the wizard asks for it, types the password and goes
// on, printing each screen, and prints the device list it comes back to.
// The app reaches the cloud through TORRITO_CLOUD_URL; without it, the cloud stand-in
// (stubs/Cloud) is started here on a free port of 127.0.0.1. The appliance stand-in
// (stubs/Appliance) is started here likewise, and the DNS-SD stand-in finds it through
// TORRITO_APPLIANCE_URL; the phone's Wi-Fi has its hotspot and its home networks in range.
// Each notification the app posts is printed (title and text).
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Net.Wifi;
using Android.Webkit;
using Android.Widget;
using Torrito.Appliances.Droid;
using Torrito.Appliances.Droid.Activities;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Settings.Droid.Activities;
using Torrito.Settings.Droid.Fragments;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Application.Pro.Droid;
using Torrito.Startup.Droid.Activities;
using AppliancesResource = Torrito.Appliances.Droid.Resource;
using DroidBaseResource = Torrito.Application.Droid.Base.Resource;
using SettingsResource = Torrito.Settings.Droid.Resource;
using ProResource = Torrito.Application.Pro.Droid.Resource;
using StartupResource = Torrito.Startup.Droid.Resource;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Cloud.CloudServer cloud = null;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORRITO_CLOUD_URL")))
            {
                // The cloud keeps its sign-ins beside the phone's data, so a later start's session is still known.
                var cloudFolder = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "cloud-stand-in")).FullName;
                cloud = new Cloud.CloudServer(0, sessionsFile: Path.Combine(cloudFolder, "sessions.json"));
                Environment.SetEnvironmentVariable("TORRITO_CLOUD_URL", cloud.BaseUrl);
            }

            string Input(int index, string name) => args.Length > index ? args[index] : Environment.GetEnvironmentVariable(name);
            var country = Input(0, "TORRITO_COUNTRY");
            var email = Input(1, "TORRITO_EMAIL");
            var password = Input(2, "TORRITO_PASSWORD");
            var pairType = args.Length == 4 ? null : Input(3, "TORRITO_PAIR_TYPE");
            var homeNetwork = Input(4, "TORRITO_HOME_SSID");
            var homePassword = Input(5, "TORRITO_HOME_PASSWORD");

            // The appliance to pair is of the type asked for (its hotspot's SSID names it).
            var appliance = new Appliance.ApplianceServer(0);
            if (pairType != null) (appliance.DeviceTypeName, appliance.DeviceType) = (pairType, (int)Torrito.Core.Model.Extensions.DeviceTypeEnumExtension.Parse(pairType));
            Environment.SetEnvironmentVariable("TORRITO_APPLIANCE_URL", appliance.BaseUrl);
            WifiManager.InRange.Add(new ScanResult { Ssid = appliance.Hotspot });
            WifiManager.InRange.AddRange(appliance.Networks.Keys.Select(ssid => new ScanResult { Ssid = ssid }));

            ActivityHost.ActivityResumed += activity => Console.WriteLine("started: " + activity.GetType().FullName);
            NotificationManager.NotificationPosted += (id, notification) => Console.WriteLine($"notification: {notification.ContentTitle}: {notification.ContentText}");
            var application = ActivityHost.StartApplication<ProApplication>();
            Console.WriteLine("application: " + application.GetType().FullName);
            ActivityHost.Launch(typeof(MainActivity));
            RunPending();

            if (ActivityHost.Current is StartupLoginActivity startup && SignIn(startup, country, email, password))
            {
                RunPending();
            }

            if (ActivityHost.Current is OnboardingActivity onboarding)
            {
                Print(onboarding);
                onboarding.FindViewById<Button>(StartupResource.Id.onboarding_accept_button).Tap();
                RunPending();
            }

            if (ActivityHost.Current is AppliancesMainActivity appliances)
            {
                // The list fills once the cloud's appliances are read; laid out again until every row stands.
                var list = appliances.FindViewById<RecyclerView>(AppliancesResource.Id.deviceList_recyclerView);
                Until(() => { list.RequestLayout(); return list.ChildCount > 0 && list.ChildCount == list.GetAdapter().ItemCount; }, 5000);
                Print(appliances);
                if (pairType != null && Pair(appliance, pairType, homeNetwork, homePassword) is AppliancesMainActivity listed)
                {
                    var count = list.ChildCount;
                    Until(() => { list.RequestLayout(); return list.ChildCount > count; }, 10000);
                    Print(listed);
                }

                // The appliance whose row to tap: its details screen is printed once it shows the device.
                var device = args.Length == 4 ? args[3] : Environment.GetEnvironmentVariable("TORRITO_DEVICE");
                var row = Enumerable.Range(0, list.ChildCount).Select(list.GetChildAt)
                    .FirstOrDefault(r => r.FindViewById<TextView>(AppliancesResource.Id.deviceList_item_title)?.Text == device);
                if (row != null)
                {
                    row.Tap();
                    Thread.Sleep(3000);
                    Print(appliances);
                }
            }

            Console.WriteLine("running: " + ActivityHost.Current?.GetType().FullName);
            foreach (var id in application.NavigationModuleIds)
            {
                var name = typeof(ProResource.Id).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name ?? id.ToString();
                Console.WriteLine("navigation " + name + ": " + string.Join(", ", application.GetModuleSet(id).Select(module => module.Title)));
            }

            foreach (var miss in Android.Views.ViewLookups.Missed)
            {
                Console.WriteLine("no view in the layout: " + miss);
            }

            cloud?.Dispose();
            appliance.Dispose();
            return ActivityHost.Current == null ? 1 : 0;
        }

        /// <summary>
        /// Picks the country when the list is offered, types the credentials and signs in; false
        /// when input is missing or the login is refused (the screen is printed with what it shows).
        /// </summary>
        static bool SignIn(StartupLoginActivity startup, string country, string email, string password)
        {
            Until(() => startup.CountryPicker != null, 3000);
            Print(startup);
            if (startup.CountryPicker != null)
            {
                var index = startup.ViewModel.CountryNames.ToList().FindIndex(c => string.Equals(c.CountryCode, country, StringComparison.OrdinalIgnoreCase));
                if (index < 0)
                {
                    Console.WriteLine("input: a country code of the list (TORRITO_COUNTRY or the first argument)");
                    return false;
                }

                startup.CountryPicker.Select(index);
                startup.CountryPicker.Confirm();
                Until(() => startup.CountryPicker == null);
            }

            if (email == null || password == null)
            {
                Print(startup);
                Console.WriteLine("input: e-mail and password (TORRITO_EMAIL, TORRITO_PASSWORD or the second and third arguments)");
                return false;
            }

            startup.FindViewById<EditText>(StartupResource.Id.login_email_edittext).Text = email;
            startup.FindViewById<EditText>(StartupResource.Id.login_password_edittext).Text = password;
            Print(startup);
            startup.FindViewById<Button>(StartupResource.Id.login_confirm).Tap();
            Until(() => ActivityHost.PendingCount > 0 || Dialog.LastShown?.IsShowing == true);
            if (ActivityHost.PendingCount == 0)
            {
                Print(startup);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the pairing wizard from the settings and answers each screen as a user would;
        /// returns the activity the wizard ends on (the device list after a success).
        /// </summary>
        static Activity Pair(Appliance.ApplianceServer appliance, string type, string network, string password)
        {
            ActivityHost.Current.FindViewById<LinearLayout>(DroidBaseResource.Id.base_act_drawermenu).GetChildAt(3).Tap();
            var settings = (SettingsActivity)ActivityHost.RunNext();
            var overview = settings.SupportFragmentManager.Fragments.OfType<SettingsOverviewFragment>().Single();
            Until(() => overview.ViewModel.IsDataLoaded);
            var rows = settings.FindViewById<RecyclerView>(SettingsResource.Id.settings_overview_recyclerview);
            rows.RequestLayout();
            Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildViewHolder(rows.GetChildAt(i))).OfType<MenuItemLinkViewHolder>()
                .Single(row => row.ViewModel.SettingItem == SettingItem.AddAppliance).ItemView.Tap();
            RunPending();

            Android.Support.V4.App.Fragment shown = null;
            while (ActivityHost.Current is PairingWizardActivity wizard)
            {
                var step = wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame);
                if (step == shown)
                {
                    // A screen that works on its own (connecting, pairing) goes on by itself.
                    Until(() => ActivityHost.PendingCount > 0 || !(ActivityHost.Current is PairingWizardActivity) || wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame) != step, 120000);
                    RunPending();
                    if (ActivityHost.Current == wizard && wizard.SupportFragmentManager.FindFragmentById(AppliancesResource.Id.pairing_wizard_main_content_frame) == step) break;
                    continue;
                }

                shown = step;
                // A screen that the app moved to on its own thread may still be coming up.
                Until(() => step.IsResumed);
                Console.WriteLine("screen " + wizard.GetType().Name + " " + step.GetType().Name.Split('`')[0] + ":");
                _screen = wizard.GetType().Assembly;
                Print(step.View, "  ");
                var viewModel = step.GetType().GetProperty("ViewModel").GetValue(step);
                if (viewModel is BaseErrorViewModel) break;
                if (viewModel is ApplianceHotspotConnectionInfoViewModel)
                {
                    // As it asks, the user joins the appliance's hotspot in the phone's Wi-Fi settings.
                    var wifi = (WifiManager)wizard.GetSystemService(Android.Content.Context.WifiService);
                    wifi.EnableNetwork(wifi.AddNetwork(new WifiConfiguration { Ssid = $"\"{appliance.Hotspot}\"" }), true);
                    Console.WriteLine("  (the phone joins the Wi-Fi " + wifi.ConnectionInfo.SSID + ")");
                }

                // A list to choose from, its rows checked (a screen still searching shows none yet).
                var recycler = Descendants(step.View).OfType<RecyclerView>().FirstOrDefault();
                recycler?.RequestLayout();
                if (recycler?.ChildCount > 0 && Descendants(recycler).OfType<CheckBox>().Any())
                {
                    var row = Enumerable.Range(0, recycler.ChildCount).Select(recycler.GetChildAt)
                        .FirstOrDefault(item => Descendants(item).OfType<TextView>().Any(text => string.Equals(text.Text?.Replace(" ", ""), type, StringComparison.OrdinalIgnoreCase) || text.Text == network));
                    if (row == null)
                    {
                        Console.WriteLine("input: an appliance type and a home network of the lists (TORRITO_PAIR_TYPE, TORRITO_HOME_SSID or the fourth and fifth arguments)");
                        break;
                    }
                    row.Tap();
                }

                var edit = Descendants(step.View).OfType<EditText>().FirstOrDefault();
                if (edit != null) edit.Post(() => edit.Text = password ?? string.Empty);
                var next = step.View.FindViewById<Button>(AppliancesResource.Id.pairing_wizard_base_bottombar_right_button);
                if (next.Visibility == ViewStates.Visible && next.Enabled) next.Tap();
                RunPending();
            }

            return ActivityHost.Current;
        }

        static IEnumerable<View> Descendants(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (var i = 0; i < group.ChildCount; i++)
                    foreach (var child in Descendants(group.GetChildAt(i))) yield return child;
        }

        static void RunPending()
        {
            while (ActivityHost.PendingCount > 0)
            {
                ActivityHost.RunNext();
            }
        }

        static void Until(Func<bool> condition, int milliseconds = 10000)
        {
            for (var waited = 0; waited < milliseconds && !condition(); waited += 50)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>Prints the texts of the activity's views and of the dialog over it, each under its view's id.</summary>
        static void Print(Activity activity)
        {
            Console.WriteLine("screen " + activity.GetType().Name + ":");
            _screen = activity.GetType().Assembly;
            Print(activity.ContentView, "  ");
            if (Dialog.LastShown?.IsShowing == true)
            {
                var dialog = Dialog.LastShown;
                Console.WriteLine("  dialog " + dialog.Title + (dialog is Android.Support.V7.App.AlertDialog alert ? ": " + alert.Message : string.Empty));
                Print(dialog.ContentView, "    ");
            }
        }

        static void Print(View view, string indent)
        {
            var name = view.Id == -1 ? "-" : IdName(view.Id);
            switch (view)
            {
                case EditText edit:
                    Console.WriteLine(indent + name + ": " + (name.Contains("password") ? new string('*', edit.Text.Length) : edit.Text));
                    break;
                case TextView text when !string.IsNullOrEmpty(text.Text):
                    Console.WriteLine(indent + name + ": " + text.Text);
                    break;
                case WebView web:
                    Console.WriteLine(indent + name + ": " + web.Url);
                    break;
                case ListView list when list.Adapter != null:
                    Console.WriteLine(indent + name + ": " + string.Join(", ", Enumerable.Range(0, list.Adapter.Count).Select(i => list.Adapter.GetItem(i)?.ToString())));
                    break;
                case RecyclerView recycler:
                    recycler.RequestLayout();
                    break;
            }

            if (view is ViewGroup group)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    Print(group.GetChildAt(i), indent);
                }
            }
        }

        static readonly Dictionary<System.Reflection.Assembly, Dictionary<int, string>> _idNames = new Dictionary<System.Reflection.Assembly, Dictionary<int, string>>();
        static System.Reflection.Assembly _screen;

        /// <summary>The name of the view id in the Resource.Id of the screen's part, else of any part, else the number.</summary>
        static string IdName(int id)
        {
            if (_idNames.Count == 0)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetName().Name.StartsWith("Torrito")))
                {
                    var fields = assembly.GetTypes().Where(type => type.Name == "Id" && type.DeclaringType?.Name == "Resource")
                        .SelectMany(type => type.GetFields().Where(f => f.IsStatic && f.FieldType == typeof(int)));
                    _idNames[assembly] = fields.GroupBy(f => (int)f.GetValue(null)).ToDictionary(g => g.Key, g => g.First().Name);
                }
            }

            string name = null;
            if (_screen != null && _idNames.TryGetValue(_screen, out var own) && own.TryGetValue(id, out name)) return name;
            return _idNames.Values.Select(names => names.TryGetValue(id, out var other) ? other : null).FirstOrDefault(other => other != null) ?? id.ToString();
        }
    }
}
