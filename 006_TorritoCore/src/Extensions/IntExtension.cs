using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Range and rounding helpers for int.
    /// </summary>
    public static class IntExtension
    {
        /// <summary>
        /// Returns an array representing a range from the starting number to the target number.
        /// For example 4.RangeTo(6) returns new[] { 4, 5, 6 }.
        /// </summary>
        /// <param name="from">Starting number.</param>
        /// <param name="to">Target number.</param>
        /// <returns>Array of the range.</returns>
        public static int[] RangeTo(this int from, int to)
        {
            // from == to is allowed and gives a one-element array.
            if (from > to)
                throw new ArgumentException("The 'from' value has to be smaller than the 'to' value.");

            // Since from <= to here, the length is to - from + 1, for example 4..6 gives 3. A very
            // wide range can overflow this subtraction.
            int[] range = new int[Math.Abs(from - to) + 1];
            int i = 0;

            while(from <= to)
            {
                range[i] = from;
                ++i;
                ++from;
            }

            return range;
        }

        /// <summary>
        /// Rounds number to the nearest specified value.
        /// </summary>
        /// <param name="number">The number to round.</param>
        /// <param name="roundTo">The number to which to round with. e.g. number = 20, roundTo = 15, then 20 -> 15.</param>
        /// <returns></returns>
        public static int RoundToNearest(this int number, int roundTo)
        {
            // Goes through float, so values above 2^24 can lose precision before the cast back to
            // int.
            return (int)FloatExtension.RoundToNearest(number, roundTo);
        }

        /// <summary>
        /// Rounds the given number up to the next multiple of 10.
        /// see http://msdn.microsoft.com/en-us/library/system.math.ceiling(v=vs.110).aspx.
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int RoundUpToDecimal(this int number)
        {
            // For a negative number, Ceiling moves toward zero, so -15 gives -10.
            if (number == 0)
                return 0;
            // Example: 21 / 10.0 = 2.1, the ceiling is 3, so the result is 30. An exact multiple
            // stays as it is.
            return (int)Math.Ceiling(number / 10.0f) * 10;
        }
    }
}
