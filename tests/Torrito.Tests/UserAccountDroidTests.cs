using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Services;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using Torrito.UserAccount.Droid.Activities;
using Torrito.UserAccount.Droid.Fragments;
using Torrito.UserAccount.Enums;
using Torrito.UserAccount.ViewModels;
using Xunit;

namespace Torrito.Tests
{
    [Collection("Android host")]
    public class UserAccountDroidTests
    {
        static UserAccountLayoutFieldViewModel Field(string name, UserFormFieldTypeEnum type) =>
            new UserAccountLayoutFieldViewModel(new UserFormField { ModelName = name, Label = name, FieldType = type });

        private class Online : IConnectivity
        {
            public bool NetworkConnectionAvailable => true;
        }

        [Fact]
        public async Task AccountScreen_ShowsTheSignedInUsersDataReadOnly()
        {
            using var cloud = new global::Cloud.CloudServer();
            var context = GlobalAppContext.Instance;
            var app = new Android.App.Application();
            context.SessionStore = new SessionStore(app);
            context.RestClient = new RestClient(new EnvironmentService(context.SessionStore, cloud.BaseUrl), context.SessionStore);
            await new LoginService(context.RestClient, context.SessionStore).LoginAsync("user@example.com", "secret");
            context.UserAccountDataService = new UserAccountDataService(context.RestClient);
            context.Connectivity = new Online();
            context.MainThreadDispatcher = new MainThreadDispatcher();

            app.StartActivity(new Intent(app, typeof(UserAccountActivity)));
            var activity = Assert.IsType<UserAccountActivity>(ActivityHost.RunNext());
            var fragment = activity.SupportFragmentManager.Fragments.OfType<UserAccountFragment>().Single();
            for (var i = 0; i < 100 && !fragment.ViewModel.IsDataLoaded; i++) Thread.Sleep(50);
            var list = fragment.View.FindViewById<RecyclerView>(Torrito.UserAccount.Droid.Resource.Id.viewaccount_accountfields_recyclerview);
            for (var i = 0; i < 100 && list.FindViewHolderForAdapterPosition(0) == null; i++)
            {
                Thread.Sleep(50);
                list.RequestLayout();
            }

            Assert.IsType<UserAccountViewHolder_Section>(list.FindViewHolderForAdapterPosition(0));
            var email = Assert.IsType<UserAccountViewHolder_Text>(list.FindViewHolderForAdapterPosition(1));
            Assert.Equal("user@example.com", email.TextFieldValue);
            Assert.False(email.IsTextFieldEnabled);
            var firstName = list.GetAdapter() is UserAccountAdapter adapter ? adapter.Items.ToList().FindIndex(f => f.ModelName == "FirstName") : -1;
            Assert.Equal("Alex", Assert.IsType<UserAccountViewHolder_Text>(list.FindViewHolderForAdapterPosition(firstName)).TextFieldValue);
        }

        [Fact]
        public void UserForm_BindsFieldsAndEnablesRegisterOnceEntriesAreValid()
        {
            var activity = new Activity();
            var form = new UserAccountViewModel(null, null, null, null, null, null, null, null, null);
            var adapter = new UserAccountAdapter(activity, form) { LayoutMode = UserFormLayoutModeEnum.CREATE_NEW };
            var list = new RecyclerView(activity);
            list.SetLayoutManager(new LinearLayoutManager(activity));
            list.SetAdapter(adapter);
            adapter.UpdateItems(new ObservableCollection<UserAccountLayoutFieldViewModel>
            {
                new UserAccountLayoutFieldViewModel(null, "Login", isSection: true),
                Field("Email", UserFormFieldTypeEnum.EMail),
                Field("Password", UserFormFieldTypeEnum.Password),
                Field("GetNewsletter", UserFormFieldTypeEnum.Boolean),
                new UserAccountLayoutFieldViewModel(null, isActionButton: true),
            });

            Assert.Equal("Login", Assert.IsType<UserAccountViewHolder_Section>(list.FindViewHolderForAdapterPosition(0)).TextFieldValue);
            var email = Assert.IsType<UserAccountViewHolder_Text>(list.FindViewHolderForAdapterPosition(1));
            var password = Assert.IsType<UserAccountViewHolder_Text>(list.FindViewHolderForAdapterPosition(2));
            var newsletter = Assert.IsType<UserAccountViewHolder_Boolean>(list.FindViewHolderForAdapterPosition(3));
            var button = Assert.IsType<UserAccountViewHolder_Button>(list.FindViewHolderForAdapterPosition(4));
            Assert.True(email.IsTextFieldEnabled);
            Assert.False(button.IsButtonEnabled);

            email.TextFieldValue = "user@example.com";
            password.TextFieldValue = "aaa12345";
            var passwordLayout = password.ItemView.FindViewById<Android.Support.Design.Widget.TextInputLayout>(Torrito.UserAccount.Droid.Resource.Id.accountholder_hint_textinputlayout);
            Assert.Equal(form.PasswordValidationResult.Error, passwordLayout.Error);
            Assert.False(button.IsButtonEnabled);

            password.TextFieldValue = "ab12cdef";
            newsletter.IsSwitchChecked = true;
            Assert.Null(passwordLayout.Error);
            Assert.True(button.IsButtonEnabled);
            Assert.Equal("user@example.com", form.User.Email);
            Assert.True(form.User.GetNewsletter);
        }
    }
}
