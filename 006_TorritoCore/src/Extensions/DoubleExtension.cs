/*
 * Compares doubles using a tolerance that scales with the larger of the two magnitudes.
 */
using System;

namespace Torrito.Core.Extensions
{
    public static class DoubleExtension
    {
        // see http://stackoverflow.com/questions/6867916/double-equality-in-c-sharp
        public static bool AboutEqual(this double x, double y)
        {
            // For x = 1000 the tolerance is 1E-12; when both values are zero it is zero, so only
            // exact equality passes.
            double epsilon = Math.Max(Math.Abs(x), Math.Abs(y)) * 1E-15;
            return Math.Abs(x - y) <= epsilon;
        }
    }
}
