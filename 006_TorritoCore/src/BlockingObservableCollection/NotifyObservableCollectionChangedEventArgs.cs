using System;
using System.Collections.Generic;

namespace Torrito.Core.BlockingObservableCollection
{
  /// <summary>
  /// Provides data for the <see cref="BlockingObservableCollection{T}.CollectionChanged" /> event.
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class NotifyObservableCollectionChangedEventArgs<T> : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/> action.</param>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action)
    {
      // Only Action is set here. Every other property keeps its default value, which suits Reset.
      this.Action = action;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/>. Must be <see cref="NotifyObservableCollectionChangedAction.Replace"> Replace</see>.</param>
    /// <param name="newItems">The new items.</param>
    /// <param name="oldItems">The old items.</param>
    /// <param name="index">The index.</param>
    /// <exception cref="System.ArgumentException">Only Replace is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, IList<T> newItems, IList<T> oldItems, int index)
    {
      // Each constructor checks the action it accepts and throws ArgumentException otherwise. This
      // ties each action to the properties that are filled for it.
      if (action != NotifyObservableCollectionChangedAction.Replace)
      {
        throw new ArgumentException("Only Replace is allowed as Action within this method.");
      }

      this.Action = action;
      // Replace with lists fills NewItems, OldItems and Index. ChangedItems and the starting
      // indices stay at their defaults.
      this.NewItems = newItems;
      this.OldItems = oldItems;
      this.Index = index;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/>. Must be <see cref="NotifyObservableCollectionChangedAction.Add"/>, <see cref="NotifyObservableCollectionChangedAction.Remove"/> or <see cref="NotifyObservableCollectionChangedAction.AddAll"/>.</param>
    /// <param name="changedItems">The new item.</param>
    /// <param name="newStartingIndex">The new starting index.</param>
    /// <exception cref="System.ArgumentException">Only Add, Remove and AddAll is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, IList<T> changedItems, int newStartingIndex)
    {
      // Besides AddAll, this list overload accepts Add and Remove. It fills ChangedItems and
      // NewStartingIndex, not ChangedItem or Index.
      if (action != NotifyObservableCollectionChangedAction.Add && action != NotifyObservableCollectionChangedAction.Remove && action != NotifyObservableCollectionChangedAction.AddAll)
      {
        throw new ArgumentException("Only Add, Remove and AddAll is allowed as Action within this method.");
      }

      this.Action = action;
      this.ChangedItems = changedItems;
      this.NewStartingIndex = newStartingIndex;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/>. Must be <see cref="NotifyObservableCollectionChangedAction.Move"/>.</param>
    /// <param name="changedItems">The new item.</param>
    /// <param name="newStartingIndex">The new starting index.</param>
    /// <param name="oldStartingIndex">The old starting index.</param>
    /// <exception cref="System.ArgumentException">Only Move is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, IList<T> changedItems, int newStartingIndex, int oldStartingIndex)
    {
      if (action != NotifyObservableCollectionChangedAction.Move)
      {
        throw new ArgumentException("Only Move is allowed as Action within this method.");
      }

      this.Action = action;
      // The list form of Move fills ChangedItems. The single-item form fills ChangedItem, so a
      // handler must check the one matching the constructor used.
      this.ChangedItems = changedItems;
      this.NewStartingIndex = newStartingIndex;
      this.OldStartingIndex = oldStartingIndex;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/> action. Must be <see cref="NotifyObservableCollectionChangedAction.Add"/> or <see cref="NotifyObservableCollectionChangedAction.Remove"/>.</param>
    /// <param name="changedItem">The changed item.</param>
    /// <param name="index">The index.</param>
    /// <exception cref="System.ArgumentException">Only Add and Remove is allowed as Action within this method</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, T changedItem, int index)
    {
      // Add and Remove with a single item report the position in Index, not in NewStartingIndex.
      if ((action == NotifyObservableCollectionChangedAction.Add) || (action == NotifyObservableCollectionChangedAction.Remove))
      {
        this.Action = action;
        this.ChangedItem = changedItem;
        this.Index = index;
      }
      else
      {
        throw new ArgumentException("Only Add and Remove is allowed as Action within this method");
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/> action. Must be <see cref="NotifyObservableCollectionChangedAction.Move"/>.</param>
    /// <param name="changedItem">The changed item.</param>
    /// <param name="newStartingIndex">The new starting index.</param>
    /// <param name="oldStartingIndex">The old starting index.</param>
    /// <exception cref="System.ArgumentException">Only Move is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, T changedItem, int newStartingIndex, int oldStartingIndex)
    {
      if (action != NotifyObservableCollectionChangedAction.Move)
      {
        throw new ArgumentException("Only Move is allowed as Action within this method.");
      }

      this.Action = action;
      this.ChangedItem = changedItem;
      // For Move, NewStartingIndex is the position after the item was taken out, and
      // OldStartingIndex is its position before.
      this.NewStartingIndex = newStartingIndex;
      this.OldStartingIndex = oldStartingIndex;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/> action. Must be <see cref="NotifyObservableCollectionChangedAction.Replace"/>.</param>
    /// <param name="newItem">The new item which replaces the old one.</param>
    /// <param name="oldItem">The old item which the new replaces.</param>
    /// <param name="index">The index at which the replacement occured.</param>
    /// <exception cref="System.ArgumentException">Only Replace is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, T newItem, T oldItem, int index)
    {
      if (action != NotifyObservableCollectionChangedAction.Replace)
      {
        throw new ArgumentException("Only Replace is allowed as Action within this method.");
      }

      this.Action = action;
      // The single-item Replace fills NewItem and OldItem, while the list properties stay null.
      this.NewItem = newItem;
      this.OldItem = oldItem;
      this.Index = index;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyObservableCollectionChangedEventArgs{T}"/> class.
    /// </summary>
    /// <param name="action">The caused <see cref="NotifyObservableCollectionChangedAction"/> action. Must be  <see cref="NotifyObservableCollectionChangedAction.MoveAll"/>.</param>
    /// <param name="fromIndexToIndexMapping">Dictionary of index from where an index is moved to as key and associated with its index it is moved to as value.</param>
    /// <exception cref="System.ArgumentException">Only MoveAll is allowed as Action within this method.</exception>
    public NotifyObservableCollectionChangedEventArgs(NotifyObservableCollectionChangedAction action, IDictionary<int, int> fromIndexToIndexMapping)
    {
      if (action != NotifyObservableCollectionChangedAction.MoveAll)
      {
        throw new ArgumentException("Only MoveAll is allowed as Action within this method.");
      }

      this.Action = action;
      // The dictionary is stored as passed, so a caller that changes it afterwards changes what
      // handlers see.
      this.FromIndexToIndexMapping = fromIndexToIndexMapping;
    }

    /// <summary>
    /// Gets the index to index mapping of the affected index (Key) and the target index (Value) when <see cref="NotifyObservableCollectionChangedEventArgs{T}.Action" /> is <see cref="NotifyObservableCollectionChangedAction.MoveAll" />.
    /// </summary>
    public IDictionary<int, int> FromIndexToIndexMapping { get; }

    /// <summary>
    /// Gets the <see cref="NotifyObservableCollectionChangedAction"/> action that caused the event.
    /// </summary>
    public NotifyObservableCollectionChangedAction Action { get; }

    /// <summary>
    /// Gets the items the caused the event.
    /// </summary>
    public IList<T> ChangedItems { get; }

    /// <summary>
    /// Gets the new items.
    /// </summary>
    public IList<T> NewItems { get; }

    /// <summary>
    /// Gets the new item.
    /// </summary>
    public T NewItem { get; }

    /// <summary>
    /// Gets the old item.
    /// </summary>
    public T OldItem { get; }

    /// <summary>
    /// Gets the item the caused the event.
    /// </summary>
    public T ChangedItem { get; }

    /// <summary>
    /// Gets the new starting index.
    /// </summary>
    public int NewStartingIndex { get; }

    /// <summary>
    /// Gets the old items.
    /// </summary>
    public IList<T> OldItems { get; }

    /// <summary>
    /// Gets the old starting index.
    /// </summary>
    public int OldStartingIndex { get; }

    /// <summary>
    /// Gets the index at which the caused event occured.
    /// </summary>
    public int Index { get; }
  }
}
