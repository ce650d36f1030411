/*
 * Supplies the oven's display values: localized dialog titles, the intensity label, gourmet unit
 * target and absorbed amounts as text and as numbers, and flags that decide whether gourmet
 * progress or the unit section appears. Every getter reads OvenDetails when called. Missing
 * details give empty text, NoValue, zero or false.
 */
using System;
using System.Linq;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.T12ElectricalOvenViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Telemetry;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels
{
    public class T12ElectricalOvenViewModel : OvenBaseViewModel
    {
        public T12ElectricalOvenViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository, IRestClient restClient, ITelemetryService telemetryService)
            : base(mainThreadDispatcher, deviceRepository, restClient, telemetryService)
        {

        }

        public string IntensityTitle
        {
            get { return "APP__DIALOG_OVEN_APPLIANCE_INTENSITY__INFO".Localize(); }
        }

        public string GourmetUnitsTitle
        {
            get { return "APP__DIALOG_OVEN_APPLIANCE_GOURMET_UNITS__INFO".Localize(); }
        }

        public string Intensity
        {
            get
            {
                // When the intensity field is missing or OvenDetails is null, this returns an
                // empty string instead of a localized label.
                if(OvenDetails?.RfIntensity != null)
                    return OvenDetails.RfIntensity.GetLocalizationKey().Localize();

                return string.Empty;
            }
        }

        public string UnitTarget
        {
            // Text form of GourmetTarget: it shows NoValue when the target is missing, while the
            // numeric property gives 0.
            get { return OvenDetails?.RfUnitTarget?.Value != null ? OvenDetails.RfUnitTarget.Value.ToString() : NoValue; }
        }

        public string UnitAbsorbed
        {
            get { return OvenDetails?.RfUnitAbsorbed?.Value != null ? OvenDetails.RfUnitAbsorbed.Value.ToString() : NoValue; }
        }

        public long GourmetAbsorbed
        {
            get { return OvenDetails?.RfUnitAbsorbed?.Value ?? 0; }
        }

        public long GourmetTarget
        {
            get { return OvenDetails?.RfUnitTarget?.Value ?? 0; }
        }

        public bool IsGourmetModeActive
        {
            // The intensity field must exist, be visible and have a value above zero. A null
            // OvenDetails makes the lifted comparison false.
            get { return (OvenDetails?.RfIntensity != null) && (true == OvenDetails?.RfIntensity.IsVisible) && OvenDetails?.RfIntensity.Value > 0; }
        }

        public bool IsGourmetTargetSet
        {
            // Zero and exactly 2000 both count as unset. For example, 1500 gives true and 2000
            // gives false.
            get { return OvenDetails?.RfUnitTarget != null && (this.GourmetTarget > 0 && this.GourmetTarget != 2000); }
        }

        public bool CanShowGourmetProgress
        {
            // A positive remaining time hides gourmet progress, even when mode and target are both
            // set.
            get { return IsGourmetModeActive && IsGourmetTargetSet && false == HasRemainingTimeSetted; }
        }

        public bool HasRemainingTimeSetted
        {
            // A null OvenDetails or RemainingTime makes this lifted comparison false, and so does
            // zero seconds.
            get { return OvenDetails?.RemainingTime?.Value.TotalSeconds > 0; }
        }

        public bool GourmetUnitSectionVisible
        {
            // The section shows when either unit field is visible.
            get { return this.VisibleFields.Contains(Field.RfUnitAbsorbed) || this.VisibleFields.Contains(Field.RfUnitTarget);}
        }
    }
}
