using Android.App;
using Android.OS;
using Android.Views;
using Torrito.Application.Base.Enums;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.UserAccount.Droid.Fragments;
using Fragment = Android.Support.V4.App.Fragment;

namespace Torrito.UserAccount.Droid.Activities
{
    /// <summary>
    /// Hosts the user account screen in its own activity; closes once its last fragment is popped.
    /// </summary>
    [Activity(Label = "UserAccountActivity")]
    public class UserAccountActivity : BaseActivity, ISinglePaneFragmentNavigation
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.useraccount_activity);

            // A recreated activity gets its fragment back from the fragment manager.
            if (savedInstanceState == null || SupportFragmentManager.FindFragmentById(Resource.Id.useraccount_main_contentFrame) == null)
            {
                ShowFragment(UserAccountFragment.CreateInstance(UserAccountFragmentMode.Normal), nameof(UserAccountFragment));
            }

            SupportFragmentManager.BackStackChanged += (sender, args) =>
            {
                if (SupportFragmentManager.BackStackEntryCount == 0)
                {
                    Finish();
                }
            };

            SetSupportActionBar(FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.base_act_toolbar));
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void ShowFragment(Fragment fragment, string tag = null)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.useraccount_main_contentFrame, fragment)
                .AddToBackStack(tag)
                .Commit();
        }

        public void ReplaceFragment(Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.useraccount_main_contentFrame, fragment)
                .Commit();
        }

        public void EnableSupportActionBar(bool enable) { }

        public void SetTitle(string title)
        {
            SupportActionBar.Title = title;
        }

        public void SetDefaultTitle() { }
    }
}
