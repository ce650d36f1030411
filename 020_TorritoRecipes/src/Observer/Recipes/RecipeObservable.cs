/*
 * Pushes recipe changes to subscribed observers, filtered by recipe id. Subscribe adds each
 * observer once to a shared list and hands that list to a RecipeUnsubscriber; ItemChanged then
 * notifies only the RecipeObserver subscribers whose Id matches the changed item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Model;

namespace Torrito.Recipes.Observer.Recipes
{
    public class RecipeObservable : IObservable<Identifiable<string>> 
    {
        private static RecipeObservable _instance;

        public static RecipeObservable Instance => _instance ?? (_instance = new RecipeObservable());

        private readonly List<IObserver<Identifiable<string>>> _observers;
        private readonly List<Identifiable<string>> _recipes;

        public RecipeObservable()
        {
            _observers = new List<IObserver<Identifiable<string>>>();
            _recipes = new List<Identifiable<string>>();
        }

        public IDisposable Subscribe(IObserver<Identifiable<string>> observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            // Duplicate subscriptions are ignored, so an observer is notified at most once per
            // change.
            if (!_observers.Contains(observer))
            {
                _observers.Add(observer);
            }

            return new RecipeUnsubscriber(_observers, observer);
        }

        public void ItemChanged(Identifiable<string> recipe)
        {
            // Observers of other types are skipped; ToList copies the matches so the list may
            // change during OnNext calls.
            _observers.OfType<RecipeObserver>().Where(item => (item.Id == recipe.Id)).ToList()
                .ForEach(x => x.OnNext(recipe));
        }
    }
}
