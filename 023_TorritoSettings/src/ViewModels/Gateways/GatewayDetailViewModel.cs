/*
 * Shows one gateway's detail page as two titled sections of menu rows and drives its removal.
 * LoadGateway picks the gateway by host name. Init then builds the rows at once with placeholder
 * values, and InitAsync fills in the remote-access status and the browser link's enabled state, so
 * Init must run first because InitAsync writes to rows it creates. Removal takes two steps: the
 * remove command raises AskForRemovalEvent, and the listener answers with CancelRemoveGateway or
 * RemoveGateway. RemoveGateway deletes the host in the cloud, reloads the gateway list and reports
 * through GatewayRemovedEvent or the error path. IsActionButtonEnabled is shared by all these
 * steps to keep the remove button inactive while a request is open.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.GatewayUpdate;
using Torrito.Core.ObjectModel;
using Torrito.Settings.Extensions;
using Torrito.Settings.Style;
using Torrito.Settings.ViewModels.Gateways.Items;
using Torrito.Settings.ViewModels.SettingsOverview;
using Torrito.Settings.ViewModels.ToolCommItems;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Settings.ViewModels.Gateways
{
    public class GatewayDetailViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised only by the remove command and only when a handler is attached; afterwards the
        /// button stays disabled until CancelRemoveGateway or the completion of RemoveGateway
        /// enables it again.
        /// </summary>
        public event EventHandler AskForRemovalEvent;
        /// <summary>
        /// Raised on the completion continuation, only after the cloud delete returned true and the
        /// gateway list was reloaded.
        /// </summary>
        public event EventHandler GatewayRemovedEvent;

        private readonly IGatewayService _gatewayService;
        private readonly IBrowserService _browserService;
        private readonly IDeviceCloudService _deviceCloudService;

        private string _title;
        private bool _isActionButtonEnabled;
        private RelayCommand _removeGatewayCommand;
        /// <summary>
        /// Maps each localized section title to its rows; because the keys are localized texts, the
        /// two section titles must localize to different strings or the second Add in Init throws.
        /// </summary>
        private Dictionary<string, List<BaseMenuItemViewModel>> _content = new Dictionary<string, List<BaseMenuItemViewModel>>();
        /// <summary>
        /// Set by LoadGateway; the row builders, the popup message and the removal path all read
        /// it, so they assume LoadGateway has run.
        /// </summary>
        private Gateway _gateway;
        /// <summary>
        /// Kept along with the connection row so InitAsync can update both after they were added to
        /// Content.
        /// </summary>
        private GatewayItemLinkViewModel _openInBrowserElement;
        private GatewayKeyValueItemViewModel _connectionElement;

        #region properties
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public Dictionary<string, List<BaseMenuItemViewModel>> Content
        {
            get { return _content; }
            // The setter raises no change notification; Init mutates the existing dictionary in
            // place and raises it for Content itself.
            set { _content = value; }
        }

        public string ShowInBrowserString =>
            "APP__SETTINGS_GATEWAY_LIST1_ENTRY1__INFO".Localize();

        public string TypeString =>
            "APP__SETTINGS_GATEWAY_LIST2_ENTRY1__INFO".Localize();

        public string FirmwareString =>
            "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY2__INFO".Localize();

        public string HostString =>
            "APP__SETTINGS_GATEWAY_LIST2_ENTRY2__INFO".Localize();

        public string RemoteAccessString =>
            "APP__SETTINGS_GATEWAY_LIST2_ENTRY3__INFO".Localize();

        public string AppliancesString =>
            "APP__SETTINGS_GATEWAY_LIST2_ENTRY4__INFO".Localize();

        public string AddAnotherDeviceString =>
            "APP__SETTINGS_GATEWAY_LIST1_ENTRY2__INFO".Localize();

        public string RemoveGatewayString =>
            "APP__SETTINGS_GATEWAY_BUTTON_LABEL__INFO".Localize();

        public string RemoveQiviconString =>
            "APP__SETTINGS_QIVICON_BUTTON_LABEL__INFO".Localize();

        public string TitleGateway =>
            "APP__SETTINGS_GATEWAY_NAV_TITLE_LABEL1__INFO".Localize();

        public string TitleQivicon =>
            "APP__DEVICE_SCANNER_GATEWAY_QIVICON_TITLE__INFO".Localize();

        public string GatewaySettingsTitle =>
            "APP__MENU_GATEWAY_SETTINGS_SECTION_TITLE".Localize();

        public string GatewayInfoTitle =>
            "APP__MENU_GATEWAY_INFO_SECTION_TITLE".Localize();

        public string PlaceholderGatewayConnection =>
            "APP__SETTINGS_GATEWAY_PLACEHOLDER_HOST__INFO".Localize();

        public string RemoveGatewayPopupTitle =>
            "APP__REMOVE_APPLIANCE_ALERT_TITLE__INFO".Localize();

        /// <summary>
        /// Reads _gateway, so it is only meaningful after LoadGateway; the gateway name fills the
        /// localized description's format placeholder.
        /// </summary>
        public string RemoveGatewayPopupMessage =>
            string.Format("APP__REMOVE_APPLIANCE_ALERT_DESCRIPTION__INFO".Localize(), _gateway.GetName());

        public string RemoveGatewayPopupButtonPositive =>
            "APP__DIALOG_OK_BUTTON".Localize();

        public string RemoveGatewayPopupButtonNegative =>
            "APP__ABBRECHEN".Localize();

        public string RemoteAccessConnectedString =>
            "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE1__INFO".Localize();

        public string RemoteAccessNotConnectedString =>
            "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE2__INFO".Localize();

        public string RemoteAccessPendingString =>
            "APP__APPLIANCES_DEVICENAME_LIST4_ENTRY1_VALUE3__INFO".Localize();

        /// <summary>
        /// True from construction, false while removal is being confirmed or running and after a
        /// successful removal, true again on cancel or failure.
        /// </summary>
        public bool IsActionButtonEnabled
        {
            get { return _isActionButtonEnabled; }
            set
            {
                SetProperty(ref _isActionButtonEnabled, value);
            }
        }

        /// <summary>
        /// Set only in SetTitle and raises no change notification, so a view has to read it after
        /// LoadGateway.
        /// </summary>
        public string ActionButtonTitle { get; private set; }
        #endregion

        #region commands
        public ICommand RemoveGatewayCommand
        {
            get
            {
                // Created on first read, and the same instance is returned afterwards.
                return _removeGatewayCommand ?? (_removeGatewayCommand = new RelayCommand(AskForGatewayRemoval));
            }
        }
        #endregion

        #region constructor
        public GatewayDetailViewModel(
            IGatewayService gatewayService,
            IBrowserService browserService,
            IDeviceCloudService deviceCloudService)
            :base(null)
        {
            _gatewayService = gatewayService ?? throw new ArgumentNullException(nameof(gatewayService));
            _browserService = browserService ?? throw new ArgumentNullException(nameof(browserService));
            _deviceCloudService = deviceCloudService ?? throw new ArgumentNullException(nameof(deviceCloudService));

            IsActionButtonEnabled = true;
        }
        #endregion

        #region Public methods
        public async Task LoadGateway(string hostName)
        {
            // Null entries and a null Gateways list are tolerated; the first gateway whose
            // HostName matches exactly wins, so later duplicates are ignored.
            _gateway = _gatewayService.Gateways?.FirstOrDefault(item => item?.HostName == hostName);
            if (_gateway == null)
            {
                // Reached when nothing matches, including an empty or missing list; _gateway is
                // then left null and no rows are rebuilt.
                throw new ArgumentNullException(nameof(_gateway));
            }

            Init();
            // ConfigureAwait(false) only affects what runs after InitAsync completes; the status
            // updates in InitAsync resume on the calling context.
            await InitAsync().ConfigureAwait(false);
        }
        #endregion

        #region Init
        private void Init()
        {
            // Clearing first lets LoadGateway run again for another host without Add throwing on
            // the existing section keys.
            Content.Clear();

            SetTitle();

            AddGatewaySettingSection();
            AddInformationSection();

            OnPropertyChanged(nameof(Content));
        }

        private async Task InitAsync()
        {
            // The two service calls run one after the other; an exception from either propagates
            // to the LoadGateway caller and leaves both rows as Init created them.
            var cloudStatus = await _gatewayService.GetCloudStatus(_gateway.HostName);
            var isReachable = await _gatewayService.IsGatewayReachable(_gateway.HostName);

            // Any other status value leaves the placeholder text that AddInformationSection put in
            // the row.
            switch (cloudStatus)
            {
                case CloudStatusEnum.Connected:
                    _connectionElement.Value = RemoteAccessConnectedString;
                    break;

                case CloudStatusEnum.NotConnected:
                    _connectionElement.Value = RemoteAccessNotConnectedString;
                    break;

                case CloudStatusEnum.Pending:
                    _connectionElement.Value = RemoteAccessPendingString;
                    break;
            }

            // The link row was created enabled, so it stays usable until this line runs.
            _openInBrowserElement.IsEnabled = isReachable;
        }

        public void CancelRemoveGateway()
        {
            // Undoes the disabling done by AskForGatewayRemoval when the confirmation is declined.
            IsActionButtonEnabled = true;
        }
        #endregion

        #region private methods
        private void SetTitle()
        {
            // A type other than these two leaves Title and ActionButtonTitle as they were: null on
            // a first load, the previous gateway's texts on a reload.
            switch (_gateway.Type)
            {
                case GatewayType.Qivicon:
                    Title = TitleQivicon;
                    ActionButtonTitle = RemoveQiviconString;
                    break;

                case GatewayType.XGW3000:
                    Title = TitleGateway;
                    ActionButtonTitle = RemoveGatewayString;
                    break;
            }
        }

        private void AddGatewaySettingSection()
        {
            var elements = new List<BaseMenuItemViewModel>();

            // Both flags are true: the row shows its accessory and starts enabled until InitAsync
            // applies the reachability result.
            _openInBrowserElement = new GatewayItemLinkViewModel(
                ShowInBrowserString, new RelayCommand(OpenInBrowser), true, true);
            elements.Add(_openInBrowserElement);

            Content.Add(GatewaySettingsTitle, elements);
        }

        private void AddInformationSection()
        {
            var elements = new List<BaseMenuItemViewModel>();

            // The type row shows the type the gateway reports, or the placeholder text when it
            // reported none.
            string type = _gateway.HostType ?? PlaceholderGatewayConnection;
            elements.Add(new GatewayKeyValueItemViewModel(TypeString, type));

            elements.Add(new GatewayKeyValueItemViewModel(HostString, _gateway.HostName));

            // Starts with the placeholder text; InitAsync later replaces it with the localized
            // status.
            _connectionElement = new GatewayKeyValueItemViewModel(RemoteAccessString, PlaceholderGatewayConnection);
            elements.Add(_connectionElement);

            // A null device list gives zero appliance rows.
            var count = _gateway.Devices?.Count ?? 0;
            for (int i = 0; i < count; i++)
            {
                Device device = _gateway.Devices[i];
                // AppliancesString serves as a format string with a 1-based number, so three
                // devices yield rows numbered 1, 2 and 3, each paired with that device's name.
                elements.Add(new GatewayKeyValueItemViewModel(string.Format(AppliancesString, i + 1), device.GetName()));
            }

            Content.Add(GatewayInfoTitle, elements);
        }
        #endregion

        #region Commands
        private void OpenInBrowser(object obj)
        {
            // _hostUrl is the host name behind a plain http scheme, or null if no gateway is
            // loaded.
            _browserService.OpenBrowser(_hostUrl);
        }

        private void AskForGatewayRemoval(object obj)
        {
            // Without a handler nothing happens and the button stays enabled, since no listener
            // could answer with cancel or remove.
            if (AskForRemovalEvent != null)
            {
                // Disabled before the event is raised so a second tap cannot open another
                // confirmation while this one is pending.
                IsActionButtonEnabled = false;
                AskForRemovalEvent.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Remove Gateway
        public void RemoveGateway()
        {
            // Runs without awaiting; the outcome is handled in the continuation, which runs on the
            // calling context when there is one.
            IsActionButtonEnabled = false;

            DoRemoveGatewayAsync()
                .ContinueWith(HandleGatewayRemovedResult, SynchronizationContext.Current != null
                    ? TaskScheduler.FromCurrentSynchronizationContext()
                    : TaskScheduler.Current);
        }

        private async Task<bool> DoRemoveGatewayAsync()
        {
            // Cleared only in HandleGatewayRemovedResult, on both success and failure.
            IsDataLoading = true;

            var result = await _deviceCloudService.DeleteHostAsync(_gateway.HostName);            
            // A false result skips the reload and is returned as a failure.
            if (result)
            {
                // An exception from the reload faults the task even though the host was already
                // deleted, so the handler reports an error.
                await _gatewayService.ReloadGateways().ConfigureAwait(false);
            }

            return result;
        }

        private void HandleGatewayRemovedResult(Task<bool> task)
        {
            // The flags are reset first so the failure path leaves the button usable for another
            // attempt.
            IsActionButtonEnabled = true;
            IsDataLoading = false;

            // Exception is checked first so Result is not read on a faulted task; a plain false
            // result reports the empty message with a null exception.
            if (task.Exception != null || task.Result == false)
            {
                OnErrorOccured(this, new ErrorEventArgs(string.Empty, task.Exception));
                return;
            }

            // Disabled again after success so the button stays inactive for a gateway that no
            // longer exists.
            IsActionButtonEnabled = false;
            GatewayRemovedEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region UriScheme
        private string _hostUrl
        {
            get
            {
                // Returns null when LoadGateway has not selected a gateway.
                if (_gateway == null)
                    return null;

                return $"http://{_gateway.HostName}";
            }
        }
        #endregion
    }
}
