/*
 * Coffee variant of the CM7 drink pop-up: it keeps the chosen cup count and strength, both
 * defaulting to the first option, and adds them to the start request as booleans on top of the
 * base ProgId parameter.
 */
using System.Collections.Generic;
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Appliances.Properties;
using Torrito.Core.Appliances;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Telemetry;
using TorritoAppSpec = Torrito.Core.Model.Model.Devices.AppSpec.AppSpec;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpCoffeeViewModel : BaseCM7DrinkPopUpViewModel
    {
        /// <summary>
        /// The enum values match the indices passed to OnCupsChanged and OnStrengthChanged.
        /// </summary>
        public enum CoffeeStrength : int
        {
            NORMAL = 0,
            STRONG = 1
        }
        public enum CupsAmount : int
        {
            ONE = 0,
            TWO = 1
        }

        public CoffeeStrength Strength { get; private set; }

        public CupsAmount Cups { get; private set; }

        public bool SupportsOneTouchForTwo => false;
        public bool SupportsDoubleShot => false;

        #region !! Construction
        public CM7DrinkPopUpCoffeeViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService, IToastService toastService)
            : base(mainThreadDispatcher, deviceRepository, restClient, appliancesConnections, telemetryService, toastService)
        {
            this.Cups = CupsAmount.ONE;
            this.Strength = CoffeeStrength.NORMAL;
        }
        #endregion

        #region !! Methods
        /// <summary>
        /// Casts the picker value straight to the enum: 0 gives ONE, 1 gives TWO; other values are
        /// not rejected and match neither named member.
        /// </summary>
        public void OnCupsChanged(uint cupsSelected)
        {
            this.Cups = (CupsAmount)cupsSelected;
        }
        public void OnStrengthChanged(uint strengthSelected)
        {
            this.Strength = (CoffeeStrength)strengthSelected;
        }

        /// <summary>
        /// Sends flags rather than counts: Cups TWO with Strength NORMAL yields NumberOfCups true
        /// and ParameterStrengthId false, next to ProgId from the base.
        /// </summary>
        protected override Dictionary<ParameterName, object> GetWriteRequestParameters()
        {
            var parameters = base.GetWriteRequestParameters();
            parameters.Add(ParameterName.NumberOfCups, Cups == CupsAmount.TWO);
            parameters.Add(ParameterName.ParameterStrengthId, Strength == CoffeeStrength.STRONG);
            return parameters;
        }
        #endregion
    }
}
