/*
 * Each key maps to its node in a linked list ordered from most to least recently used. Put and Get
 * move the touched node to the front, so eviction always takes the tail. Both lock the map, so
 * threads can share one instance.
 */
using System.Collections.Generic;

namespace DrateZo.Pages.BaseModule.Behavior
{
    /// <summary>
    /// Holds up to capacity values; adding one more drops the least recently used.
    /// </summary>
    public class LRUCache<TKey, TValue>
    {
        private readonly int _capacity;
        private readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> _map = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();
        private readonly LinkedList<KeyValuePair<TKey, TValue>> _order = new LinkedList<KeyValuePair<TKey, TValue>>();

        public LRUCache(int capacity)
        {
            _capacity = capacity;
        }

        public void Put(TKey key, TValue value)
        {
            lock (_map)
            {
                // Putting a key that is already present drops its old node first, so the count
                // stays the same and nothing is evicted.
                if (_map.TryGetValue(key, out var node))
                {
                    _order.Remove(node);
                }
                else if (_map.Count >= _capacity)
                {
                    _map.Remove(_order.Last.Value.Key);
                    _order.RemoveLast();
                }
                _map[key] = _order.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
            }
        }

        public TValue Get(TKey key)
        {
            lock (_map)
            {
                // A missing key gives default(TValue), which looks the same as a stored default
                // value.
                if (!_map.TryGetValue(key, out var node))
                    return default(TValue);
                _order.Remove(node);
                _order.AddFirst(node);
                return node.Value.Value;
            }
        }
    }
}
