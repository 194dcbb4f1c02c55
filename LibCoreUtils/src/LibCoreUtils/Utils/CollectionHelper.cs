/*
 * Wraps a caller-supplied Collection<T> as a bounded first-in-first-out buffer, where adding past
 * MaxCount discards the oldest item at index 0. Every access locks on the wrapped collection
 * itself, so other code that locks the same object is serialized with these methods. GetItems and
 * GetItemsReverse copy a window of positions into a new collection of the same runtime type,
 * optionally filtered. A null wrapped collection turns Count into 0, writes into no-ops and reads
 * into null.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace LibCoreUtils.Utils
{
    public class CollectionHelper<T>
    {
        private Collection<T> _OriginCollection = null;

        /// <summary>
        /// Defaults to 100 items until MaxCount is set.
        /// </summary>
        private uint _maxCount = 100;

        public uint MaxCount
        {
            get
            {
                return _maxCount;
            }
            set
            {
                SetMaxCount(value);
            }
        }

        public int Count
        {
            get
            {
                if (_OriginCollection == null)
                {
                    return 0;
                }
                lock (_OriginCollection)
                {
                    return _OriginCollection.Count;
                }
            }
        }

        public CollectionHelper(Collection<T> collection)
        {
            _OriginCollection = collection;
        }

        /// <summary>
        /// Lowering the limit trims immediately from the front: with items a, b, c, d and a new
        /// limit of 2, a and b are removed, leaving c and d. A limit of 0 empties the collection.
        /// </summary>
        private void SetMaxCount(uint maxCount)
        {
            _maxCount = maxCount;

            if (_OriginCollection != null)
            {
                lock (_OriginCollection)
                {
                    while (_OriginCollection.Count > _maxCount)
                    {
                        _OriginCollection.RemoveAt(0);
                    }
                }
            }
        }

        public void Add(T item)
        {
            // Null items are ignored; for value types this check never matches.
            if (item == null || _OriginCollection == null)
            {
                return;
            }

            lock (_OriginCollection)
            {
                _OriginCollection.Add(item);

                // Only one item is evicted per Add, which keeps the limit as long as every
                // insertion goes through this class. For example, at limit 3 holding a, b, c,
                // adding d gives b, c, d.
                if (_OriginCollection.Count > _maxCount)
                {
                    _OriginCollection.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Returns default(T) for a negative or too-large index instead of throwing. The upper
        /// bound is checked inside the lock so it cannot race with Add or Remove.
        /// </summary>
        public T Remove(int index)
        {
            T obj = default(T);

            if (_OriginCollection == null || index < 0)
            {
                return obj;
            }

            lock (_OriginCollection)
            {
                if (index >= _OriginCollection.Count)
                {
                    return obj;
                }

                obj = _OriginCollection[index];
                _OriginCollection.RemoveAt(index);
            }

            return obj;
        }

        public delegate bool ItemsFilter(T item);

        public Collection<T> GetItems(int index, int count, ItemsFilter filter = null)
        {
            if (_OriginCollection == null)
            {
                return null;
            }

            if (index < 0 || count <= 0)
            {
                throw new ArgumentOutOfRangeException("index or count",
                    string.Format("index={0} count={1}", index, count));
            }

            // Activator.CreateInstance needs the wrapped collection's runtime type to have a
            // public parameterless constructor. The result has that same type, so an
            // ObservableCollection<T> stays observable.
            Collection<T> resultCollection = Activator.CreateInstance(_OriginCollection.GetType()) as Collection<T>;

            lock (_OriginCollection)
            {
                // count limits the positions scanned, not the items returned, so a filter can make
                // the result shorter. For 4 items, index 2 and count 3 scans positions 2 and 3
                // only, and an index past the end gives an empty collection.
                for (int i = 0; i < count && ((i + index) < _OriginCollection.Count); ++i)
                {
                    T item = _OriginCollection[index + i];
                    if (filter != null)
                    {
                        if (filter(item))
                        {
                            resultCollection.Add(item);
                        }
                    }
                    else
                    {
                        resultCollection.Add(item);
                    }
                }
            }

            return resultCollection;
        }

        public Collection<T> GetItemsReverse(int index, int count, ItemsFilter filter = null)
        {
            if (_OriginCollection == null)
            {
                return null;
            }

            if (index < 0 || count <= 0)
            {
                throw new ArgumentOutOfRangeException("index or count",
                    string.Format("index={0} count={1}", index, count));
            }

            Collection<T> resultCollection = Activator.CreateInstance(_OriginCollection.GetType()) as Collection<T>;

            lock (_OriginCollection)
            {
                // An index past the end is clamped to the last item, so with 5 items, index 10 and
                // count 2 returns the items at 4 and 3, newest first. On an empty collection index
                // becomes -1 and the result is empty.
                if (index >= _OriginCollection.Count)
                {
                    index = _OriginCollection.Count - 1;
                }

                for (int i = 0; i < count && ((index - i) >= 0); ++i)
                {
                    T item = _OriginCollection[index - i];
                    if (filter != null)
                    {
                        if (filter(item))
                        {
                            resultCollection.Add(item);
                        }
                    }
                    else
                    {
                        resultCollection.Add(item);
                    }
                }
            }

            return resultCollection;
        }

    }
}
