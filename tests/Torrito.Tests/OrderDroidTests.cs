using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using Torrito.Application.Base;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.Services;
using Torrito.Order;
using Torrito.Order.Droid;
using Torrito.Order.Droid.Activities;
using Torrito.Order.Droid.Adapter;
using Torrito.Order.Droid.Fragments;
using Torrito.Order.Droid.Views;
using Torrito.Order.Droid.Views.ViewHolders.Contact;
using Torrito.Order.ViewModels.ForeignOrder.Contact;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The order screens on the Android stand-in, their data from the cloud stand-in (stubs/Cloud).
    /// </summary>
    [Collection("Android host")]
    public class OrderDroidTests
    {
        [Fact]
        public async Task OrderModule_OpensTheConsumablesOverviewInItsCountriesWithTheWebShopOffer()
        {
            using var cloud = new global::Cloud.CloudServer();
            var context = GlobalAppContext.Instance;
            var session = new OrderTests.Session { Locale = "de-sx" };
            context.SessionStore = session;
            context.RestClient = new RestClient(new EnvironmentService(session, cloud.BaseUrl), session);
            await new LoginService(context.RestClient, session).LoginAsync("user@example.com", "secret");
            context.CountryDetailsRepository = new CountryDetailsRepository(context.RestClient, session);
            context.Connectivity = new SettingsTests.Online();
            context.MainThreadDispatcher = new SettingsTests.Dispatcher();

            ModuleRegistry.Instance.Register(new OrderModule());
            new OrderDroidModule().Show(new Android.App.Application());
            var activity = Assert.IsType<ConsumablesOverviewActivity>(ActivityHost.RunNext());
            var overview = activity.SupportFragmentManager.Fragments.OfType<ConsumablesOverviewFragment>().Single();
            for (var i = 0; i < 100 && overview.ViewModel.Content?.Any() != true; i++) Thread.Sleep(50);
            Thread.Sleep(100);
            Assert.Contains(overview.ViewModel.Content, c => c is Torrito.Order.ViewModels.Consumables.ConsumableViewModel);

            // Once the consumables are loaded the screen offers the web shop in place of the list.
            var shop = overview.View.FindViewById<ConsumableEmptyView>(Resource.Id.consumableemptyview);
            Assert.Equal(ViewStates.Visible, shop.Visibility);
            Assert.Equal(overview.ViewModel.AppShopHeaderTitleInfo, shop.HeadlineLabel.Text);
            Assert.Equal(ViewStates.Invisible, overview.View.FindViewById<Android.Widget.Button>(Resource.Id.consumables_basket_button).Visibility);
        }

        [Fact]
        public void ForeignOrderContact_SendsTheRequestAndOpensTheDoneScreenOnceTheMandatoryFieldsAreFilled()
        {
            var session = new OrderTests.Session();
            session.SaveSession("user@example.com", "token", null, "en-GB");
            GlobalAppContext.Instance.SessionStore = session;
            GlobalAppContext.Instance.MainThreadDispatcher = new SettingsTests.Dispatcher();
            var app = new Android.App.Application();
            app.StartActivity(ForeignOrderContactActivity.CreateIntent(app, "{\"10003\":2}"));
            var activity = Assert.IsType<ForeignOrderContactActivity>(ActivityHost.RunNext());
            var form = activity.SupportFragmentManager.Fragments.OfType<ForeignOrderContactFragment>().Single();
            var list = form.View.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.view_contact_fields_recyclerview);
            var items = ((ForeignOrderContactAdapter)list.GetAdapter()).Items;
            var button = Assert.IsType<ForeignOrderViewHolder_Button>(list.FindViewHolderForAdapterPosition(items.Count - 1));
            Assert.False(button.IsButtonEnabled);

            var mandatory = form.ViewModel.LayoutItems.SelectMany(l => l.Value).Where(f => f.Mandatory && f.FieldType == Torrito.Core.Model.Enums.UserFormFieldTypeEnum.Text).Select(f => f.ModelName).ToList();
            for (var i = 0; i < items.Count; i++)
            {
                if (mandatory.Contains(items[i].ModelName))
                {
                    ((ForeignOrderViewHolder_Text)list.FindViewHolderForAdapterPosition(i)).TextFieldValue = "x";
                }
            }

            Assert.True(button.IsButtonEnabled);
            button.ItemView.FindViewById<Android.Widget.Button>(Resource.Id.foreign_order_holder_button_view).PerformClick();
            Assert.IsType<ForeignOrderDoneActivity>(ActivityHost.RunNext());
            Assert.Contains("\"City\":\"x\"", session.ForeignOrderContactData);
        }

        [Fact]
        public async Task ForeignOrderContact_ValidatesTheMandatoryFieldsAndKeepsTheEntriesForTheNextOrder()
        {
            var session = new OrderTests.Session();
            session.SaveSession("user@example.com", "token", null, "en-GB");
            var viewModel = new ForeignOrderContactViewModel(session) { Products = new Dictionary<string, int> { ["10003"] = 2 } };
            viewModel.Prepare();
            Assert.True(viewModel.IsDataLoaded);
            Assert.Equal("user@example.com", viewModel.GetUserPropertyData<string>("Email"));
            Assert.False(viewModel.IsUserDataValidated);
            Assert.False(await viewModel.RequestQuote());

            var refreshed = 0;
            viewModel.RefreshTableData += (s, e) => refreshed++;
            foreach (var field in viewModel.LayoutItems.SelectMany(s => s.Value).Where(f => f.Mandatory && f.ModelName != "Email"))
            {
                viewModel.SetUserPropertyData(field.ModelName, "x");
            }

            Assert.True(viewModel.IsUserDataValidated);
            viewModel.SetUserPropertyData("InvoiceAddressDifferent", true);
            Assert.Equal(1, refreshed);
            Assert.False(viewModel.IsUserDataValidated);
            viewModel.SetUserPropertyData("InvoiceAddressDifferent", false);

            Assert.True(await viewModel.RequestQuote());
            var next = new ForeignOrderContactViewModel(session);
            next.Prepare();
            Assert.Equal("x", next.GetUserPropertyData<string>("City"));
            Assert.True(next.IsUserDataValidated);
        }
    }
}
