/*
 * Drawer screen for the settings. It lays out the drawer and toolbar and starts with the settings
 * overview in the content frame. Child fragments push further screens into that frame through
 * ShowFragment, each added to the back stack. They also switch the Up arrow and set the toolbar
 * title through this activity, and SetDefaultTitle restores the title set in OnCreate.
 */
using Android.App;
using Android.OS;
using Fragment = Android.Support.V4.App.Fragment;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Settings.Droid.Fragments;

namespace Torrito.Settings.Droid.Activities
{
    /// <summary>
    /// The settings module's screen: the settings overview in the content frame, and the screens
    /// that its rows open pushed over it one at a time.
    /// </summary>
    [Activity]
    public class SettingsActivity : BaseDrawerActivity<ViewModelBase>, ISinglePaneFragmentNavigation
    {
        /// <summary>
        /// No view model for the activity itself; each fragment carries its own.
        /// </summary>
        public SettingsActivity() : base(null)
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetUpDrawerLayout(Resource.Layout.settings_main, Resource.Id.settings_main_contentFrame,
                Resource.Id.settings_drawerlayout, Resource.Id.settings_drawermenu, Resource.Id.settings_toolbar);
            // SetTitle below writes only to the action bar, never to Title, so this value stays
            // available for SetDefaultTitle to restore.
            Title = NavigationViewModel.SettingsItemName;
            SetDefaultTitle();

            // The overview is the root screen and is not put on the back stack, so Back from it
            // leaves the activity.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.settings_main_contentFrame, new SettingsOverviewFragment())
                .Commit();
        }

        public void ShowFragment(Fragment fragment, string tag = null)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.settings_main_contentFrame, fragment, tag)
                .AddToBackStack(tag)
                .Commit();
        }

        public void EnableSupportActionBar(bool enable)
        {
            SupportActionBar?.SetDisplayHomeAsUpEnabled(enable);
        }

        public void SetTitle(string title)
        {
            // With no action bar the requested title is dropped without effect.
            if (SupportActionBar != null)
            {
                SupportActionBar.Title = title;
            }
        }

        public void SetDefaultTitle()
        {
            SetTitle(Title);
        }
    }
}
