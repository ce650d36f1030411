/*
 * Runs the user account screen as a one-pane activity. CreateIntent stores the mode as an int
 * extra, and OnCreate turns it back into the first fragment. ShowFragment and ReplaceFragment then
 * swap fragments in the single content frame. The first fragment also sits on the back stack, so
 * popping it empties the stack and the back-stack listener finishes the activity. The toolbar's up
 * arrow goes through the same back handling.
 */
using Android.App;
using Android.Content;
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
    /// Hosts the user account screen in its own activity, in the mode the intent names (the user's
    /// own data, or the sign-up); closes once its last fragment is popped.
    /// </summary>
    [Activity(Label = "UserAccountActivity")]
    public class UserAccountActivity : BaseActivity, ISinglePaneFragmentNavigation
    {
        private const string ModeExtra = "Mode";

        /// <summary>Opens the screen in the mode; without one it shows the signed-in user's data.</summary>
        public static Intent CreateIntent(Context context, UserAccountFragmentMode mode)
        {
            // The extra holds the mode as its int value, which OnCreate casts back to the enum.
            return new Intent(context, typeof(UserAccountActivity)).PutExtra(ModeExtra, (int)mode);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.useraccount_activity);

            // A recreated activity gets its fragment back from the fragment manager.
            if (savedInstanceState == null || SupportFragmentManager.FindFragmentById(Resource.Id.useraccount_main_contentFrame) == null)
            {
                ShowFragment(UserAccountFragment.CreateInstance((UserAccountFragmentMode)Intent.GetIntExtra(ModeExtra, (int)UserAccountFragmentMode.Normal)), nameof(UserAccountFragment));
            }

            // The listener is registered on every create, recreated ones included, so a restored
            // stack still finishes the activity once it is emptied.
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
            // The up arrow enabled in OnCreate acts like the back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        public void ShowFragment(Fragment fragment, string tag = null)
        {
            // Each shown fragment becomes a back stack entry, the first one included, so back can
            // pop down to an empty stack.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.useraccount_main_contentFrame, fragment)
                .AddToBackStack(tag)
                .Commit();
        }

        public void ReplaceFragment(Fragment fragment)
        {
            // The new fragment gets no back stack entry, so back cannot return to the fragment it
            // replaces.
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
