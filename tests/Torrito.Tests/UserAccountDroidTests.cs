/*
 * Drives the user account form through the Android screens: the sign-up opened from the login
 * screen, and the signed-in user's own data opened from the settings. Setup and teardown come from
 * a StartupDroidTests instance, whose constructor and Dispose empty and restore the app's state,
 * and whose static helpers bring the app up to the login. Rows waits for the form's fragment to
 * load and for the whole list to be bound, and Row finds a row's view holder by the field's model
 * name. Each test ends by asserting that ViewLookups recorded no missed view lookups.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Views;
using Android.App;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Torrito.Appliances.Droid;
using Torrito.Application.Base;
using Torrito.Application.Pro.Droid;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Settings.Droid.Activities;
using Torrito.Settings.Droid.Views.ViewHolders;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Startup.Droid.Activities;
using Torrito.UserAccount.Droid.Activities;
using Torrito.UserAccount.Droid.Fragments;
using Torrito.UserAccount.Enums;
using Xunit;
using ProResource = Torrito.Application.Pro.Droid.Resource;
using Resource = Torrito.UserAccount.Droid.Resource;
using SettingsResource = Torrito.Settings.Droid.Resource;
using StartupResource = Torrito.Startup.Droid.Resource;

namespace Torrito.Tests
{
    /// <summary>
    /// Part 028: the user form as the app's screens open it, against the cloud stand-in: the
    /// sign-up from the login screen and the signed-in user's own data from the settings.
    /// </summary>
    [Collection("Android host")]
    public class UserAccountDroidTests : IDisposable
    {
        /// <summary>
        /// Creating this instance runs StartupDroidTests' setup; Dispose below runs its teardown.
        /// </summary>
        private readonly StartupDroidTests _start = new StartupDroidTests();

        /// <summary>
        /// Cleared first so that Missed, checked at each test's end, only holds this test's
        /// lookups.
        /// </summary>
        public UserAccountDroidTests() => Android.Views.ViewLookups.Clear();

        public void Dispose() => _start.Dispose();

        /// <summary>The form's list once every row of the fragment's form stands.</summary>
        private static RecyclerView Rows(FragmentActivity activity)
        {
            var fragment = activity.SupportFragmentManager.Fragments.OfType<UserAccountFragment>().Single();
            StartupDroidTests.Eventually(() => fragment.ViewModel.IsDataLoaded && !fragment.ViewModel.IsDataLoading);
            var list = fragment.View.FindViewById<RecyclerView>(Resource.Id.viewaccount_accountfields_recyclerview);
            // A layout pass binds every row again: only when rows are missing.
            bool Laid() => list.GetAdapter() is UserAccountAdapter adapter && list.FindViewHolderForAdapterPosition(adapter.ItemCount - 1) != null;
            StartupDroidTests.Eventually(() =>
            {
                if (!Laid()) list.RequestLayout();
                return Laid();
            });
            return list;
        }

        /// <summary>
        /// FindIndex matches on the field's model name; IsType fails when that position has no
        /// holder of type T.
        /// </summary>
        private static T Row<T>(RecyclerView list, string modelName) where T : RecyclerView.ViewHolder =>
            Assert.IsType<T>(list.FindViewHolderForAdapterPosition(((UserAccountAdapter)list.GetAdapter()).Items.ToList().FindIndex(f => f.ModelName == modelName)));

        [Fact]
        public async Task SignUp_FromTheLoginScreen_TheNewUserSignsIn_NothingIsSentWhileTheFormsChecksFail()
        {
            var startup = StartupDroidTests.StartAndPickCountry("United Kingdom");
            // The register button opens the form as a new activity.
            startup.FindViewById<Button>(StartupResource.Id.login_registerButton).Tap();
            var form = Assert.IsType<UserAccountActivity>(ActivityHost.RunNext());
            var list = Rows(form);
            Assert.IsType<UserAccountViewHolder_Title>(list.FindViewHolderForAdapterPosition(0));
            // The register button sits in the list's last row.
            var register = list.FindViewHolderForAdapterPosition(list.GetAdapter().ItemCount - 1).ItemView.FindViewById<Button>(Resource.Id.accountholder_button_view);

            Row<UserAccountViewHolder_Text>(list, "FirstName").TextFieldValue = "Kim";
            Row<UserAccountViewHolder_Text>(list, "Email").TextFieldValue = "kim@example.com";
            var password = Row<UserAccountViewHolder_Text>(list, "Password");
            password.TextFieldValue = "aaa12345";
            var passwordLayout = password.ItemView.FindViewById<Android.Support.Design.Widget.TextInputLayout>(Resource.Id.accountholder_hint_textinputlayout);
            // "aaa12345" is refused by the password check, so the field shows an error; "ab12cdef"
            // passes and clears it.
            Assert.NotNull(passwordLayout.Error);
            password.TextFieldValue = "ab12cdef";
            Assert.Null(passwordLayout.Error);

            // The last name is mandatory: while it is empty the register button sends nothing.
            Assert.False(register.Tap());
            // The login with the new address is refused, so nothing was created by the refused
            // tap.
            await Assert.ThrowsAsync<RestResponseException>(() => GlobalAppContext.Instance.LoginService.LoginAsync("kim@example.com", "ab12cdef"));

            Row<UserAccountViewHolder_Text>(list, "LastName").TextFieldValue = "Example";
            // The title row leaves, so the rows are bound again, each to the field one row up: each keeps its own value (the first name read back below).
            ((UserAccountAdapter)list.GetAdapter()).Items.RemoveAt(0);
            // With the last name filled, the tap now sends the registration.
            Assert.True(register.Tap());
            // After the registration the form finishes and the login screen is current again.
            StartupDroidTests.Eventually(() => form.IsFinishing);
            Assert.Same(startup, ActivityHost.Current);
            // No error dialog of the SupportAlertDialog type followed the registration.
            Assert.IsNotType<Torrito.Application.Droid.Base.Views.SupportAlertDialog>(Dialog.LastShown);

            startup.FindViewById<EditText>(StartupResource.Id.login_email_edittext).Text = "kim@example.com";
            startup.FindViewById<EditText>(StartupResource.Id.login_password_edittext).Text = "ab12cdef";
            startup.FindViewById<Button>(StartupResource.Id.login_confirm).Tap();
            // Only a pending activity ends this wait: the new user's sign-in is expected to
            // succeed.
            StartupDroidTests.Eventually(() => ActivityHost.PendingCount > 0);
            Assert.IsType<OnboardingActivity>(ActivityHost.RunNext());
            Assert.Empty(Android.Views.ViewLookups.Missed);
            // The profile read back from the cloud holds the first name given before the title row
            // was removed.
            Assert.Equal("Kim", (await GlobalAppContext.Instance.UserAccountDataService.GetCustomerProfileAsync()).FirstName);
        }

        [Fact]
        public async Task MyData_FromTheSettings_AChangeIsReadBack_AnEmptyMandatoryFieldSendsNothing()
        {
            StartupDroidTests.SignIn(StartupDroidTests.StartAndPickCountry("Germany"), "secret");
            var onboarding = Assert.IsType<OnboardingActivity>(ActivityHost.RunNext());
            onboarding.FindViewById<Button>(StartupResource.Id.onboarding_accept_button).Tap();
            var appliances = Assert.IsType<AppliancesMainActivity>(ActivityHost.RunNext());
            ((ProApplication)ActivityHost.Application).GetModuleSet(ProResource.Id.nav_appliances)[3].Show(appliances);
            var settings = Assert.IsType<SettingsActivity>(ActivityHost.RunNext());
            var overview = settings.SupportFragmentManager.Fragments.OfType<Torrito.Settings.Droid.Fragments.SettingsOverviewFragment>().Single();
            StartupDroidTests.Eventually(() => overview.ViewModel.IsDataLoaded);
            var rows = settings.FindViewById<RecyclerView>(SettingsResource.Id.settings_overview_recyclerview);
            rows.RequestLayout();
            // Single throws unless exactly one ViewAccount row is shown.
            Enumerable.Range(0, rows.ChildCount).Select(i => rows.GetChildViewHolder(rows.GetChildAt(i))).OfType<MenuItemSubtitleViewHolder>()
                .Single(row => row.ViewModel.SettingItem == SettingItem.ViewAccount).ItemView.Tap();

            var list = Rows(settings);
            var fragment = settings.SupportFragmentManager.Fragments.OfType<UserAccountFragment>().Single();
            // The data opens read-only, with its text fields disabled.
            Assert.Equal(UserFormLayoutModeEnum.READ_ONLY, fragment.LayoutMode);
            Assert.False(Row<UserAccountViewHolder_Text>(list, "FirstName").IsTextFieldEnabled);
            // The edit menu item switches the form to MY_DATA; Rows is called again because the
            // rows are bound anew.
            settings.TapMenuItem(Resource.Id.editaccount_menu_item);
            Assert.Equal(UserFormLayoutModeEnum.MY_DATA, fragment.LayoutMode);
            list = Rows(settings);
            // In MY_DATA the e-mail stays disabled and no password field is offered.
            Assert.False(Row<UserAccountViewHolder_Text>(list, "Email").IsTextFieldEnabled);
            Assert.DoesNotContain(((UserAccountAdapter)list.GetAdapter()).Items, field => field.ModelName == "Password");

            // An emptied mandatory field: the save sends nothing.
            Row<UserAccountViewHolder_Text>(list, "LastName").TextFieldValue = "";
            Row<UserAccountViewHolder_Text>(list, "FirstName").TextFieldValue = "Sam";
            // In MY_DATA the same menu item saves; with an empty mandatory field it sends nothing
            // and the form stays in MY_DATA.
            settings.TapMenuItem(Resource.Id.editaccount_menu_item);
            Assert.False(fragment.ViewModel.IsDataLoading);
            Assert.Equal(UserFormLayoutModeEnum.MY_DATA, fragment.LayoutMode);
            // The cloud still holds the old first name.
            Assert.Equal("Alex", (await GlobalAppContext.Instance.UserAccountDataService.GetCustomerProfileAsync()).FirstName);

            Row<UserAccountViewHolder_Text>(list, "LastName").TextFieldValue = "Example";
            Row<UserAccountViewHolder_Boolean>(list, "GetNewsletter").IsSwitchChecked = true;
            settings.TapMenuItem(Resource.Id.editaccount_menu_item);
            // After a successful save the adapter returns to READ_ONLY, which this waits for.
            StartupDroidTests.Eventually(() => list.GetAdapter() is UserAccountAdapter read && read.LayoutMode == UserFormLayoutModeEnum.READ_ONLY);
            list = Rows(settings);
            Assert.Equal("Sam", Row<UserAccountViewHolder_Text>(list, "FirstName").TextFieldValue);
            Assert.True(Row<UserAccountViewHolder_Boolean>(list, "GetNewsletter").IsSwitchChecked);
            // The cloud now returns the saved first name as well.
            Assert.Equal("Sam", (await GlobalAppContext.Instance.UserAccountDataService.GetCustomerProfileAsync()).FirstName);
            Assert.Empty(Android.Views.ViewLookups.Missed);
        }
    }
}
