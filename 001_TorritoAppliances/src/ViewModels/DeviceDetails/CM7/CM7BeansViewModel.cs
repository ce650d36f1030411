/*
 * Presents a device's beans list as a tab whose content is loaded on demand. Assigning Device
 * starts a reload through the base loading view model. The loader created in CreateContentLoader
 * calls LoadContent, which hands the device to the beans list service. When no device is set,
 * LoadContent returns an empty list instead. Messages starts as an empty list and is exposed for
 * the tab's message display.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Appliances.Services.Cm7;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.DeviceDetails.CM7
{
    public class CM7BeansViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<BeansListItemViewModel>>, IMessageTabViewModel<IList<BaseMessageViewModel>>
    {
        private bool _isTabSelected;

        Device _device;
        IList<BaseMessageViewModel> _messages;
        private readonly IRestClient _restClient;
        private readonly IBeansListService _beansListService;

        public string FabricationNumber { get; internal set; }

        /// <summary>
        /// The localization key is resolved again on every read, so the title follows the current
        /// language.
        /// </summary>
        public string TabTitle => "APP__CM7_TAB_BEANS__INFO".Localize();

        public ICommand TabSelectedCommand { get; set; }

        #region MessageViewModel
        public IList<BaseMessageViewModel> Messages
        {
            get => _messages;
            set => SetProperty(ref _messages, value, nameof(Messages));
        }
        #endregion

        public bool IsTabSelected
        {
            get => _isTabSelected;
            set => SetProperty(ref _isTabSelected, value, nameof(IsTabSelected));
        }

        public Device Device
        {
            get => _device;
            // The value is stored without a change notification. A reload is triggered on every
            // assignment, including null and the same device again.
            set
            {
                _device = value;
                TriggerReload();
            }
        }

        public CM7BeansViewModel(IRestClient restClient, IBeansListService beansListService)
        {
            _restClient = restClient ?? throw new ArgumentNullException(nameof(restClient));
            _beansListService = beansListService ?? throw new ArgumentNullException(nameof(beansListService));
            // Initialised to an empty list so the tab starts with no messages rather than null.
            Messages = new List<BaseMessageViewModel>();
        }

        protected override IContentLoader<ObservableRangeCollection<BeansListItemViewModel>> CreateContentLoader()
        {
            // Wraps LoadContent so the base class fills its ObservableRangeCollection from the
            // returned sequence whenever a reload runs.
            return new EnumerableContentLoader<BeansListItemViewModel>(LoadContent);
        }

        private async Task<IEnumerable<BeansListItemViewModel>> LoadContent()
        {
            // With no device there is nothing to query, so the loader gets an empty result instead
            // of a service call.
            if (Device == null)
            {
                return new List<BeansListItemViewModel>();
            }

            // ConfigureAwait(false) lets the continuation resume off the calling context; the list
            // is passed straight to the loader.
            return await _beansListService.GetBeansListAsync(Device).ConfigureAwait(false);
        }
    }
}
