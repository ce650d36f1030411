/*
 * Holds a timer whose Name and Duration cannot change after construction. Only a null id is
 * rejected, reported with "N/A" because there is no id to name; empty ids, a null name and zero or
 * negative durations are all accepted.
 */
using System;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Core.Model.Model.RecipesModels
{
    public class Timer : Identifiable<string>

    {
        public string Name { get; }

        public TimeSpan Duration { get; }

        public Timer(string id, TimeSpan duration, string name = null)
            : base(id)
        {
            if (id == null)
            {
                throw new DomainModelCreationException<Timer>("N/A", new ArgumentNullException("id"));
            }

            this.Name = name;
            this.Duration = duration;
        }
    }
}
