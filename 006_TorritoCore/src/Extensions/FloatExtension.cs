using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Float comparison and rounding helpers.
    /// </summary>
    public static class FloatExtension
    {
        public static bool AboutEqual(this float x, float y)
        {
            // This uses the double-sized factor of 1e-15 on float values, so in practice it
            // demands near-exact equality.
            double epsilon = Math.Max(Math.Abs(x), Math.Abs(y)) * 1E-15;
            return Math.Abs(x - y) <= epsilon;
        }

        /// <summary>
        /// Use example:
        /// value.RoundToNearest(15).
        /// This extension will round/normalize the value to the following multiples of 15:
        /// ... 0, 15, 30, 45, 60 ... Then applies the normalized value.
        /// Round(3.6, 0.5) = 3.5
        /// Round(-5.8, 0.5) = -6
        /// </summary>
        /// <param name="number">The number to round.</param>
        /// <param name="roundTo">The number to which to round with. e.g. number = 20, roundTo = 15, then 20 -> 15.</param>
        /// <returns>The rounded value.</returns>
        public static float RoundToNearest(this float number, float roundTo)
        {
            // Divides, rounds halves away from zero, then multiplies back. For example 22.5 / 15 =
            // 1.5 rounds to 2, giving 30. A roundTo of 0 yields NaN or infinity.
            return (float)Math.Round(number / roundTo, MidpointRounding.AwayFromZero) * roundTo;
        }

        /// <summary>
        /// Rounds the given number up to the next multiple of 10.
        /// see http://msdn.microsoft.com/en-us/library/system.math.ceiling(v=vs.110).aspx.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int RoundUpToDecimal(this float number)
        {
            // The value is rounded up to the next whole number before rounding up to a multiple
            // of ten, so 20.5 becomes 21 and then 30.
            return ((int)Math.Ceiling(number)).RoundUpToDecimal();
        }
    }
}
