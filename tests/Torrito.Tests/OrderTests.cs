using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.Cloud.Services;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Exceptions;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Enums;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Order.Services;
using Torrito.Order.ViewModels;
using Torrito.Order.ViewModels.Consumables;
using Torrito.Order.ViewModels.ForeignOrder;
using Torrito.Order.ViewModels.ForeignOrder.Contact;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// The order screens against the cloud stand-in (stubs/Cloud) on a free loopback port.
    /// </summary>
    public class OrderTests : IDisposable
    {
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        private readonly CloudTests.Session _session = new CloudTests.Session();
        private readonly RestClient _client;

        public OrderTests()
        {
            // Both the environment service and the client take the same session, so a login
            // through the client is seen by every service built on it.
            _client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
        }

        public void Dispose() => _cloud.Dispose();

        [Fact]
        public async Task ConsumablesOverview_LoadsTheConsumablesAndSelectsThoseRunningLow()
        {
            await new LoginService(_client, _session).LoginAsync("user@example.com", "secret");
            // The constructor's other dependencies are passed as null, and only the provider
            // service and the session are used here.
            var viewModel = new ConsumablesOverviewViewModel(new ConsumableProviderService(_client), null, null, _session, null);
            await viewModel.LoadContentAsync();

            // The first content entry is the washing machine section's header, and its consumables
            // follow until the next non-consumable entry.
            var header = Assert.IsType<ConsumableHeaderWithCheckboxViewModel>(viewModel.Content[0]);
            // The washing machine's section: its header, then its one consumable.
            var consumable = Assert.IsType<ConsumableViewModel>(Assert.Single(viewModel.Content.Skip(1).TakeWhile(c => c is ConsumableViewModel)));
            Assert.Equal(ShopProductAccessTypeEnum.TwinDosType1UltraPhase, consumable.Type);
            // The header starts checked because its consumable is running low, and that selection
            // enables the action button.
            Assert.True(header.IsChecked);
            Assert.True(viewModel.ActionButtonEnabled);

            // Unchecking the header unchecks its consumables and removes their products from
            // SelectedItems. Checking a consumable again rechecks the header.
            header.SetChecked(false);
            Assert.False(consumable.IsChecked);
            Assert.DoesNotContain(consumable.Product, viewModel.SelectedItems);
            consumable.SetChecked(true);
            Assert.True(header.IsChecked);
        }

        [Fact]
        public async Task TabCount_IsReadFromTheCloud()
        {
            await new LoginService(_client, _session).LoginAsync("user@example.com", "secret");
            var devices = new DeviceRepository(_client);
            // The device list is refreshed first, because the view model looks the device up in
            // the repository.
            await devices.ForceDeviceUpdateAsync();
            var viewModel = new TabCountDetailViewModel(null, devices, _client);
            // The count of 20 comes from the cloud for this device id.
            await viewModel.LoadDataAsync("000200000002");
            Assert.Equal(20, viewModel.TabCount);
            Assert.True(viewModel.IsDataLoaded);
        }

        [Fact]
        public async Task ForeignOrder_ListsTheCountrysProductsWithFavouritesAndCounts()
        {
            // The locale selects the country whose products are listed. ForeignOrderViewModel
            // takes only the storage, so the repository is installed on the global context.
            _session.Locale = "en-GB";
            GlobalAppContext.Instance.CountryDetailsRepository = new CountryDetailsRepository(_client, _session);
            var storage = new Storage();
            var viewModel = new ForeignOrderViewModel(storage);
            await viewModel.LoadContentAsync();
            var items = viewModel.Content.OfType<ForeignOrderItemViewModel>().ToList();
            Assert.Equal(3, items.Count);
            Assert.Equal("3 x 500 ml, for a spotless shine", items[1].DetailedDescription);

            // Marking an item as a favourite writes its id at once under "FavouredProductsKey".
            items[1].IsFavourite = true;
            Assert.Equal(new[] { "10002" }, storage.ReadList("FavouredProductsKey"));
            await viewModel.LoadContentAsync();
            // After reloading, a second section header appears and the item count rises from 3 to
            // 4, so the favourite is listed in addition to its regular row.
            Assert.Equal(2, viewModel.Content.OfType<ForeignOrderSectionHeaderViewModel>().Count());
            Assert.Equal(4, viewModel.Content.OfType<ForeignOrderItemViewModel>().Count());

            // With no counts set the button is disabled. Any count above zero enables it, and
            // GetProducts maps the product id to its count.
            Assert.False(viewModel.ActionButtonEnabled);
            viewModel.Content.OfType<ForeignOrderItemViewModel>().Last().Count = 2;
            Assert.True(viewModel.ActionButtonEnabled);
            Assert.Equal(2, viewModel.GetProducts()["10003"]);
        }

        [Fact]
        public async Task ForeignOrderContact_SendsNothingIncomplete_WithoutNetworkThrowsAndKeepsTheEntriesForTheNextOrder()
        {
            await new LoginService(_client, _session).LoginAsync("user@example.com", "secret");
            var shop = new ShopService(_client);
            // The products are given directly instead of coming from the product screen.
            var viewModel = new ForeignOrderContactViewModel(_session, shop) { Products = new Dictionary<string, int> { ["10003"] = 2 } };
            // Prepare must run before any field is read. It fills the email from the signed-in
            // session.
            viewModel.Prepare();
            Assert.Equal("user@example.com", viewModel.GetUserPropertyData<string>("Email"));
            // An incomplete form makes RequestQuote return false without calling the cloud.
            Assert.False(await viewModel.RequestQuote());
            Assert.Empty(_cloud.QuoteRequests);

            var refreshed = 0;
            viewModel.RefreshTableData += (s, e) => refreshed++;
            // Email is skipped because Prepare has already filled it.
            foreach (var field in viewModel.LayoutItems.SelectMany(s => s.Value).Where(f => f.Mandatory && f.ModelName != "Email"))
            {
                viewModel.SetUserPropertyData(field.ModelName, "x");
            }

            Assert.True(viewModel.IsUserDataValidated);
            // Turning the different invoice address on raises RefreshTableData once and makes the
            // form invalid again. Turning it off afterwards restores the valid state for the rest
            // of the test.
            viewModel.SetUserPropertyData("InvoiceAddressDifferent", true);
            Assert.Equal(1, refreshed);
            Assert.False(viewModel.IsUserDataValidated);
            viewModel.SetUserPropertyData("InvoiceAddressDifferent", false);

            // Without network the request throws, for the form's error path, and stays unsent.
            _cloud.Dispose();
            // A network failure throws NetworkCommunicationException instead of returning false.
            await Assert.ThrowsAsync<NetworkCommunicationException>(() => viewModel.RequestQuote());
            Assert.True(viewModel.IsUserDataModified);
            // A fresh view model on the same session gets the earlier entries back from Prepare
            // and is already valid.
            var next = new ForeignOrderContactViewModel(_session, shop);
            next.Prepare();
            Assert.Equal("x", next.GetUserPropertyData<string>("City"));
            Assert.True(next.IsUserDataValidated);
        }

        private class Storage : ISerializationService
        {
            private readonly Dictionary<string, IList<string>> _lists = new Dictionary<string, IList<string>>();
            public IList<string> ReadList(string key) => _lists.TryGetValue(key, out var list) ? list : null;
            public void WriteList(string key, IList<string> list) => _lists[key] = list;
        }
    }
}
