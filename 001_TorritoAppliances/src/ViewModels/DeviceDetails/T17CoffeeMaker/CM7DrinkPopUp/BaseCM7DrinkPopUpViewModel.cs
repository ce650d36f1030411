/*
 * Drives a CM7 drink pop-up: it tracks the chosen drink program, shows a title and an
 * action-required hint from the appliance model, and starts the drink. StartDrink marks data as
 * loading and queues WriteProgramId as a device write. WriteProgramId gets its parameters from the
 * virtual GetWriteRequestParameters, which subclasses extend, and sends a start-with-parameters
 * request. Loading is cleared again when the appliance reports State ON, through
 * _appliance_PropertyChanged and StateChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Appliances.Properties;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Telemetry;
using TorritoAppSpec = Torrito.Core.Model.Model.Devices.AppSpec.AppSpec;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public abstract class BaseCM7DrinkPopUpViewModel : BaseMobileControlDeviceViewModel
    {
        #region !! Properties

        /// <summary>
        /// Reinterprets CurrentDrinkProgramId as a DrinkType, so program ids and DrinkType values
        /// must share the same numbers.
        /// </summary>
        public DrinkType DrinkType
        {
            get { return (DrinkType) this.CurrentDrinkProgramId; }
        }

        public long CurrentDrinkProgramId { get; set; }
        
        public string CurrentProgramName { get; set; }

        public float LoopStartProgress
        {
            get { return 0.738f; }
        }

        public float LoopEndProgress
        {
            get { return 0.832f; }
        }

        /// <summary>
        /// When the device is programmed without mobile control, the fixed disabled heading
        /// replaces the program name.
        /// </summary>
        public string Title
        {
            get
            {
                if (DeviceIsProgrammedWithoutMobileControl)
                {
                    return LocalizedMobileControlDisabledTitle;
                }
                return CurrentProgramName;
            }
        }

        /// <summary>
        /// True when the CM7 model is not available yet, and true when its Info is missing or
        /// non-zero; only an Info value of 0 hides the message.
        /// </summary>
        public bool IsActionRequiredMessageEnabled
        {
            get
            {
                var model = CM7ApplianceModel;
                if (model == null)
                {
                    return true;
                }
                return model.Info?.Value != 0;
            }
        }

        private bool _isProgramFinished = false;

        public bool IsProgramFinished
        {
            get { return this._isProgramFinished; }
            set { this.SetProperty(ref this._isProgramFinished, value); }
        }

        public string LocalizedStartButtonTitle => "APP__HOTBUTTON_START".Localize();
        public string LocalizedMobileControlDisabledTitle => "APP__CM7_POPUP_HEADING_MOBILE_CONTROL__INFO".Localize();
        public string LocalizedMobileControlDisabledSubTitle => "APP__CM7_POPUP_TEXT_MOBILE_CONTROL__INFO".Localize();

        #endregion

        #region !! Construction
        public BaseCM7DrinkPopUpViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository,
            IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, IToastService toastService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
        }
        #endregion

        #region !! Methods

        /// <summary>
        /// Ends the loading state started by StartDrink once the appliance reports ON; other states
        /// leave the flag unchanged.
        /// </summary>
        private void StateChanged()
        {
            if (this.State == StatusEnum.ON)
            {
                base.IsDataLoading = false;
            }
        }

        /// <summary>
        /// Base handling runs first. Title and IsActionRequiredMessageEnabled are computed
        /// properties, so a ProgramId change must raise their notifications here for bindings to
        /// refresh.
        /// </summary>
        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base._appliance_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(this.State):
                    StateChanged();
                    break;
                case nameof(this.ProgramId):
                    this.OnPropertyChanged(nameof(IsActionRequiredMessageEnabled));
                    this.OnPropertyChanged(nameof(Title));
                    break;
            }
        }

        public CM7ApplianceModel CM7ApplianceModel
        {
            get
            {
                return GetApplianceModel<CM7ApplianceModel>();
            }
        }

        /// <summary>
        /// Exposes the CM7 model to the base class; RegisterApplianceObserver registers for the
        /// same CM7ApplianceModel type.
        /// </summary>
        internal override ApplianceModel ApplianceModel => CM7ApplianceModel;

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<CM7ApplianceModel>();
        }

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            return null;
        }

        /// <summary>
        /// The write runs later through the queue; IsDataLoading stays true until StateChanged sees
        /// State ON.
        /// </summary>
        public void StartDrink()
        {
            IsDataLoading = true;
            this.Enqueue(WorkItem.WriteToDevice, WriteProgramId, true);
        }

        private async Task WriteProgramId()
        {
            // ProgId is added only if an override dropped it, since Dictionary.Add would throw on
            // a duplicate key.
            var requestParameters = GetWriteRequestParameters();
            if (!requestParameters.ContainsKey(ParameterName.ProgId))
            {
                requestParameters.Add(ParameterName.ProgId, CurrentDrinkProgramId);
            }            
            await SendWriteRequest(AppliancePropertyType.StartWithParametersProcess, requestParameters);
        }

        /// <summary>
        /// Override point for extra parameters; overrides should call this and must not add ProgId
        /// again, or Add throws ArgumentException.
        /// </summary>
        protected virtual Dictionary<ParameterName, object> GetWriteRequestParameters()
        {
            var parameters = new Dictionary<ParameterName, object>();
            parameters.Add(ParameterName.ProgId, CurrentDrinkProgramId);
            return parameters;
        }
        #endregion
    }
}
