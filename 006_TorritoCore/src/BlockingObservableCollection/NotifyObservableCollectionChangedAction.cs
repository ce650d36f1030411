namespace Torrito.Core.BlockingObservableCollection
{
  /// <summary>
  /// Describes the action that caused a <see cref="BlockingObservableCollection{T}.CollectionChanged"/> event.
  /// </summary>
  public enum NotifyObservableCollectionChangedAction
  {
    /// <summary>
    /// The members carry explicit numbers, so reordering them does not change their values.
    /// </summary>
    Add = 0,
    AddAll = 1,
    Remove = 2,
    Replace = 3,
    Move = 4,
    MoveAll = 5,
    Reset = 6,
    /// <summary>
    /// Another name of <see cref="MoveAll"/>: several moves reported at once in FromIndexToIndexMapping.
    /// </summary>
    Batched = MoveAll
  }
}
