using System;

namespace Torrito.Core.Events.Subscriptions
{
    /// <summary>
    /// Base interface for event subscriptions.
    /// </summary>
    public interface IEventSubscription
    {
        /// <summary>
        /// Gets or sets the subscription token.
        /// </summary>
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>
        /// Gets the delegate that will be invoked in PublisherThread or be wrapped with implemented dispatching.
        /// </summary>
        /// <returns></returns>
        Action<object> GetSubscriptionCallback();
    }
}
