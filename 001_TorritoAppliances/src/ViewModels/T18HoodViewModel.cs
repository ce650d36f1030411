/*
 * Shows a hood's state and sends commands to it. UpdateAppSpecAsync loads a Hood record into
 * DeviceDetails, and the getters read it with null checks, falling back to 0, false, NoValue or an
 * empty list. Section visibility combines VisibleFields with whether the device status is OFF.
 * Each write method sends a value through Connection.WriteAppSpecRequestAsync, using the
 * RestActions of the matching Hood property, and then awaits ForceDeviceUpdateAsync so the getters
 * show refreshed state. The write methods dereference HoodDetails directly, so they need the
 * details to be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Exceptions;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Telemetry;

namespace Torrito.Appliances.ViewModels
{
    public class T18HoodViewModel : DeviceDetailsViewModel
    {
        #region Properties

        public Hood HoodDetails
        {
            get
            {
                // The as cast yields null when DeviceDetails is not a Hood, which is why every
                // getter below starts with HoodDetails?.
                return DeviceDetails as Hood;
            }
            private set
            {
                DeviceDetails = value;
            }
        }

        public int VentilationStep
        {
            get
            {
                if (HoodDetails?.VentilationStep == null)
                    return 0;
                return HoodDetails?.VentilationStep.Value ?? 0;
            }
        }

        /// <summary>
        /// Builds one label per entry of PossibleFollowUpTimes, in the same order, so an index into
        /// either list refers to the same time. For example, [0, 5, 10] gives the off text followed
        /// by the minutes text formatted with 5 and with 10. The list is rebuilt on each access and
        /// is empty when FollowUpTime is missing.
        /// </summary>
        public List<string> PossibleLocalizedFollowUpTimes
        {
            get
            {
                var list = new List<string>();
                if (HoodDetails?.FollowUpTime != null)
                {
                    foreach (var followUptime in PossibleFollowUpTimes)
                    {
                        if (followUptime == 0)
                            list.Add("APP___STATUS_TEXT_OFF__INFO".Localize());
                        else
                            list.Add(string.Format("APP__HOOD_ITEM_VALUE_MINUTES__INFO".Localize(), followUptime.ToString()));
                    }
                }
                return list;
            }
        }

        public int FollowUpTime
        {
            get
            {
                if (HoodDetails?.FollowUpTime != null)
                    return HoodDetails.FollowUpTime.Value;
                return 0;
            }
        }

        public List<int> PossibleFollowUpTimes
        {
            get
            {
                if (HoodDetails?.FollowUpTime?.PossibleValues != null)
                    return HoodDetails.FollowUpTime.PossibleValues;

                return new List<int>();
            }
        }

        public string DurationLocalized
        {
            get
            {
                if (HoodDetails?.Duration == null)
                    return NoValue;
                // Uses the TimeFormat inherited from the base and returns NoValue when there is no
                // duration.
                return HoodDetails.Duration?.Value.ToString(TimeFormat);
            }
        }

        public bool IsLightOn
        {
            get
            {
                if (HoodDetails?.IsLightOn == null)
                    return false;
                // The light reads as on only when the stored value is exactly 1. Any other value
                // reads as off, and so does a missing value.
                return HoodDetails.IsLightOn.Value == 1;
            }
        }

        public double DimmingLight1
        {
            get
            {
                if (HoodDetails?.DimmingLight1 == null)
                    return 0;
                return HoodDetails.DimmingLight1.Value;
            }
        }

        public double DimmingLight2
        {
            get
            {
                if (HoodDetails?.DimmingLight2 == null)
                    return 0;
                return HoodDetails.DimmingLight2.Value;
            }
        }

        public float CoalFilterLevel
        {
            get
            {
                if (HoodDetails?.CoalFilterFillLevel == null)
                    return 0;
                return HoodDetails.CoalFilterFillLevel.Value;
            }
        }

        public string CoalFilterLevelLocalized
        {
            get
            {
                if (HoodDetails?.CoalFilterFillLevel == null)
                    return NoValue;
                // The raw value is printed as is, without scaling, followed by a space and a
                // percent sign. For example, 80 gives "80 %".
                return string.Format("{0} %", HoodDetails.CoalFilterFillLevel.Value);
            }
        }

        public float GreaseFilterLevel
        {
            get
            {
                if (HoodDetails?.GreaseFilterFillLevel == null)
                    return 0;
                return HoodDetails.GreaseFilterFillLevel.Value;
            }
        }

        public string GreaseFilterLevelLocalized
        {
            get
            {
                if (HoodDetails?.GreaseFilterFillLevel == null)
                    return NoValue;
                return string.Format("{0} %", HoodDetails.GreaseFilterFillLevel.Value);
            }
        }

        #endregion
        #region Constructor

        public T18HoodViewModel(
            IMainThreadDispatcher mainThreadDispatcher,
            IDeviceRepository deviceRepository,
            IRestClient restClient,
            ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService, false)
        {
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Replaces DeviceDetails with a freshly fetched Hood. Every getter above reads through
        /// HoodDetails, so they reflect the latest fetch.
        /// </summary>
        protected async override Task UpdateAppSpecAsync()
        {
            HoodDetails = await Connection.GetExtendedDetailsAsync<Hood>();
        }

        /// <summary>
        /// Returns an empty string for every program id.
        /// </summary>
        protected override string GetProgramIdTranslation(long progIdEnumValue)
        {
            return string.Empty;
        }

        public string ProgramHeader
        {
            get { return "APP__HOOD_SECTION_TITLE_POWERSTAGE__INFO".Localize(); }
        }

        public string AdditionalHeader
        {
            get { return "APP__EXTRAS".Localize(); }
        }

        public string ConsumablesHeader
        {
            get { return "APP__SHOP_CONNECT_TWO_SECTION_HEADER_CONSUMABLES__INFO".Localize(); }
        }

        public string HeightAdjustmentHeader
        {
            get { return "APP__HOOD_SECTION_TITLE_HEIGHTADJUSTMENT__INFO".Localize(); }
        }

        public string FollowUpTimeHeader
        {
            get { return "APP__HOOD_ITEM_TITLE_FOLLOWUPTIME__INFO".Localize(); }
        }

        public string LightningCooktopHeader
        {
            get { return "APP__HOOD_SECTION_TITLE_LIGHT_COOKTOP__INFO".Localize(); }
        }

        public string LightningHeader
        {
            get { return "APP__HOOD_SECTION_TITLE_LIGHT__INFO".Localize(); }
        }

        public string LightHeader
        {
            get { return "APP__HOOD_ITEM_TITLE_LIGHT__INFO".Localize(); }
        }

        public string CoalFilterHeader
        {
            get { return "APP__SHOP_CONNECT_COAL_FILTER__INFO".Localize(); }
        }

        public string GreaseFilterHeader
        {
            get { return "APP__SHOP_CONNECT_GREASE_FILTER__INFO".Localize(); }
        }

        /// <summary>
        /// selectedIndex must lie within the list of possible follow-up times, or the indexer
        /// throws. When no follow-up time is known, the list is empty and the off text is returned
        /// instead. The property rebuilds the list on every access, so this method builds it more
        /// than once.
        /// </summary>
        public string GetLocalizedFollowUpTime(int selectedIndex)
        {
            if(PossibleLocalizedFollowUpTimes != null && PossibleLocalizedFollowUpTimes.Any())
                return PossibleLocalizedFollowUpTimes[selectedIndex];
            return "APP___STATUS_TEXT_OFF__INFO".Localize();
        }

        public bool HeightAdjustmentSectionVisible
        {
            get
            {
                // When Device is null, the comparison null != OFF is true, so VisibleFields alone
                // decides. Otherwise the section is hidden while the status is OFF.
                return (Device?.DeviceState.Status != StatusEnum.OFF) && VisibleFields.Contains(Field.HeightAdjustment);
                
            }
        }

        public bool VentilationStepSectionVisible
        {
            get
            {
                return VisibleFields.Contains(Field.PowerStage);
            }
        }

        public bool FollowUpTimeSectionVisible
        {
            get
            {
                return VisibleFields.Contains(Field.FollowUpTime) || VisibleFields.Contains(Field.FollowUpTime);
            }
        }

        public bool FirstLightSourceSectionViewVisible
        {
            get
            {
                // Needs a status other than OFF plus either the Light or the DimmingLight1 field.
                // The second light source below does not depend on the status.
                return (Device?.DeviceState.Status != StatusEnum.OFF) && (VisibleFields.Contains(Field.Light) || VisibleFields.Contains(Field.DimmingLight1));
            }
        }

        public bool SecondLightSourceSectionViewVisible
        {
            get
            {
                return VisibleFields.Contains(Field.DimmingLight2);
            }
        }

        public bool ConsumablesVisible
        {
            get
            {
                // Shown when the device is not OFF and at least one of the two filter fields is
                // visible.
                return (Device?.DeviceState.Status != StatusEnum.OFF) && (VisibleFields.Contains(Field.CoalFilter) || VisibleFields.Contains(Field.GreaseFilter));
            }
        }

        public bool StartStopSectionVisible
        {
            get
            {
                return VisibleFields.Contains(Field.StartButton) || VisibleFields.Contains(Field.StopButton);
            }
        }


        /// <summary>
        /// A new DeviceActionService wraps RestClient on each call. The StopProgramm change
        /// notification is raised before the stop request is sent, so listeners react before the
        /// request completes.
        /// </summary>
        public virtual async Task StopProgrammAsync()
        {
            var deviceActionService = new DeviceActionService(RestClient);

            OnPropertyChanged(StopProgrammPropertyChanged);
            await deviceActionService.ExecuteDeviceAction(Device, DeviceActionService.DeviceAction.Stop);
        }

        public virtual async Task WriteVentilationStep(int ventilationStep)
        {
            // If the write throws, ForceDeviceUpdateAsync is skipped and the cached details stay
            // as they were.
            await Connection.WriteAppSpecRequestAsync(HoodDetails.VentilationStep.RestActions, ventilationStep);
            await ForceDeviceUpdateAsync();   
        }

        public virtual async Task WriteDimmingLight1(double dimmingLight1)
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.DimmingLight1.RestActions, dimmingLight1);
            await ForceDeviceUpdateAsync();
        }

        public virtual async Task WriteDimmingLight2(double dimmingLight2)
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.DimmingLight2.RestActions, dimmingLight2);
            await ForceDeviceUpdateAsync();
        }


        public virtual async Task WriteFollowUpTimeAsync(int followUpTime)
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.FollowUpTime.RestActions, followUpTime);
            await ForceDeviceUpdateAsync();
        }

        /// <summary>
        /// Property name raised by StopProgrammAsync, which listeners compare against to detect a
        /// stop request.
        /// </summary>
        public const string StopProgrammPropertyChanged = "StopProgramm";

        public virtual async Task TurnLightOn()
        {
            // Sends true or false. IsLightOn, by contrast, reads the stored value as on only when
            // it equals 1.
            await Connection.WriteAppSpecRequestAsync(HoodDetails.IsLightOn.RestActions, true);
            await ForceDeviceUpdateAsync();
        }

        public virtual async Task TurnLightOff()
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.IsLightOn.RestActions, false);
            await ForceDeviceUpdateAsync();
        }

        public virtual async Task HeightAdjustmentUp()
        {            
            // The height adjustment commands carry a null value, because the chosen RestActions
            // alone select the movement.
            await Connection.WriteAppSpecRequestAsync(HoodDetails.HeightAdjustmentActionUp.RestActions, null);
            await ForceDeviceUpdateAsync();
        }

        public virtual async Task HeightAdjustmentDown()
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.HeightAdjustmentActionDown.RestActions, null);
            await ForceDeviceUpdateAsync();
        }

        public virtual async Task HeightAdjustmentStop()
        {
            await Connection.WriteAppSpecRequestAsync(HoodDetails.HeightAdjustmentActionStop.RestActions, null);
            await ForceDeviceUpdateAsync();
        }

        public bool CoalFilterIsAvailableInShop()
        {
            if (Device?.ProductList != null)
            {
                // Returns true when any non-null product has the activated carbon filter access
                // type. Null entries are skipped, and a missing product list gives false.
                return Device.ProductList.Any(d => d != null && d.AccessType == ShopProductAccessTypeEnum.DustHoodActivCarbonFilter);                
            }
            return false;
        }

        public bool GreaseFilterIsAvailableInShop()
        {
            if (Device?.ProductList != null)
            {
                // Same check as the coal filter, using the grease filter access type.
                return Device.ProductList.Any(d => d != null && d.AccessType == ShopProductAccessTypeEnum.DustHoodGreaseFilter);
            }
            return false;
        }

        #endregion

    }
}
