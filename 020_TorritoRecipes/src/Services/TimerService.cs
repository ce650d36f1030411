using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Recipes.Models;

namespace Torrito.Recipes.Services
{
    /// <summary>
    /// Keeps the running and paused timers of recipe steps by timer id. A running timer counts down
    /// from the time it was started with; pausing keeps the time left, stopping with reset drops
    /// the timer, and a timer whose time is up reads as stopped at zero.
    /// </summary>
    public class TimerService : ITimerService
    {
        private readonly Dictionary<string, Entry> _timers = new Dictionary<string, Entry>();

        public Task StartTimer(TimerServiceHolder timer, string title)
        {
            lock (_timers)
            {
                _timers[timer.TimerId] = new Entry(timer.RecipeId, title, timer.Duration, DateTimeOffset.Now);
            }

            return Task.CompletedTask;
        }

        public void StopTimer(string timerId, bool reset)
        {
            lock (_timers)
            {
                if (reset)
                {
                    _timers.Remove(timerId);
                }
                else if (_timers.TryGetValue(timerId, out var entry) && entry.StartedAt != null)
                {
                    _timers[timerId] = new Entry(entry.RecipeId, entry.Title, entry.Left(), null);
                }
            }
        }

        public TimerServiceHolder GetTimeForTimer(string timerId)
        {
            lock (_timers)
            {
                if (!_timers.TryGetValue(timerId, out var entry))
                {
                    return null;
                }

                var left = entry.Left();
                var state = entry.StartedAt == null ? TimerState.Paused : left > TimeSpan.Zero ? TimerState.Running : TimerState.Stopped;
                return new TimerServiceHolder(entry.RecipeId, timerId, left, state);
            }
        }

        private class Entry
        {
            public Entry(string recipeId, string title, TimeSpan duration, DateTimeOffset? startedAt)
            {
                RecipeId = recipeId;
                Title = title;
                Duration = duration;
                StartedAt = startedAt;
            }

            public string RecipeId { get; }

            public string Title { get; }

            public TimeSpan Duration { get; }

            /// <summary>Null while the timer is paused.</summary>
            public DateTimeOffset? StartedAt { get; }

            public TimeSpan Left()
            {
                var left = StartedAt == null ? Duration : Duration - (DateTimeOffset.Now - StartedAt.Value);
                return left > TimeSpan.Zero ? TimeSpan.FromSeconds(Math.Ceiling(left.TotalSeconds)) : TimeSpan.Zero;
            }
        }
    }
}
