/*
 * Holds one cooling zone's display state (title, visibility, target and current temperature,
 * allowed min and max) and turns the integer temperatures into localized strings for the view.
 * int.MinValue stands for a missing reading.
 */
using System.Collections.Generic;
using Torrito.Application.Base.Converters;
using Torrito.Core.Extensions;
using System.Linq;


namespace Torrito.Appliances.ViewModels
{
    public class CoolingZoneViewModel
    {
        public bool IsVisible { get; set; }
        public string Title { get; set; }

        public int TargetTemperature { get; set; }
        public string TargetTemperatureLocalized => GetLocalizedTemperature(TargetTemperature);

        public int CurrentTemperature { get; set; }
        public string CurrentTemperatureLocalized => GetLocalizedTemperature(CurrentTemperature);

        public int MinTemperature { get; set; }
        public int MaxTemperature { get; set; }

        public string GetLocalizedTemperature(int temperature)
        {
            // The device view models put int.MinValue in a placeholder zone when the appliance is
            // OFF or in DEMO, so that reading shows as a dash instead of a number.
            if (temperature == int.MinValue)
                return "-";

            return TemperatureConverter.CelsiusToLocalizedString(temperature, 0);
        }

        public IList<int> GetTemperatureRange()
        {
            return MinTemperature.RangeTo(MaxTemperature);
        }

        public IList<string> GetTemperatureRangeLocalized()
        {
            return GetTemperatureRange().Select(temperature => GetLocalizedTemperature(temperature)).ToList();
        }
    }
}
