using Android.Views;
using Torrito.Core.Model.Enums;

namespace Torrito.Application.Droid.Base.Interfaces
{
    /// <summary>An activity that shows a list and opens details beside or over it.</summary>
    public interface IDetailsNavigator
    {
        void GoToDetails(DeviceTypeEnum deviceType, string fabricationNumber, TargetState targetState, View transitionElement = null);

        void NavigateToDetailFragment(Android.Support.V4.App.Fragment detailsFragment, bool useTag = true);
    }

    /// <summary>An activity that shows one fragment at a time in a single pane.</summary>
    public interface ISinglePaneFragmentNavigation
    {
        void ShowFragment(Android.Support.V4.App.Fragment fragment, string tag = null);

        /// <summary>Shows the fragment in place of the current one.</summary>
        void ReplaceFragment(Android.Support.V4.App.Fragment fragment);

        void EnableSupportActionBar(bool enable);

        void SetTitle(string title);

        /// <summary>Puts back the activity's own title.</summary>
        void SetDefaultTitle();
    }

    /// <summary>A screen that handles the back button itself.</summary>
    public interface IOnBackPressedListener
    {
        void OnBackPressed();
    }

    /// <summary>An activity with a navigation drawer that screens can hide and show again.</summary>
    public interface INavigationDrawerControl
    {
        void HideNavigationDrawer();

        void ShowNavigationDrawer();
    }

    /// <summary>An activity that shows a loading state over its content.</summary>
    public interface ILoadableActivity
    {
        void StartLoading();

        void EndLoading();
    }
}
