namespace Torrito.Core.BlockingObservableCollection
{
  /// <summary>
  /// Represents the method that handles the <see cref="BlockingObservableCollection{T}.CollectionChanged"/> event.
  /// </summary>
  /// <typeparam name="T">The type of the items in the collection.</typeparam>
  /// <param name="sender">The object that raised the event.</param>
  /// <param name="e">Information about the event.</param>
  public delegate void NotifyObservableCollectionChangedEventHandler<T>(object sender, NotifyObservableCollectionChangedEventArgs<T> e);
}
