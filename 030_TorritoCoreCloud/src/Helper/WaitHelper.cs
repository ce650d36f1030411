using System;
using System.Threading.Tasks;

namespace Torrito.Core.Cloud.Helper
{
    public static class WaitHelper
    {
        /// <summary>
        /// Checks the condition every <paramref name="intervalInMilliseconds"/> until it holds or
        /// <paramref name="timeoutInSeconds"/> have passed; true when it held.
        /// </summary>
        public static async Task<bool> WaitUntilEvaluatesAsync(Func<bool> condition, int timeoutInSeconds, int intervalInMilliseconds)
        {
            var end = DateTime.UtcNow.AddSeconds(timeoutInSeconds);
            while (!condition())
            {
                if (DateTime.UtcNow >= end)
                {
                    return false;
                }
                await Task.Delay(intervalInMilliseconds);
            }
            return true;
        }
    }
}
