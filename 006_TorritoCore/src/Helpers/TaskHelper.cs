using System;
using System.Threading.Tasks;
using Torrito.Logging;

namespace Torrito.Core.Helpers
{
    /// <summary>
    /// Starts work whose result nobody waits for; a failure is logged instead of going unobserved.
    /// </summary>
    public static class TaskHelper
    {
        public static void FireAndForget(Func<Task> action)
        {
            Task task;
            try
            {
                task = action();
            }
            catch (Exception e)
            {
                task = Task.FromException(e);
            }

            task?.ContinueWith(t => LogService.Instance.Error(nameof(TaskHelper), t.Exception?.GetBaseException().ToString()),
                TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
