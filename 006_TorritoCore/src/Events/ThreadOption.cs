namespace Torrito.Core.Events
{
  /// <summary>
  /// Chooses the thread on which a subscriber's callback runs.
  /// </summary>
  public enum ThreadOption
  {
    /// <summary>
    /// Delivers the event notification on the same thread that was used to raise the event.
    /// </summary>
    PublisherThread,

    /// <summary>
    /// Delivers the event notification on the UI (dispatcher) thread.
    /// </summary>
    UIThread,

    /// <summary>
    /// Delivers the event notification on a background thread.
    /// </summary>
    BackgroundThread
  }
}
