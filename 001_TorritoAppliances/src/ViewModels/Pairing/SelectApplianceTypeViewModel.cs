/*
 * Lists the appliance types a user can pair and tracks the chosen one. The list comes from the
 * pairing configuration sorted by name; home builds then append two gateway entries after the
 * sort, so these appear last. The selection drives ContinueButtonEnabled and the configuration
 * lookups behind GenericPairing and ApplianceModelsExist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Appliances.Models.Pairing;
using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Model.Enums;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Telemetry;
namespace Torrito.Appliances.ViewModels.Pairing {

	public class SelectApplianceTypeViewModel : BasePairingViewModel {
		private readonly ITelemetryService _telemetryService;

		/// <summary>
		/// Both gateway entries share this one static type set instead of configured device types.
		/// </summary>
		private static HashSet<DeviceTypeEnum> _gatewayApplianceTypeEnums = new HashSet<DeviceTypeEnum> { (DeviceTypeEnum)int.MaxValue };
		private ApplianceSelection _xgwApplianceSelection = new ApplianceSelection("XGW3000", _gatewayApplianceTypeEnums, HostType.XGW3000, default(DeviceSubTypeEnum));
		private ApplianceSelection _qiviconApplianceSelection = new ApplianceSelection("Qivicon", _gatewayApplianceTypeEnums, HostType.Qivicon, default(DeviceSubTypeEnum));

		public SelectApplianceTypeViewModel(ITelemetryService telemetryService) {
			// Throws for a null service; ConfigurationService is already set here because field
			// initializers run before the constructor body.
			_telemetryService = telemetryService ?? throw new ArgumentNullException("telemetryService");
			Appliances = ConfigurationService.GetAppliances().OrderBy(s => s.ApplianceName).ToList();
			if (GlobalAppConfiguration.IsHome) {
				Appliances.Add(_xgwApplianceSelection);
				Appliances.Add(_qiviconApplianceSelection);
			}
		}

		public override string NavigationTitleAndroid {
			get {
				return "APP__PAIRING_SELECT_APPLIANCE_TITLE__INFO".Localize();
			}
		}

		public override string Title {
			get {
				return NavigationTitleAndroid;
			}
		}

		public string HeaderText {
			get {
				return "APP__PAIRING_SELECT_APPLIANCE_DEVICE_LIST_HEADER__INFO".Localize();
			}
		}
		public override bool BackButtonVisible {
			get {
				return false;
			}
		}

		public override bool ContinueButtonEnabled {
			get {
				return SelectedApplianceType != null;
			}
		}

		public List<ApplianceSelection> Appliances {
			get;
			private set;
		}

		public bool GenericPairing {
			get {
				// True when the configuration has no detailed pairing views for the selection.
				return !ConfigurationService.ApplianceDetailPairingViewsExist(SelectedApplianceType);
			}
		}

		public bool ApplianceModelsExist {
			get {
				return ConfigurationService.ApplianceModelsExists(SelectedApplianceType);
			}
		}

		private ApplianceSelection _selectedApplianceType;
		public ApplianceSelection SelectedApplianceType {
			get {
				return _selectedApplianceType;
			}
			set {
				// ContinueButtonEnabled is computed from the selection, so its change is announced
				// here.
				if (SetProperty(ref _selectedApplianceType, value)) {
					// Notify helper properties
					OnPropertyChanged("ContinueButtonEnabled");
				}
			}
		}

		public bool SelectedApplianceTypeIsGateway {
			get {
				// Compares with this instance's two gateway entries, which exist even in builds
				// that did not add them to the list.
				return SelectedApplianceType == this._xgwApplianceSelection || SelectedApplianceType == this._qiviconApplianceSelection;
			}
		}

		public void TrackScreen() {
			_telemetryService.SendScreenView("Pairing");
		}
	}
}
