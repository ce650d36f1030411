using System;
using System.Threading.Tasks;
using Torrito.Logging;

namespace Torrito.Application.Base.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Lets the task run without waiting for it; a failure is logged instead of going unobserved.
        /// </summary>
        public static async void FireAndForget(this Task task, bool continueOnCapturedContext = false)
        {
            try
            {
                await task.ConfigureAwait(continueOnCapturedContext);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                LogService.Instance.Error(nameof(TaskExtensions), e.ToString());
            }
        }
    }
}
