/*
 * Keeps the answers given on each pairing screen in a PairingState object held by the
 * AppliancesModule registry entry. UpdateState copies the relevant values from whichever pairing
 * view model it is given, and the static read-only properties read them back. Every read and write
 * goes through the State property, so after a reset all getters see the new object.
 * ResetStateForFactoryReset starts a fresh state but carries over the appliance choice and
 * pairing-mode answers.
 */
using System.Collections.Generic;
using System.Linq;
using Torrito.Appliances.Models;
using Torrito.Appliances.Models.Pairing;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Base;
using Torrito.Core.ObjectModel;
using Torrito.Core.Structures;

namespace Torrito.Appliances.Services.Pairing
{
	public static class PairingStateService
	{
		/// <summary>
		/// Dispatches on the view model's runtime type. A null view model or a type with no case
		/// leaves the state unchanged.
		/// </summary>
		public static void UpdateState(BasePairingViewModel viewModel)
		{
			switch (viewModel)
			{
				case PairingWelcomeViewModel pairingWelcomeViewModel:
					State.ShouldSkipSelectLocalApplianceStep = pairingWelcomeViewModel.ShouldSkipSelectLocalApplianceStep;
					break;
				case PairingSelectPairingModeViewModel pairingSelectPairingModeViewModel:
					State.WPSPairing = pairingSelectPairingModeViewModel.WPSPairingSelected;
					State.ShouldSkipSelectLocalApplianceStep = pairingSelectPairingModeViewModel.ShouldSkipSelectLocalApplianceStep;
					break;
				case SelectApplianceTypeViewModel selectApplianceTypeViewModel:
					State.ApplianceSelection = selectApplianceTypeViewModel.SelectedApplianceType;
					State.ApplianceModelsExist = selectApplianceTypeViewModel.ApplianceModelsExist;
					State.GatewayPairing = selectApplianceTypeViewModel.SelectedApplianceTypeIsGateway;
					State.GenericPairing = selectApplianceTypeViewModel.GenericPairing;
					break;
				case SelectApplianceModelTypeViewModel selectApplianceTypeViewModel:
					// This sets ModelName on the existing ApplianceSelection object, so
					// SelectApplianceTypeViewModel must have stored a selection first; otherwise
					// State.ApplianceSelection is null and this throws.
					State.ApplianceSelection.ModelName = selectApplianceTypeViewModel.GetSelectedModelName();
					State.GenericPairing = selectApplianceTypeViewModel.GenericPairing;
					State.ShouldShowModelNameInfo = selectApplianceTypeViewModel.FindModelNameSelected;
					break;
				case SelectApplianceHotspotViewModel selectApplianceHotspotViewModel:
					State.ApplianceHotspotWLANInfo = selectApplianceHotspotViewModel.SelectedWLANInfo;
					State.WifiNetworkScanHasNoResults = selectApplianceHotspotViewModel.ScanHasNoResults;
					break;
				case ConnectToApplianceViewModel connectToApplianceViewModel:
					State.ConnectToAppliancFailed = connectToApplianceViewModel.ConnectionFailed;
					State.ApplianceInApplianceHotSpot = connectToApplianceViewModel.ApplianceInApplianceHotSpot;
					State.WifiNetworksSeenByAppliance = connectToApplianceViewModel.WifiNetworksSeenByAppliance;
					break;
				case ApplianceMountingViewModel applianceMountingViewModel:
					State.Mounting = applianceMountingViewModel.SelectedMounting;
					break;
				case ApplianceHotspotPasswordViewModel applianceHotspotPasswordViewModel:
					State.ApplianceHotspotPassword = applianceHotspotPasswordViewModel.Password;
					break;
				case SelectHomeNetworkViewModel selectHomeNetworkViewModel:
					State.HiddenHomeNetwork = selectHomeNetworkViewModel.HiddenHomeNetworkSelected;
					// Several screens write TargetWifiNetwork: this one, the hidden-network screen
					// and the local-appliance screen. The value from the last screen handled wins.
					State.TargetWifiNetwork = selectHomeNetworkViewModel.SelectedWifiNetwork;
					break;
				case HiddenHomeNetworkViewModel hiddenHomeNetworkViewModel:
					State.TargetWifiNetwork = hiddenHomeNetworkViewModel.SelectedTargetNetwork;
					break;
				case HomeNetworkPasswordViewModel homeNetworkPasswordViewModel:
					// Only the password is written into the target network already stored, so a
					// network must have been selected earlier or this throws on null.
					State.TargetWifiNetwork.WifiNetwork.Password = homeNetworkPasswordViewModel.Password;
					break;
				case SelectLocalApplianceViewModel selectLocalApplianceViewModel:
					State.SelectedLocalAppliance = selectLocalApplianceViewModel.SelectedAppliance;
					// Selecting a local appliance also overwrites the target network with the one
					// that screen supplies.
					State.TargetWifiNetwork = selectLocalApplianceViewModel.TargetHomeNetwork;
					break;
				case PairApplianceViewModel pairApplianceViewModel:
					State.FoundMultipleAppliancesDuringPrescan = pairApplianceViewModel.FoundMultipleAppliancesDuringPrescan;
					State.GatewayNeedsUpdate = pairApplianceViewModel.GatewayNeedsUpdate;
					State.GatewayIPAddress = pairApplianceViewModel.GatewayIPAddress;
					State.Error = pairApplianceViewModel.Error;
					break;
			}
		}

		public static void ResetState()
		{
			// Replaces the whole object in the module instead of clearing fields, so every value
			// returns to PairingState's defaults.
			State = new PairingState();
		}

		public static void ResetStateForFactoryReset()
		{
			// These values are copied out before the state is replaced, because State points to
			// the new object once the assignment runs.
			var mounting = State.Mounting;
			var applianceSelection = State.ApplianceSelection;
			var applianceModelsExist = State.ApplianceModelsExist;
			var wPSPairing = State.WPSPairing;
			var gatewayPairing = State.GatewayPairing;
			var genericPairing = State.GenericPairing;

			State = new PairingState
			{
				ApplianceSelection = applianceSelection,
				ApplianceModelsExist = applianceModelsExist,
				Mounting = mounting,
				WPSPairing = wPSPairing,
				GatewayPairing = gatewayPairing,
				GenericPairing = genericPairing
			};
		}

		public static string ApplianceName => State.ApplianceName;

		public static ApplianceSelection ApplianceSelection => State.ApplianceSelection;

		/// <summary>
		/// Returns true only when the model-name info screen is not shown and a selected type is a
		/// washing machine or tumble dryer. It needs a non-null ApplianceSelection.
		/// </summary>
		public static bool IsTumbleDryerOrWashingMachineModelSelected()
		{
			return !ShouldShowModelNameInfo &&
				ApplianceSelection.TypeEnums.Any(type => type == Core.Model.Enums.DeviceTypeEnum.WashingMachine || type == Core.Model.Enums.DeviceTypeEnum.TumbleDryer);
		}

		public static bool ApplianceModelsExist => State.ApplianceModelsExist;

		public static bool ShouldShowModelNameInfo => State.ShouldShowModelNameInfo;

		public static bool WPSPairing => State.WPSPairing;

		public static bool GatewayPairing => State.GatewayPairing;

		public static bool ShouldSkipSelectLocalApplianceStep => State.ShouldSkipSelectLocalApplianceStep;

		public static bool GenericPairing => State.GenericPairing;

		public static bool ConnectToApplianceFailed => State.ConnectToAppliancFailed;

		public static bool HiddenHomeNetwork => State.HiddenHomeNetwork;

		public static WifiNetworkViewModel TargetWifiNetwork => State.TargetWifiNetwork;

		public static WifiNetworkViewModel ApplianceHotspotWLANInfo => State.ApplianceHotspotWLANInfo;

		public static bool WifiNetworkScanHasNoResults => State.WifiNetworkScanHasNoResults;

		public static string ApplianceHotspotPassword => State.ApplianceHotspotPassword;

		public static PairingState.ApplianceMounting? ApplianceMounting => State.Mounting;

		public static List<WifiNetworkViewModel> WifiNetworksSeenByAppliance => State.WifiNetworksSeenByAppliance;

		public static MDNSRecordTorrito ApplianceInApplianceHotSpot => State.ApplianceInApplianceHotSpot;

		public static MDNSRecordTorrito SelectedLocalAppliance => State.SelectedLocalAppliance;

		public static PairingState.PairingError? Error => State.Error;

		public static bool FoundMultipleAppliancesDuringPrescan => State.FoundMultipleAppliancesDuringPrescan;

		public static bool GatewayNeedsUpdate => State.GatewayNeedsUpdate;

		public static string GatewayIPAddress => State.GatewayIPAddress;

		#region Private methods
		/// <summary>
		/// Nothing is cached: each get or set looks up the AppliancesModule entry in the registry
		/// again.
		/// </summary>
		private static PairingState State
		{
			get => ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingState;
			set => ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingState = value;
		}
		#endregion Private methods
	}
}
