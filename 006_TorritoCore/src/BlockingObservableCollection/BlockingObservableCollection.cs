using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Core.BlockingObservableCollection
{
  /// <summary>
  /// Generic BlockingObservableCollection wich uses locking to prevent concurrent operations on it.
  /// </summary>
  public class BlockingObservableCollection<T> : ICollection<T>, INotifyObservableCollectionChanged
  {
    /// <summary>
    /// Both the item store and the lock object; every mutation and every event is raised while
    /// holding a lock on this list.
    /// </summary>
    private readonly List<T> _items = new List<T>();

    /// <summary>
    /// Raised when the collection changed.
    /// </summary>
    public event NotifyObservableCollectionChangedEventHandler<T> CollectionChanged;

    /// <summary>
    /// Initializes a new instance of the <see cref="BlockingObservableCollection{T}"/> class.
    /// </summary>
    /// <param name="items">The items to be added to the new collection.</param>
    public BlockingObservableCollection(IEnumerable<T> items)
    {
      if (items == null)
      {
        throw new ArgumentNullException("Items must not be null.");
      }

      // Copies the given sequence, so later changes to the source do not reach this collection.
      _items = new List<T>(items);
    }

    /// <summary>
    /// Initializes a new, empty instance of the <see cref="BlockingObservableCollection{T}"/> class.
    /// </summary>
    public BlockingObservableCollection()
    {
    }

    /// <summary>
    /// Gets the number of elements contained in the <see cref="BlockingObservableCollection{T}" />.
    /// </summary>
    public int Count => _items.Count;

    /// <summary>
    /// Gets a value indicating whether this instance is read only.
    /// </summary>
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Adds the specified item.
    /// </summary>
    /// <param name="item">The item to be added.</param>
    public void Add(T item)
    {
      // Null items are rejected here, so handlers of Add and Remove events can rely on a non-null
      // ChangedItem.
      if (item == null)
      {
        throw new ArgumentNullException("Item to be added must not be null.");
      }

      lock (_items)
      {
        _items.Add(item);

        // Handlers run inside the lock. A handler on the same thread may call back into the
        // collection because the lock is re-entrant, but a handler that waits on another thread
        // using this collection will block both.
        var handler = this.CollectionChanged;
        if (handler != null)
        {
          // The index of the appended item is always the last position, Count - 1.
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.Add, item, _items.Count - 1));
        }
      }
    }

    /// <summary>
    /// Adds the specified items.
    /// </summary>
    /// <param name="items">The items to be added.</param>
    public void AddRange(IList<T> items)
    {
      if (items == null)
      {
        throw new ArgumentNullException("Items to be added must not be null.");
      }

      lock (_items)
      {
        // Appends in order after the existing items. An empty list still raises an AddAll event.
        _items.AddRange(items);

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          // Start index is the count before appending. For example, 5 items plus 3 new ones gives
          // a start of 5.
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.AddAll, items, _items.Count - items.Count));
        }
      }
    }

    /// <summary>
    /// Removes the specified item.
    /// </summary>
    /// <param name="item">The item to be removed.</param>
    public void Remove(T item)
    {
      if (item == null)
      {
        throw new ArgumentNullException("Item to be removed must not be null.");
      }

      lock (_items)
      {
        // The index is taken before removal because it is no longer available afterwards. It
        // refers to the first equal item, which is the one List.Remove takes out.
        int index = _items.IndexOf(item);
        if (index == -1)
        {
          // An item that is absent is a silent no-op and raises no event.
          return;
        }

        _items.Remove(item);

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.Remove, item, index));
        }
      }
    }

    /// <summary>
    /// Moves the item specified by the given index to the specified new index.
    /// </summary>
    /// <param name="oldIndex">The old index.</param>
    /// <param name="newIndex">The new index.</param>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    public void Move(int oldIndex, int newIndex)
    {
      // Equal indices return before any range check, so Move(7, 7) on a short list does not throw.
      if (oldIndex == newIndex)
      {
        return;
      }

      lock (_items)
      {
        // Both indices must address existing items, from 0 to Count - 1.
        if ((oldIndex < 0) || (newIndex < 0) || (oldIndex > _items.Count - 1) || (newIndex > _items.Count - 1))
        {
          throw new ArgumentOutOfRangeException(string.Format("Tried to access list of size {0} via parameter oldIndex {1} and newIndex {2}.", _items.Count, oldIndex, newIndex));
        }

        var item = _items[oldIndex];
        _items.RemoveAt(oldIndex);
        // newIndex is applied after the removal. For example, [a, b, c] with Move(0, 2) becomes
        // [b, c] and then [b, c, a].
        _items.Insert(newIndex, item);

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.Move, item, newIndex, oldIndex));
        }
      }
    }

    /// <summary>
    /// Moves the item accross the collection according to the key value pair mapping of old index to new index.
    /// </summary>
    /// <param name="fromIndexToIndexMapping">A dictionary of the old index as key and the new index as coressponding value.</param>
    /// <exception cref="System.ArgumentOutOfRangeException"></exception>
    public void MoveAll(IDictionary<int, int> fromIndexToIndexMapping)
    {
      // A mapping whose count differs from the item count, or which maps every index to itself,
      // leaves the list untouched and raises no event.
      if (IsMovingNecessary(fromIndexToIndexMapping) == false)
      {
        return;
      }

      lock (_items)
      {
        // Each key is a current index and its value is the target slot. For example, [a, b, c]
        // with {0:2, 1:0, 2:1} becomes [b, c, a].
        var newItemArrangement = new T[_items.Count];

        foreach (int index in fromIndexToIndexMapping.Keys)
        {
          var newIndex = fromIndexToIndexMapping[index];
          // A key or value outside 0 to Count - 1 throws here, before the list is cleared, so the
          // list stays unchanged.
          newItemArrangement[newIndex] = _items[index];
        }

        // The list is rebuilt only after the whole new arrangement has been filled in.
        _items.Clear();
        _items.AddRange(newItemArrangement);

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.MoveAll, fromIndexToIndexMapping));
        }
      }
    }

    /// <summary>
    /// Returns true only when the mapping has one entry per item and at least one entry moves an
    /// item.
    /// </summary>
    private bool IsMovingNecessary(IDictionary<int, int> fromIndexToIndexMapping)
    {
      if (fromIndexToIndexMapping.Count != _items.Count)
      {
        return false;
      }

      foreach (int fromIndex in fromIndexToIndexMapping.Keys)
      {
        if (fromIndexToIndexMapping[fromIndex] != fromIndex)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Clears all items.
    /// </summary>
    public void Clear()
    {
      lock (_items)
      {
        _items.Clear();

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          // Clear reports Reset with no items or indices attached.
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.Reset));
        }
      }
    }

    /// <summary>
    /// Determines the index of the specified item.
    /// </summary>
    /// <param name="item">The item which' index to determine.</param>
    /// <returns>The index of the specified item or -1 if not present.</returns>
    public int IndexOf(T item)
    {
      lock (_items)
        return _items.IndexOf(item);
    }

    /// <summary>
    /// Returns an enumerator that iterates through the collection.;
    /// </summary>
    /// <returns>An enumerator that can be used to iterate through the collection.</returns>
    public IEnumerator<T> GetEnumerator()
    {
      // The lock covers only taking a snapshot. Iteration runs over the copy after the lock has
      // been released.
      lock (_items)
        return _items.ToList().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      lock (_items)
        return _items.ToList().GetEnumerator();
    }

    /// <summary>
    /// Determines whether the <see cref="BlockingObservableCollection{T}"/>
    /// contains a specific value.
    /// </summary>
    /// <param name="item">The object to locate in the <see cref="BlockingObservableCollection{T}"/> .</param>
    /// <returns>true if item is found in the <see cref="BlockingObservableCollection{T}"/>; otherwise, false.</returns>
    public bool Contains(T item)
    {
      lock (_items)
        return _items.Contains(item);
    }

    /// <summary>
    /// Copies to.
    /// </summary>
    /// <param name="array">The array.</param>
    /// <param name="arrayIndex">Index of the array.</param>
    public void CopyTo(T[] array, int arrayIndex)
    {
      lock (_items)
        _items.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// This explicit interface path removes the item and raises CollectionChanged.
    /// </summary>
    bool ICollection<T>.Remove(T item)
    {
      lock (_items)
      {
        int index = _items.IndexOf(item);
        if (index == -1)
        {
          return false;
        }

        _items.RemoveAt(index);

        var handler = this.CollectionChanged;
        if (handler != null)
        {
          handler(this, new NotifyObservableCollectionChangedEventArgs<T>(NotifyObservableCollectionChangedAction.Remove, item, index));
        }

        return true;
      }
    }
  }
}
