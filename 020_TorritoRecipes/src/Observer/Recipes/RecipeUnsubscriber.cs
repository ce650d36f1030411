/*
 * A subscription handle for recipe observers. It keeps a reference to the observable's own list,
 * so Dispose edits the list that later notifications read.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Model.Model;

namespace Torrito.Recipes.Observer.Recipes
{
    /// <summary>Removes its observer from the observable's list when disposed.</summary>
    public class RecipeUnsubscriber : IDisposable
    {
        private readonly List<IObserver<Identifiable<string>>> _observers;
        private readonly IObserver<Identifiable<string>> _observer;

        public RecipeUnsubscriber(List<IObserver<Identifiable<string>>> observers, IObserver<Identifiable<string>> observer)
        {
            _observers = observers;
            _observer = observer;
        }

        public void Dispose()
        {
            // List.Remove drops the first match only and returns false instead of throwing when
            // the observer is absent, so a second Dispose changes nothing.
            _observers.Remove(_observer);
        }
    }
}
