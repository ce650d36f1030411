/*
 * Decides which screen of an appliance pairing wizard comes next, or which earlier screen a back
 * step returns to, from the current step, the shared flags in PairingStateService and the
 * platform. CreateInitialStep clears that shared state and returns the first step; callers then
 * keep passing the current step to CreateForwardNavigationTarget to get a fresh view model for the
 * next one. Both directions first try a separate table that applies only when a tumble dryer or
 * washing machine model is selected. When that table returns null, they fall back to the general
 * table. Forward navigation returns new instances, while back navigation returns only a Type.
 */
using Torrito.Appliances.Models;
using static Torrito.Appliances.Models.Pairing.PairingState;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Base;
using Torrito.Application.Base.DependencyInjection;
using Torrito.Core;
using Torrito.Core.Model;
using System;
using Torrito.Core.Appliances.Interfaces;
using Torrito.Core.Appliances.Appliances;
using Torrito.Appliances.ViewModels.Abstractions;
using Torrito.Core.Model.ApplianceSupport;

namespace Torrito.Appliances.Services.Pairing
{
    public static class PairingWorkflowService
    {
        /// <summary>
        /// Evaluated once, when the class is first used, and true only when the platform is iOS. It
        /// picks between letting the app choose the appliance hotspot
        /// (SelectApplianceHotspotViewModel, ApplianceHotspotPasswordViewModel) and the fabrication
        /// number and connection info screens used elsewhere.
        /// </summary>
        public static readonly bool PlatformSupportsConnectToApplianceWifi = GlobalAppContext.Instance.PlatformHelper.Platform == PlatformEnum.iOS;

        public static BasePairingViewModel CreateInitialStep()
        {
            // The reset has to happen before the first step is created, so that flags such as
            // Error, SelectedLocalAppliance or GenericPairing left over from an earlier run cannot
            // steer the new run's navigation.
            PairingStateService.ResetState();
            return new SelectApplianceTypeViewModel(GlobalAppContext.Instance.PlatformServiceLocator.TelemetryService);
        }

        /// <summary>
        /// The model-specific table is asked first because it maps some of the same step types
        /// differently. With a washing machine selected, SelectApplianceModelTypeViewModel leads to
        /// WifiInformationViewModel instead of FindApplianceModelNameViewModel or
        /// PairingWelcomeViewModel.
        /// </summary>
        public static BasePairingViewModel CreateForwardNavigationTarget(BasePairingViewModel currentStep)
        {
            var currentStepForNewPairingFlow = CreateForwardNavigationTargetForNewPairingFlow(currentStep);
            if (currentStepForNewPairingFlow != null)
            {
                return currentStepForNewPairingFlow;
            }
            else
            {
                if (currentStep is SelectApplianceTypeViewModel)
                {

                    // The checks run in order, so an available model list wins over gateway
                    // pairing. Gateway pairing skips the welcome screen and goes straight to
                    // pairing.
                    if (PairingStateService.ApplianceModelsExist)
                    {
                        return new SelectApplianceModelTypeViewModel();
                    }

                    if (PairingStateService.GatewayPairing)
                    {
                        return new PairApplianceViewModel();
                    }

                    return new PairingWelcomeViewModel();
                }
                else if (currentStep is SelectApplianceModelTypeViewModel)
                {
                    if (PairingStateService.ShouldShowModelNameInfo)
                    {
                        return new FindApplianceModelNameViewModel();
                    }

                    return new PairingWelcomeViewModel();
                }
                else if (currentStep is PairingWelcomeViewModel)
                {
                    // When the local appliance selection is skipped, generic pairing starts its
                    // how-to screens and any other pairing starts the appliance networking
                    // instructions.
                    if (PairingStateService.ShouldSkipSelectLocalApplianceStep)
                    {
                        return PairingStateService.GenericPairing ?
                            (BasePairingViewModel)new GenericPairingHowTo1ViewModel() :
                            new EnableApplianceNetworkingViewModel();
                    }
                    return new SelectLocalApplianceViewModel();
                }
                else if (currentStep is SelectLocalApplianceViewModel)
                {
                    // An already selected local appliance needs no hotspot steps, so pairing
                    // starts at once. Without one, the flow goes on as if the selection step had
                    // been skipped.
                    if (PairingStateService.SelectedLocalAppliance != null)
                    {
                        return new PairApplianceViewModel();
                    }
                    return PairingStateService.GenericPairing ?
                        (BasePairingViewModel)new GenericPairingHowTo1ViewModel() :
                        new EnableApplianceNetworkingViewModel();
                }
                else if (currentStep is WPSHowTo1ViewModel)
                {
                    return new WPSHowTo2ViewModel();
                }
                else if (currentStep is WPSHowTo2ViewModel)
                {
                    return new PairApplianceViewModel();
                }
                else if (currentStep is GenericPairingHowTo1ViewModel)
                {
                    return new GenericPairingHowTo2ViewModel();
                }
                else if (currentStep is GenericPairingHowTo2ViewModel)
                {
                    // On iOS the app goes on to list appliance hotspots. On other platforms the
                    // user is shown how to join the hotspot by hand.
                    return PlatformSupportsConnectToApplianceWifi
                        ? (BasePairingViewModel)new SelectApplianceHotspotViewModel()
                        : (BasePairingViewModel)new ApplianceHotspotConnectionInfoViewModel();
                }
                else if (currentStep is ApplianceMountingViewModel)
                {
                    return new EnableApplianceNetworkingViewModel();
                }
                else if (currentStep is EnableApplianceNetworkingViewModel)
                {
                    // Off iOS the fabrication number is asked for first, and
                    // FabricationNumberViewModel then leads on to the connection info screen.
                    return PlatformSupportsConnectToApplianceWifi
                        ? (BasePairingViewModel)new SelectApplianceHotspotViewModel()
                        : (BasePairingViewModel)new FabricationNumberViewModel();
                }
                else if (currentStep is SelectApplianceHotspotViewModel)
                {
                    // An empty Wi-Fi scan takes precedence over both the generic and non-generic
                    // next steps.
                    if (PairingStateService.WifiNetworkScanHasNoResults)
                    {
                        return new ScanApplianceHotspotErrorViewModel();
                    }
                    return PairingStateService.GenericPairing ?
                        (BasePairingViewModel)new ApplianceHotspotPasswordViewModel() :
                        new FabricationNumberViewModel();
                }
                else if (currentStep is FabricationNumberViewModel)
                {
                    return PlatformSupportsConnectToApplianceWifi ?
                        (BasePairingViewModel)new ApplianceHotspotPasswordViewModel() :
                        new ApplianceHotspotConnectionInfoViewModel();
                }
                else if (currentStep is ApplianceHotspotPasswordViewModel ||
                            currentStep is ApplianceHotspotConnectionInfoViewModel)
                {
                    return new ConnectToApplianceViewModel();
                }
                else if (currentStep is ConnectToApplianceViewModel)
                {
                    // A failed hotspot connection goes to the error screen. Its back target is set
                    // in BackNavigationTargetType, so the user returns to the password or
                    // connection info screen.
                    if (PairingStateService.ConnectToApplianceFailed)
                    {
                        return new ApplianceHotspotConnectionErrorViewModel();
                    }
                    return PlatformSupportsConnectToApplianceWifi ?
                        (BasePairingViewModel)new SelectHomeNetworkViewModel() :
                        new ApplianceHotspotConnectionSuccessViewModel();
                }
                else if (currentStep is ApplianceHotspotConnectionSuccessViewModel)
                {
                    return new SelectHomeNetworkViewModel();
                }
                else if (currentStep is SelectHomeNetworkViewModel)
                {
                    if (PairingStateService.HiddenHomeNetwork)
                    {
                        return new HiddenHomeNetworkViewModel();
                    }
                    // TargetWifiNetwork and its WifiNetwork are read without a null check, so a
                    // home network must already be chosen unless HiddenHomeNetwork is set. Open
                    // networks need no password and go straight to pairing.
                    return PairingStateService.TargetWifiNetwork.WifiNetwork.Security == WifiSecurityProtocol.Open ?
                        (BasePairingViewModel)new PairApplianceViewModel() :
                        new HomeNetworkPasswordViewModel();
                }
                else if (currentStep is HomeNetworkPasswordViewModel ||
                         currentStep is HiddenHomeNetworkViewModel)
                {
                    return new PairApplianceViewModel();
                }
                else if (currentStep is CloudConnectionErrorViewModel ||
                         currentStep is HomeNetworkConnectionErrorViewModel)
                {
                    // Both the home network error and the cloud error lead to a reset screen, in
                    // its generic variant when GenericPairing is set.
                    return PairingStateService.GenericPairing ?
                        (BasePairingViewModel)new GenericPairingResetApplianceViewModel() :
                        new ResetApplianceViewModel();
                }
                else if (currentStep is PairApplianceViewModel)
                {
                    // The order decides the outcome when several conditions hold. For example,
                    // Error == JoinCloudError together with GatewayNeedsUpdate == true gives
                    // CloudConnectionErrorViewModel, because the error checks come first. Finding
                    // several appliances in the prescan sends the user back to choose one. Only
                    // when none of the conditions hold is the result success.
                    if (PairingStateService.Error == PairingError.JoinHomeNetworkError)
                    {
                        return new HomeNetworkConnectionErrorViewModel();
                    }
                    if (PairingStateService.Error == PairingError.JoinCloudError)
                    {
                        return new CloudConnectionErrorViewModel();
                    }
                    if (PairingStateService.GatewayNeedsUpdate)
                    {
                        return new GatewayNeedsUpdateErrorViewModel();
                    }
                    if (PairingStateService.FoundMultipleAppliancesDuringPrescan)
                    {
                        return new SelectLocalApplianceViewModel();
                    }

                    return new PairingSuccessViewModel();
                }
                // Every step type not matched above throws, including screens that the table
                // itself returns, such as PairingSuccessViewModel,
                // GatewayNeedsUpdateErrorViewModel, ScanApplianceHotspotErrorViewModel,
                // FindApplianceModelNameViewModel and ResetApplianceViewModel.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Returns null when no tumble dryer or washing machine model is selected, or when the step
        /// is not one of those listed here. In both cases the caller uses the general table.
        /// </summary>
        private static BasePairingViewModel CreateForwardNavigationTargetForNewPairingFlow(BasePairingViewModel currentStep)
        {
            if (PairingStateService.IsTumbleDryerOrWashingMachineModelSelected())
            {
                if (currentStep is SelectApplianceModelTypeViewModel)
                {
                    return new WifiInformationViewModel();
                }
                else if (currentStep is WifiInformationViewModel)
                {
                    return new EnableNewApplianceNetworkingViewModel();
                }
                else if (currentStep is EnableNewApplianceNetworkingViewModel)
                {
                    return new PairingSelectPairingModeViewModel();
                }
                else if (currentStep is PairingSelectPairingModeViewModel)
                {
                    // WPS pairing in this flow starts at the second WPS how-to screen, since
                    // WPSHowTo1ViewModel is never reached here.
                    return PairingStateService.WPSPairing ?
                        (BasePairingViewModel)new WPSHowTo2ViewModel() :
                        new WLANHowToViewModel();
        }
                else if (currentStep is WPSHowTo2ViewModel)
                {
                    return new PairApplianceViewModel();
                }
                else if (currentStep is WLANHowToViewModel)
                {
                    // Same platform split as after EnableApplianceNetworkingViewModel in the
                    // general table: hotspot selection on iOS, fabrication number elsewhere.
                    return PlatformSupportsConnectToApplianceWifi
                        ? (BasePairingViewModel)new SelectApplianceHotspotViewModel()
                        : (BasePairingViewModel)new FabricationNumberViewModel();
                }
                else if (currentStep is SelectLocalApplianceViewModel)
                {
                    // Without a selected appliance this flow returns to the WLAN how-to instead of
                    // the general flow's networking or generic how-to screens.
                    if (PairingStateService.SelectedLocalAppliance != null)
                    {
                        return new PairApplianceViewModel();
                    }
                    return new WLANHowToViewModel();
                }
            }
            return null;
        }

        #region Navigation

        /// <summary>
        /// Returns only the type of the screen to go back to, and only for steps whose back target
        /// is not simply the previous screen. It returns null when neither table has a rule for the
        /// step.
        /// </summary>
        public static Type BackNavigationTargetType(BasePairingViewModel currentStep)
        {
            var currentStepForNewPairingFlow = BackNavigationTargetTypeForNewPairingFlow(currentStep);
            if (currentStepForNewPairingFlow != null)
            {
                return currentStepForNewPairingFlow;
            }
            else
            {
                if (currentStep is EnableApplianceNetworkingViewModel || currentStep is GenericPairingHowTo1ViewModel)
                {
                    return typeof(PairingWelcomeViewModel);
                }
                else if (currentStep is ResetApplianceViewModel || currentStep is GenericPairingResetApplianceViewModel)
                {
                    // WPS pairing without a local appliance goes back to the first WPS how-to. A
                    // selected local appliance means the hotspot steps were skipped, so back leads
                    // to the welcome screen. Otherwise it returns to the start of the generic or
                    // non-generic instructions, matching the reset screen's variant.
                    if (PairingStateService.WPSPairing && PairingStateService.SelectedLocalAppliance == null)
                    {
                        return typeof(WPSHowTo1ViewModel);
                    }
                    if (PairingStateService.SelectedLocalAppliance != null)
                    {
                        return typeof(PairingWelcomeViewModel);
                    }
                    return currentStep is GenericPairingResetApplianceViewModel ?
                        typeof(GenericPairingHowTo1ViewModel) :
                        typeof(EnableApplianceNetworkingViewModel);
                }
                else if (currentStep is ApplianceHotspotConnectionErrorViewModel)
                {
                    // Goes back to whichever screen led to ConnectToApplianceViewModel on this
                    // platform, as chosen in CreateForwardNavigationTarget.
                    return PlatformSupportsConnectToApplianceWifi ?
                        typeof(ApplianceHotspotPasswordViewModel) :
                        typeof(ApplianceHotspotConnectionInfoViewModel);
                }
                return null;
            }
        }

        /// <summary>
        /// Mirrors the back rules of BackNavigationTargetType for the washer and dryer flow. It
        /// returns null when that model is not selected or the step has no rule here.
        /// </summary>
        private static Type BackNavigationTargetTypeForNewPairingFlow(BasePairingViewModel currentStep)
        {
            if (PairingStateService.IsTumbleDryerOrWashingMachineModelSelected())
            {
                if (currentStep is GenericPairingHowTo1ViewModel)
                {
                    return typeof(WLANHowToViewModel);
                }
                else if (currentStep is ResetApplianceViewModel || currentStep is GenericPairingResetApplianceViewModel)
                {
                    // The same three cases as in the general table, mapped to this flow's screens:
                    // WPSHowTo2ViewModel for WPS, the pairing mode choice when a local appliance
                    // was selected, and otherwise the generic how-to or the WLAN how-to.
                    if (PairingStateService.WPSPairing && PairingStateService.SelectedLocalAppliance == null)
                    {
                        return typeof(WPSHowTo2ViewModel);
                    }
                    else if (PairingStateService.SelectedLocalAppliance != null)
                    {
                        return typeof(PairingSelectPairingModeViewModel);
                    }
                    else
                    {
                        return currentStep is GenericPairingResetApplianceViewModel ?
                            typeof(GenericPairingHowTo1ViewModel) :
                            typeof(WLANHowToViewModel);
                    }
                }
                else if (currentStep is ApplianceHotspotConnectionErrorViewModel)
                {
                    // Same platform rule as the general table, so a hotspot connection error
                    // returns to the password screen on iOS and to the connection info screen
                    // elsewhere.
                    return PlatformSupportsConnectToApplianceWifi ?
                        typeof(ApplianceHotspotPasswordViewModel) :
                        typeof(ApplianceHotspotConnectionInfoViewModel);
                }
            }
            return null;
        }
        #endregion
    }
}
