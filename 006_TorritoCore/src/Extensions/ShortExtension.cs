namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Rounding helpers for short.
    /// </summary>
    public static class ShortExtension
    {
        /// <summary>
        /// Rounds number to the nearest specified value.
        /// </summary>
        /// <param name="number">The number to round.</param>
        /// <param name="roundTo">The number to which to round with. e.g. number = 20, roundTo = 15, then 20 -> 15.</param>
        /// <returns></returns>
        public static short RoundToNearest(this short number, short roundTo)
        {
            // Rounds through float. The cast back to short wraps if the result exceeds short's
            // range.
            return (short)FloatExtension.RoundToNearest(number, roundTo);
        }

        /// <summary>
        /// Rounds the given number up to the next multiple of 10.
        /// see http://msdn.microsoft.com/en-us/library/system.math.ceiling(v=vs.110).aspx.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static short RoundUpToDecimal(this short number)
        {
            // Goes through float and the truncating int overload, so this rounds up to the next
            // multiple of 10.
            return (short)FloatExtension.RoundUpToDecimal(number);
        }
    }
}
