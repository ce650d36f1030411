/*
 * Screen for choosing the appliance model from the configured list for the selected appliance,
 * with an 'other' entry appended at the end. The selected model and the FindModelNameSelected flag
 * decide GenericPairing. GetSelectedModelName turns both the 'other' entry and a missing choice
 * into null.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Services.Pairing;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels.Pairing
{
    public class SelectApplianceModelTypeViewModel : BasePairingViewModel
    {
        public override string NavigationTitleAndroid => "APP__PAIRING_SELECT_MODEL_TITLE__INFO".Localize();
        public override string Title => NavigationTitleAndroid;
        public string UnknownModelLinkText => "APP__PAIRING_SELECT_MODEL_UNKNOWN_MODEL_BUTTON__INFO".Localize();
        public string HeaderText => "APP__PAIRING_SELECT_MODEL_LIST_HEADER__INFO".Localize(_applianceName);

        private string _applianceName => ConfigurationService.GetApplianceLocalization(PairingStateService.ApplianceSelection).Localize();
        public override bool ContinueButtonEnabled => (SelectedModelType != null);
        /// <summary>
        /// False when the find-model link was used. Otherwise it is true when configuration has no
        /// detailed pairing views for this appliance and model, or when the 'other' entry is
        /// picked.
        /// </summary>
        public bool GenericPairing => FindModelNameSelected ? false : !ConfigurationService.ApplianceModelDetailPairingViewsExist(PairingStateService.ApplianceSelection, SelectedModelType) || SelectedModelType.Equals(_otherModelText);
        public bool FindModelNameSelected { get; private set; }

        private string _selectedModelType;
        public string SelectedModelType
        {
            get => _selectedModelType;
            set
            {
                if (SetProperty(ref _selectedModelType, value))
                {
                    OnPropertyChanged(nameof(ContinueButtonEnabled));
                }
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this text already exists when the
        /// constructor appends it to ApplianceModels.
        /// </summary>
        private string _otherModelText = "APP__PAIRING_SELECT_MODEL_OTHER_LISTENTRY__INFO".Localize();
        public List<string> ApplianceModels { get; private set; }

        public SelectApplianceModelTypeViewModel()
        {
            ApplianceModels = ConfigurationService.GetApplianceModelsSortedAscending(PairingStateService.ApplianceSelection);
            ApplianceModels.Add(_otherModelText);
        }

        /// <summary>
        /// Calls base.NavigateForward directly, because the override below would reset the flag to
        /// false.
        /// </summary>
        public void UnknownModelLinkTextSelected()
        {
            FindModelNameSelected = true;
            base.NavigateForward();
        }

        public override void NavigateForward()
        {
            FindModelNameSelected = false;
            base.NavigateForward();
        }

        /// <summary>
        /// Returns null when nothing is selected or when the 'other' entry is selected; otherwise
        /// it returns the chosen model text.
        /// </summary>
        public string GetSelectedModelName()
        {
            if (SelectedModelType == null) return null;
            if(SelectedModelType.Equals(_otherModelText)) return null;
            
            return SelectedModelType;
        }
    }
}
