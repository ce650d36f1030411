using System;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.Modules.Base;

namespace Torrito.Application.Droid.Base
{
    /// <summary>
    /// A module's main activity: a toolbar, a content frame and the navigation drawer that lists
    /// the app's modules; choosing an entry opens that module. The drawer activity started last
    /// that is still alive carries out the modules' requests (<see cref="AppCallbackService"/>).
    /// </summary>
    public class BaseDrawerActivity<TViewModel> : BaseViewModelActivity<TViewModel>, INavigationDrawerControl where TViewModel : class, IViewModelBase
    {
        public BaseDrawerActivity(IViewModelLocatorService viewModelLocatorService) : base(viewModelLocatorService)
        {
        }

        /// <summary>The drawer's view; null until a layout is set up.</summary>
        protected View DrawerLayout { get; private set; }

        /// <summary>The list of the module entries inside the drawer.</summary>
        protected ViewGroup DrawerMenu { get; private set; }

        protected int ContentFrameId { get; private set; }

        /// <summary>Sets up the framework's default layout: toolbar, content frame (base_act_contentframe) and drawer.</summary>
        protected void SetUpDefaultLayout()
        {
            SetUpDrawerLayout(Resource.Layout.base_drawer_activity, Resource.Id.base_act_contentframe,
                Resource.Id.base_act_drawerlayout, Resource.Id.base_act_drawermenu, Resource.Id.base_act_toolbar);
        }

        /// <summary>Sets the given layout as content and wires its toolbar and drawer.</summary>
        protected void SetUpDrawerLayout(int layoutId, int contentFrameId, int drawerLayoutId, int drawerMenuId, int toolbarId)
        {
            SetContentView(layoutId);
            ContentFrameId = contentFrameId;

            var toolbar = FindViewById<Toolbar>(toolbarId);
            SetSupportActionBar(toolbar);
            SupportActionBar?.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar?.SetHomeButtonEnabled(true);

            DrawerLayout = FindViewById<View>(drawerLayoutId);
            DrawerMenu = FindViewById<LinearLayout>(drawerMenuId);
            FillDrawerMenu();
        }

        /// <summary>Shows the fragment in the content frame, with no back stack entry.</summary>
        public virtual void ReplaceFragment(Android.Support.V4.App.Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().Replace(ContentFrameId, fragment).Commit();
        }

        /// <summary>Takes the modules' requests over from the drawer activity that had them.</summary>
        protected override void OnStart()
        {
            base.OnStart();
            if (AppRequests.Handler == this)
            {
                return;
            }

            AppRequests.Leave?.Invoke();
            var requests = GlobalAppContext.Instance.AppCallbackService;
            SubscribeAppRequests(requests);
            AppRequests.Handler = this;
            AppRequests.Leave = () => UnsubscribeAppRequests(requests);
        }

        protected override void OnDestroy()
        {
            if (AppRequests.Handler == this)
            {
                AppRequests.Leave();
                AppRequests.Handler = null;
                AppRequests.Leave = null;
            }

            base.OnDestroy();
        }

        private void SubscribeAppRequests(AppCallbackService requests)
        {
            requests.AppliancesListRequested += AppliancesListRequested;
            requests.PairingWizardRequested += PairingWizardRequested;
            requests.ShowDemoModeRequested += ShowDemoModeRequested;
            requests.ConsumablesRequested += ConsumablesRequested;
            requests.DeviceSettingsRequested += DeviceSettingsRequested;
            requests.BadgesUpdateRequested += BadgesUpdateRequested;
        }

        private void UnsubscribeAppRequests(AppCallbackService requests)
        {
            requests.AppliancesListRequested -= AppliancesListRequested;
            requests.PairingWizardRequested -= PairingWizardRequested;
            requests.ShowDemoModeRequested -= ShowDemoModeRequested;
            requests.ConsumablesRequested -= ConsumablesRequested;
            requests.DeviceSettingsRequested -= DeviceSettingsRequested;
            requests.BadgesUpdateRequested -= BadgesUpdateRequested;
        }

        private void AppliancesListRequested(object sender, EventArgs e) => ShowAppliancesList();

        private void PairingWizardRequested(object sender, EventArgs e) => (Application as ModulesApplication)?.ShowPairingWizard(this);

        /// <summary>Switches between the demo appliances and the cloud's, then shows the device list.</summary>
        private void ShowDemoModeRequested(object sender, bool showDemoMode)
        {
            (Application as ModulesApplication)?.ShowDemoMode(showDemoMode);
            ShowAppliancesList();
        }

        private void ConsumablesRequested(object sender, ShowScreenEventArgs e) => ShowModule<IOrderModule>();

        private void DeviceSettingsRequested(object sender, ShowScreenEventArgs e) => (Application as ModulesApplication)?.ShowDeviceSettings(this, e);

        private void BadgesUpdateRequested(object sender, EventArgs e) => RunOnUiThread(FillDrawerMenu);

        /// <summary>Opens the appliances module's device list.</summary>
        protected virtual void ShowAppliancesList() => ShowModule<IAppliancesModule>();

        private void ShowModule<TModule>() => AndroidModuleRegistry.Instance.Entries.FirstOrDefault(module => module.Module is TModule)?.Show(this);

        /// <summary>One entry per Droid module of the app's module sets, in their order, with the module's badge count.</summary>
        private void FillDrawerMenu()
        {
            if (DrawerMenu == null || !(Application is ModulesApplication application))
            {
                return;
            }

            DrawerMenu.RemoveAllViews();
            foreach (var module in application.NavigationModuleIds.SelectMany(application.GetModuleSet))
            {
                var badgeCount = module.Module?.BadgeCount ?? 0;
                var entry = new TextView(this) { Text = badgeCount > 0 ? $"{module.Title} ({badgeCount})" : module.Title };
                entry.Click += (sender, e) => module.Show(this);
                DrawerMenu.AddView(entry);
            }
        }

        protected override void RegisterEvents()
        {
            base.RegisterEvents();
            SubscribeOnboardingRequested(true);
        }

        protected override void UnregisterEvents()
        {
            SubscribeOnboardingRequested(false);
            base.UnregisterEvents();
        }

        /// <summary>While this activity is in the foreground, a module's request for the onboarding (login) opens the app's startup flow.</summary>
        private void SubscribeOnboardingRequested(bool subscribe)
        {
            var callbacks = GlobalAppContext.Instance.AppCallbackService;
            if (callbacks == null)
            {
                return;
            }

            callbacks.OnboardingRequested -= OnOnboardingRequested;
            if (subscribe)
            {
                callbacks.OnboardingRequested += OnOnboardingRequested;
            }
        }

        private void OnOnboardingRequested(object sender, object parameter)
        {
            (Application as ModulesApplication)?.ShowOnboarding(this);
        }

        public void HideNavigationDrawer()
        {
            if (DrawerLayout != null)
            {
                DrawerLayout.Visibility = ViewStates.Gone;
            }
        }

        public void ShowNavigationDrawer()
        {
            if (DrawerLayout != null)
            {
                DrawerLayout.Visibility = ViewStates.Visible;
            }
        }
    }

    /// <summary>The drawer activity that has the modules' requests, and how it leaves them.</summary>
    internal static class AppRequests
    {
        internal static object Handler;

        internal static Action Leave;
    }
}
