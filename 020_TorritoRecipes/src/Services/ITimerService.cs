using System.Threading.Tasks;
using Torrito.Recipes.Models;

namespace Torrito.Recipes.Services
{
    /// <summary>
    /// Stopped is the default value, so a new holder reads as stopped.
    /// </summary>
    public enum TimerState
    {
        // Stopped
        Stopped,

        // Any state that is not Stopped
        Running,
        Paused
    }

    /// <summary>
    /// Timers are keyed by a string id, which StopTimer and GetTimeForTimer both use.
    /// </summary>
    public interface ITimerService
    {
        /// <summary>
        /// Request Timer
        /// </summary>
        Task StartTimer(TimerServiceHolder timer, string title);

        /// <summary>
        /// Stop Timer
        /// </summary>
        void StopTimer(string timerId, bool reset);

        /// <summary>
        /// Get the time left for this timer
        /// </summary>
        TimerServiceHolder GetTimeForTimer(string timerId);
    }
}
