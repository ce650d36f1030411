using System;
using Torrito.Recipes.Services;

namespace Torrito.Recipes.Models
{
    /// <summary>
    /// One timer of a recipe step as the timer service keeps it: the recipe and timer it belongs
    /// to, the time left and its state.
    /// </summary>
    public class TimerServiceHolder
    {
        public TimerServiceHolder(string recipeId, string timerId, TimeSpan duration, TimerState state)
        {
            RecipeId = recipeId;
            TimerId = timerId;
            Duration = duration;
            State = state;
        }

        public string RecipeId { get; }

        public string TimerId { get; }

        public TimeSpan Duration { get; }

        public TimerState State { get; }
    }
}
