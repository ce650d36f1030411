/*
 * Maps a pairing view model to the fragment that displays it. CreateFragment first hands the view
 * model to ViewModelCache, then selects a fragment class by the runtime type of the view model,
 * passing the view model to that fragment's constructor. Any view model that matches no listed
 * type, including null, ends in an ArgumentException.
 */
using System;
using Android.Support.V4.App;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Appliances.Droid.Fragments.Pairing.WorkflowSteps.Info;
using Torrito.Appliances.Droid.Fragments.Pairing.Base;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class PairingFragmentFactory
    {
        public static Fragment CreateFragment(BasePairingViewModel viewModel)
        {
            // Runs before the type check, so the view model is handed to the cache even when no
            // case matches and the method then throws.
            Torrito.Application.Droid.Base.ViewModelCache.Instance.Put(viewModel, "BasePairingViewModel");

            // Cases are tested from top to bottom, and the first type the view model matches
            // decides the fragment. A more general type placed above a type derived from it would
            // make the derived case unreachable, which the compiler rejects. New cases for
            // subclasses must therefore go above their base types.
            switch (viewModel)
            {
                case ApplianceHotspotPasswordViewModel _:
                    // The as cast cannot yield null here, because the case has already matched
                    // this type. It only supplies the typed argument the generic password fragment
                    // needs.
                    return new BasePasswordFragment<ApplianceHotspotPasswordViewModel>(viewModel as ApplianceHotspotPasswordViewModel);
                case ApplianceMountingViewModel applianceMountingViewModel:
                    return new ApplianceMountingFragment(applianceMountingViewModel);
                case PairApplianceViewModel pairApplianceViewModel:
                    return new PairApplianceFragment(pairApplianceViewModel);
                case ConnectToApplianceViewModel connectToApplianceViewModel:
                    return new ConnectToApplianceFragment(connectToApplianceViewModel);
                case HiddenHomeNetworkViewModel hiddenHomeNetworkViewModel:
                    return new HiddenHomeNetworkFragment(hiddenHomeNetworkViewModel);
                case HomeNetworkPasswordViewModel _:
                    return new BasePasswordFragment<HomeNetworkPasswordViewModel>(viewModel as HomeNetworkPasswordViewModel);
                case GenericPairingHowTo2ViewModel genericPairingHowTo2ViewModel:
                    return new GenericPairingHowTo2Fragment(genericPairingHowTo2ViewModel);
                case BasePairingImageViewModel basePairingImageViewModel:
                    return new BasePairingImageFragment(basePairingImageViewModel);
                case SelectApplianceTypeViewModel selectApplianceTypeViewModel:
                    return new SelectApplianceTypeFragment(selectApplianceTypeViewModel);
                case SelectApplianceModelTypeViewModel selectApplianceModelTypeViewModel:
                    return new SelectApplianceModelTypeFragment(selectApplianceModelTypeViewModel);
                case SelectApplianceHotspotViewModel selectApplianceHotspotViewModel:
                    return new SelectApplianceHotspotFragment(selectApplianceHotspotViewModel);
                case SelectHomeNetworkViewModel selectHomeNetworkViewModel:
                    return new SelectHomeNetworkFragment(selectHomeNetworkViewModel);
                case SelectLocalApplianceViewModel selectLocalApplianceViewModel:
                    return new SelectLocalApplianceFragment(selectLocalApplianceViewModel);
                case PairingSuccessViewModel pairingSuccessViewModel:
                    return new PairingSuccessFragment(pairingSuccessViewModel);
                case WifiInformationViewModel wifiInformationViewModel:
                    return new WifiInformationFragment(wifiInformationViewModel);
                case PairingWelcomeViewModel pairingWelcomeViewModel:
                    return new PairingWelcomeFragment(pairingWelcomeViewModel);
                case PairingSelectPairingModeViewModel pairingSelectPairingModeViewModel:
                    return new PairingSelectPairingModeFragment(pairingSelectPairingModeViewModel);
                case GatewayNeedsUpdateErrorViewModel gatewayNeedsUpdateErrorViewModel:
                    return new GatewayNeedsUpdateErrorFragment(gatewayNeedsUpdateErrorViewModel);
                case BaseErrorViewModel baseErrorViewModel:
                    return new BaseErrorFragment<BaseErrorViewModel>(baseErrorViewModel);
                case BasePairingHintViewModel basePairingHintViewModel:
                    return new BasePairingHintFragment(basePairingHintViewModel);
                case BasePairingImageHintViewModel basePairingImageHintViewModel:
                    return new BasePairingImageHintFragment(basePairingImageHintViewModel);
                case BasePairingPagingViewModel basePairingPagingViewModel:
                    return new BasePairingPagingFragment<BasePairingPagingViewModel>(basePairingPagingViewModel);
                // Reached by null as well, because type patterns never match a null reference.
                default:
                    throw new ArgumentException();
            }
        }
    }
}
