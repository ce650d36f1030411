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
    /// the app's modules; choosing an entry opens that module.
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

        /// <summary>One entry per Droid module of the app's module sets, in their order.</summary>
        private void FillDrawerMenu()
        {
            if (DrawerMenu == null || !(Application is ModulesApplication application))
            {
                return;
            }

            DrawerMenu.RemoveAllViews();
            foreach (var module in application.NavigationModuleIds.SelectMany(application.GetModuleSet))
            {
                var entry = new TextView(this) { Text = module.Title };
                entry.Click += (sender, e) =>
                {
                    HideNavigationDrawer();
                    module.Show(this);
                };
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
}
