using System.Globalization;

namespace Torrito.Application.Base.Converters
{
    /// <summary>
    /// Formats liquid amounts, which the appliances report in litres, for display.
    /// </summary>
    public static class LiquidConverter
    {
        public static string LiterToLocalizedString(double liter, int fractionDigits = 0)
        {
            return liter.ToString("F" + fractionDigits, CultureInfo.CurrentCulture) + " l";
        }
    }
}
