/*
 * Broadcasts any changed object to every subscribed observer, with no filtering. Subscribe adds an
 * observer once to the public Observers list and passes that list to a ViewModelUnsubscriber;
 * ItemChanged walks the list in order calling OnNext.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Recipes.Observer.ViewModels
{
    public class ViewModelObservable : IObservable<object>
    {
        private static ViewModelObservable _instance;

        public static ViewModelObservable Instance
        {
            get { return _instance ?? (_instance = new ViewModelObservable()); }
        }

        public List<IObserver<object>> Observers { get; private set; }

        public ViewModelObservable()
        {
            Observers = new List<IObserver<object>>();
        }

        public IDisposable Subscribe(IObserver<object> observer)
        {
            if (observer == null)
            {
                throw new ArgumentNullException(nameof(observer));
            }

            if (!Observers.Contains(observer))
            {
                Observers.Add(observer);
            }

            return new ViewModelUnsubscriber(Observers, observer);
        }

        public void ItemChanged(object item)
        {
            // Iterates the live list, so observers must not subscribe or unsubscribe from inside
            // OnNext, or the enumeration throws.
            foreach (var x in Observers)
            {
                x.OnNext(item);
            }
        }
    }
}
