namespace Torrito.Core.BlockingObservableCollection
{
  /// <summary>
  /// Marks a collection that raises NotifyObservableCollectionChanged events.
  /// </summary>
  public interface INotifyObservableCollectionChanged
  {
  }
}
