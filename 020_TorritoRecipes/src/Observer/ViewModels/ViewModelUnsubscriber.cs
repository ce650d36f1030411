/*
 * A subscription handle for view model observers. It holds the same list instance the observable
 * keeps, so disposing unsubscribes by editing that list.
 */
using System;
using System.Collections.Generic;

namespace Torrito.Recipes.Observer.ViewModels
{
    /// <summary>Removes its observer from the observable's list when disposed.</summary>
    public class ViewModelUnsubscriber : IDisposable
    {
        private readonly List<IObserver<object>> _observers;
        private readonly IObserver<object> _observer;

        public ViewModelUnsubscriber(List<IObserver<object>> observers, IObserver<object> observer)
        {
            _observers = observers;
            _observer = observer;
        }

        public void Dispose()
        {
            // Removes one occurrence; a repeated Dispose finds nothing and leaves the list as it
            // is.
            _observers.Remove(_observer);
        }
    }
}
