/*
 * Loads a coffee maker's extended details and turns the program ids it offers into drink list
 * items. UpdateAppSpecAsync fetches the details through the connection and stores them via
 * CoffeeMakerDetails, which raises change notification and calls the OnCoffeeMakerSet hook. It
 * then flips the loading flags and extends PossibleProgramms. Derived classes customize this
 * through OnCoffeeMakerSet and UpdateDataLoadingOnDataChange.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Telemetry;
using System.Collections.Generic;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker
{
    public abstract class BaseCoffeeMakerViewModel : MobileControlDeviceViewModel
	{
		#region !! Properties 

		public override bool OnlyShowGeneralInfo => false;

        /// <summary>
        /// Typed view of the base DeviceDetails; the getter yields null when the stored details are
        /// not a CoffeeMaker. The setter stores, notifies, then runs the hook, so overrides of
        /// OnCoffeeMakerSet already see the new value.
        /// </summary>
        public CoffeeMaker CoffeeMakerDetails
        {
            get
            {
                return this.DeviceDetails as CoffeeMaker;
            }
            protected set
            {
                this.DeviceDetails = value;
                this.OnPropertyChanged(nameof(this.CoffeeMakerDetails));
                OnCoffeeMakerSet();
            }
        }
		
		#endregion

		#region !! Construction

		/// <summary>
		/// Starts in the loading state; UpdateDataLoadingOnDataChange clears it once details
		/// arrive.
		/// </summary>
		public BaseCoffeeMakerViewModel(IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService) 
			: base(GlobalAppContext.Instance.MainThreadDispatcher, deviceRepository, restClient, telemetryService)
		{
            this.IsDataLoading = true;
            this.IsDataLoaded = false;
        }
		
		#endregion

        protected override async Task UpdateAppSpecAsync()
        {
            // The details must be stored before the flags flip and before the program list is
            // built, since UpdatePossibleProgrammsAsync reads CoffeeMakerDetails.
            this.CoffeeMakerDetails = await this.Connection.GetExtendedDetailsAsync<CoffeeMaker>().ConfigureAwait(false);
            UpdateDataLoadingOnDataChange();
            await UpdatePossibleProgrammsAsync();
        }

        protected virtual void UpdateDataLoadingOnDataChange()
        {
            this.IsDataLoading = false;
            this.IsDataLoaded = true;
        }

		#region !! Methods

        protected override async Task UpdateMobileControlAsync()
        {
        }
        
        
		public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
		{
            return null;
        }

        protected virtual void OnCoffeeMakerSet()
        {
            // Overriden in derived classes 
        }

        /// <summary>
        /// Adds one DrinkListItemViewModel for each offered id not already in the list. Existing
        /// items are never removed, so repeated calls only grow the list. Nothing is added when the
        /// details or their id list are null or empty.
        /// </summary>
        public override async Task UpdatePossibleProgrammsAsync()
        {
            if (this.PossibleProgramms == null)
                this.PossibleProgramms = new List<ProgrammSelectionItemViewModel<long>>();
            
            if (this.CoffeeMakerDetails?.PossibleProgramIds?.Value?.Any() == true)
            {
                foreach (var programmId in this.CoffeeMakerDetails.PossibleProgramIds.Value)
                {
                    try
                    {
                        // If the conversion or item creation throws, the catch below reports the
                        // raw id through telemetry and the loop moves on to the next id.
                        var programmIdConvert = Convert.ToInt64(programmId);
                        var programmItem = this.PossibleProgramms?.FirstOrDefault(i => i.ProgramId == programmIdConvert);
                        if (programmItem != null)
                            continue;
                        // These two ids are never listed.
                        if (programmIdConvert == 24030L ||
                            programmIdConvert == 24031L)
                            continue;
                        this.PossibleProgramms.Add(this.CreateProgrammItem(programmIdConvert));
                    }
                    catch (Exception)
                    {
                        this.TelemetryService.SendEvent($"{Device.DeviceIdentification.DeviceType} Could not add program id {programmId}");
                    }
                }
            }
        }

        /// <summary>
        /// The label is the localized text of the key paired with the id. If ProgramId is null, the
        /// whole ?. chain short-circuits and the text is null.
        /// </summary>
        private DrinkListItemViewModel CreateProgrammItem(long programmId)
		{
			var programmText = this.CoffeeMakerDetails?.ProgramId?.PossibleValuesLocalizationKeys.FirstOrDefault(i => i.Key == programmId).Value?.Localize();
			return new DrinkListItemViewModel(programmId, programmText)
			{
				ProgramId = programmId
			};
		}
		#endregion
	}
}
