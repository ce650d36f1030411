/*
 * Represents one gateway row in the firmware-update list and turns its update status, versions and
 * availability flag into a single localized description. Only a change to FirmwareVersion notifies
 * FirmwareVersionDescription. UpdateInProgress and UpdateAvailable are plain auto-properties, and
 * AvailableVersion notifies only itself. Changing any of these three after creation therefore does
 * not refresh a bound description.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Model.Model.GatewayUpdate;

using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.UpdateAppliances
{
    public class UpdateAppliancesListItemViewModel : ViewModelBase
    {
        public bool Id { get; set; }

        public bool UpdateAvailable { get; set; }

        public GatewayUpdateStatus UpdateInProgress { get; set; }

        private string _firmwareVersion;

        public string FirmwareVersion 
        {
            get 
            {
                return _firmwareVersion;
            } 

            set 
            {
                // The derived description is notified only when SetProperty reports a change.
                if (SetProperty(ref _firmwareVersion, value, nameof(FirmwareVersion)))
                {
                    OnPropertyChanged(nameof(FirmwareVersionDescription));
                };
            }
        }

        private string _availableVersion;

        public string AvailableVersion 
        {
            get {
                return _availableVersion;
            }
            set 
            {
                SetProperty(ref _availableVersion, value, nameof(AvailableVersion));
            }
        }

        public string DeviceName { get; set; }

        /// <summary>
        /// Precedence runs in this order: in progress, then failed, then a null firmware version
        /// (still reading), then update available, and otherwise up to date. For example, a Failed
        /// status with UpdateAvailable true returns the failed text, which is empty. A null
        /// FirmwareVersion while InProgress still shows the in-progress text.
        /// </summary>
        public string FirmwareVersionDescription 
        { 
            get
            {
                if (UpdateInProgress == GatewayUpdateStatus.InProgress)
                {
                    return _updateInProgressText;
                }

                if (UpdateInProgress == GatewayUpdateStatus.Failed)
                {
                    return _updateFailedText;
                }

                if (FirmwareVersion == null)
                {
                    return _lookingForFirmwareText;
                }

                if (UpdateAvailable)
                {
                    return _updateAvailableText;
                }
                return _firmwareUpToDateText;
            } 
        }

        /// <summary>
        /// The localized format receives the available version, not the installed one.
        /// </summary>
        private string _updateAvailableText => string.Format(Localize("APP__SETTINGS_DEVICE_UPDATES_FIRMWARE_UPDATE_AVAILABLE__INFO"), AvailableVersion);
        /// <summary>
        /// The localized format receives the installed firmware version.
        /// </summary>
        private string _firmwareUpToDateText => string.Format(Localize("APP__SETTINGS_DEVICE_UPDATES_FIRMWARE_UP_TO_DATE__INFO"), FirmwareVersion);
        private string _lookingForFirmwareText => string.Format(Localize("APP__SETTINGS_DEVICE_UPDATES_FIRMWARE_READING__INFO"));
        private string _updateInProgressText => string.Format(Localize("APP__APPLIANCE_LIST_UPDATE_IN_PROGRESS__INFO"));

        private string _updateFailedText => string.Empty;

        /// <summary>
        /// The base constructor receives null, whereas the list view model passes the main-thread
        /// dispatcher to it.
        /// </summary>
        public UpdateAppliancesListItemViewModel() : base(null) { }
    }
}
