/*
 * Loads and shows the tab count of a managed device, read through a cloud connection.
 * LoadDataAsync finds the device by fabrication number, awaits the count, parses it into TabCount
 * and sets the base loading flags around the call. The three text properties return localized
 * labels for the view.
 */
using Torrito.Application.Base.ViewModels;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.DomainMapping;
using System.Linq;

namespace Torrito.Order.ViewModels.Consumables
{
    public class TabCountDetailViewModel : ViewModelBase
    {
        Torrito.Application.Base.Services.IMainThreadDispatcher _mainThreadDispatcher;
        IDeviceRepository _deviceRepository;
        IRestClient _restClient;

        public string SaveText
        {
            get
            {
                return "APP__SHOP_MVP_SET_TAB_COUNT_BUTTON_LABEL__INFO".Localize();
            }
        }

        public string TitleText
        {
            get
            {
                return "APP__SHOP_MVP_SET_TAB_COUNT_CONTENT_HEADING__INFO".Localize();
            }
        }

        public string DescriptionText
        {
            get
            {
                return "APP__SHOP_MVP_SET_TAB_COUNT_CONTENT_DESCRIPTION__INFO".Localize();
            }
        }

        private int _tabCount;
        public int TabCount
        {
            get
            {
                return _tabCount;
            }
            set
            {
                SetProperty(ref _tabCount, value);
            }
        }


        public TabCountDetailViewModel(
            Torrito.Application.Base.Services.IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IRestClient restClient)
            : base(null) 
        {
            _mainThreadDispatcher = mainThreadDispatcher;
            _deviceRepository = deviceRepository;
            
            _restClient = restClient;
        }

        public async Task LoadDataAsync(string fabricationNumber)
        {
            // Set before the device lookup and cleared after parsing, so it spans the awaited
            // cloud call.
            IsDataLoading = true;

            // FirstOrDefault takes the first device whose fabrication number matches. With no
            // match, device is null, and null is passed to the connection factory.
            var device = _deviceRepository.ManagedDevices.FirstOrDefault(item => item.Device.FabricationNumber == fabricationNumber);
            var result = await CloudDeviceConnectionFactory.GetNewConnection(_restClient, device?.Device).GetTabCount();


            // An unparsable or missing tab count leaves tabCount at 0, so the view shows 0 rather than
            // failing; e.g. "12" gives 12, "abc" gives 0.
            int tabCount = 0;
            int.TryParse(result.tabCount, out tabCount);
            TabCount = tabCount;

            // Reached only after the cloud call and the parse finish. Loading is cleared before
            // IsDataLoaded is raised.
            IsDataLoading = false;
            IsDataLoaded = true;
        }

        public async Task<bool> SelectTabCount(int countValue)
        {
            return false;
        }


    }
}
