/*
 * Keeps an event's subscriptions in one locked list: InternalSubscribe stamps each with a fresh
 * token and adds it, InternalPublish calls every non-null callback, and Unsubscribe and Contains
 * find subscriptions by token equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Events.Subscriptions;

namespace Torrito.Core.Events
{
    /// <summary>
    /// Base of the events handed out by an <see cref="IEventAggregator"/>: keeps the subscriptions
    /// and calls them when the event is published.
    /// </summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> _subscriptions = new List<IEventSubscription>();

        protected ICollection<IEventSubscription> Subscriptions => _subscriptions;

        protected virtual SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            if (eventSubscription == null)
                throw new ArgumentNullException(nameof(eventSubscription));

            // A new token is set on every call and replaces any token the subscription already
            // held, so the returned token is what Unsubscribe and Contains later match.
            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (_subscriptions)
                _subscriptions.Add(eventSubscription);

            return eventSubscription.SubscriptionToken;
        }

        protected virtual void InternalPublish(object argument)
        {
            List<Action<object>> callbacks;
            // Callbacks are copied under the lock and called after it is released, so a callback
            // that subscribes or unsubscribes does not change the list while it is being looped
            // over.
            lock (_subscriptions)
                callbacks = _subscriptions.Select(s => s.GetSubscriptionCallback()).Where(c => c != null).ToList();

            foreach (Action<object> callback in callbacks)
                callback(argument);
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.SubscriptionToken != null && s.SubscriptionToken.Equals(token));
        }

        public virtual bool Contains(SubscriptionToken token)
        {
            lock (_subscriptions)
                return _subscriptions.Any(s => s.SubscriptionToken != null && s.SubscriptionToken.Equals(token));
        }
    }
}
