using System;
using System.Collections.Generic;

namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	/// <summary>
	/// A thread-safe cache that keeps the most recently used entries; past its capacity the least recently used
	/// entry is dropped.
	/// </summary>
	public class LRUCache<TKey, TValue> {
		readonly int _capacity;
		readonly Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>> _entries = new Dictionary<TKey, LinkedListNode<KeyValuePair<TKey, TValue>>>();
		readonly LinkedList<KeyValuePair<TKey, TValue>> _order = new LinkedList<KeyValuePair<TKey, TValue>>();
		readonly object _lock = new object();

		public LRUCache() : this(1000) {
		}

		public LRUCache(int capacity) {
			if (capacity <= 0) {
				throw new ArgumentOutOfRangeException(nameof(capacity));
			}
			_capacity = capacity;
		}

		/// <summary>
		/// The cached value of the key, or the factory's value for it, which is then cached.
		/// </summary>
		public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory) {
			lock (_lock) {
				if (_entries.TryGetValue(key, out var node)) {
					_order.Remove(node);
					_order.AddFirst(node);
					return node.Value.Value;
				}
			}
			var value = valueFactory(key);
			lock (_lock) {
				if (_entries.TryGetValue(key, out var existing)) {
					_order.Remove(existing);
					_entries.Remove(key);
				}
				var added = _order.AddFirst(new KeyValuePair<TKey, TValue>(key, value));
				_entries[key] = added;
				if (_entries.Count > _capacity) {
					var last = _order.Last;
					_order.RemoveLast();
					_entries.Remove(last.Value.Key);
				}
			}
			return value;
		}
	}
}
