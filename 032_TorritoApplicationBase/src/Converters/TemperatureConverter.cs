using System.Globalization;

namespace Torrito.Application.Base.Converters
{
    /// <summary>
    /// Formats temperatures, which the appliances report in degrees Celsius, for display.
    /// </summary>
    public static class TemperatureConverter
    {
        public static string GetTemperatureUnit() => "°C";

        public static string CelsiusToLocalizedString(double celsius, int fractionDigits = 0)
        {
            return celsius.ToString("F" + fractionDigits, CultureInfo.CurrentCulture) + " " + GetTemperatureUnit();
        }
    }
}
