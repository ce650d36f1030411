/*
 * Wraps a callback as an observer of recipe changes and keeps the recipe Id it was created with;
 * completion and error notifications do nothing.
 */
using System;
using Torrito.Core.Model.Model;

namespace Torrito.Recipes.Observer.Recipes
{
    /// <summary>Observes the changes of the one recipe whose Id it holds.</summary>
    public class RecipeObserver : IObserver<Identifiable<string>>
    {
        private readonly Action<Identifiable<string>> _onNext;

        public RecipeObserver(string id, Action<Identifiable<string>> onNext)
        {
            Id = id;
            _onNext = onNext;
        }

        public string Id { get; }

        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        public void OnNext(Identifiable<string> value)
        {
            // With a null callback, every notification passes without effect.
            _onNext?.Invoke(value);
        }
    }
}
