namespace Torrito.Core.Events
{
  /// <summary>
  /// Defines an interface for an event aggregators.
  /// </summary>
  public interface IEventAggregator
  {
    /// <summary>
    /// Gets an instance of an event object of the specified type. The
    /// event object is created if it doesn't exist.
    /// </summary>
    /// <typeparam name="TEvent">The type of event to get. This must
    /// inherit from <see cref="EventBase"/>.</typeparam>
    /// <returns>An instance of an event object of type <typeparamref name="TEvent" />.</returns>
    TEvent GetEvent<TEvent>() where TEvent : EventBase, new();
  }
}
