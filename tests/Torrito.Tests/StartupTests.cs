/*
 * Tests CountrySelectionViewModel through a RestClient and CountryDetailsRepository pointed at a
 * CloudServer's BaseUrl, with a CloudTests.Session that records the chosen locale. Connectivity
 * comes from the nested Network class, whose flag a test flips to simulate a lost connection. Each
 * test gets its own server, disposed afterwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Repositories;
using Torrito.Core.CloudConnection.REST;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Startup.ViewModels;
using Xunit;

namespace Torrito.Tests
{
    /// <summary>
    /// Country selection against the cloud stand-in (stubs/Cloud).
    /// </summary>
    public class StartupTests : IDisposable
    {
        private readonly global::Cloud.CloudServer _cloud = new global::Cloud.CloudServer();
        private readonly CloudTests.Session _session = new CloudTests.Session();
        /// <summary>
        /// Starts connected; a test sets the flag to false to take the network away.
        /// </summary>
        private readonly Network _network = new Network { NetworkConnectionAvailable = true };
        private readonly CountrySelectionViewModel _viewModel;

        public StartupTests()
        {
            var client = new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session);
            _viewModel = new CountrySelectionViewModel(null, new CountryDetailsRepository(client, _session), _network);
        }

        public void Dispose() => _cloud.Dispose();

        [Fact]
        public async Task CountrySelection_ListsTheCloudsCountriesAndKeepsTheChoice()
        {
            await _viewModel.GetCountryListAsync();
            Assert.True(_viewModel.IsDataLoaded);
            // The countries keep the order and the codes exactly as the cloud serves them.
            Assert.Equal(new[] { "DE", "sx", "GB" }, _viewModel.CountryNames.Select(c => c.CountryCode));
            // -1 while no country is chosen.
            Assert.Equal(-1, await _viewModel.GetSelectedCountryIndexAsync());

            await _viewModel.SetSelectedCountry("GB");
            Assert.Equal("en-GB", _session.Locale);
            // 2 is the position of "GB" among the three countries listed above.
            Assert.Equal(2, await _viewModel.GetSelectedCountryIndexAsync());
        }

        [Fact]
        public async Task CountrySelection_WithoutNetworkOffersARetry_AndReportsACloudFailure()
        {
            _network.NetworkConnectionAvailable = false;
            NoActiveNetworkConnectionEventArguments retry = null;
            _viewModel.NoActiveNetworkConnectionEvent += (s, e) => retry = e;
            // Without a network the view model raises NoActiveNetworkConnectionEvent, carrying a
            // retry delegate, and loads nothing.
            await _viewModel.GetCountryListAsync();
            Assert.Empty(_viewModel.CountryNames);

            _network.NetworkConnectionAvailable = true;
            // The retry delegate captured from the event loads the list once the network is back.
            await retry.RetryLoadingDataMethod();
            Assert.Equal(3, _viewModel.CountryNames.Count);

            string failure = null;
            _viewModel.LoadingCountryListFailed += (s, message) => failure = message;
            // With the server disposed, a new view model against the same URL gets a failing
            // request.
            _cloud.Dispose();
            var offline = new CountrySelectionViewModel(null, new CountryDetailsRepository(new RestClient(new EnvironmentService(_session, _cloud.BaseUrl), _session), _session), _network);
            offline.LoadingCountryListFailed += (s, message) => failure = message;
            await offline.GetCountryListAsync();
            // The failure comes back as a message through LoadingCountryListFailed, and the
            // loading flag is reset afterwards.
            Assert.NotNull(failure);
            Assert.False(offline.IsDataLoading);
        }

        private class Network : IConnectivity
        {
            public bool NetworkConnectionAvailable { get; set; }
        }
    }
}
