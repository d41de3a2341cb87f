using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GarteRex.Common.Extensions {
	/// <summary>
	/// Collection helpers used across the clients.
	/// </summary>
	public static class EnumerableExtensions {
		/// <summary>
		/// Returns the sequence, or an empty one where it is null.
		/// </summary>
		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source) {
			return source ?? Enumerable.Empty<T>();
		}

		/// <summary>
		/// Returns the untyped sequence (an event's changed items, ...), or an empty one where it is null.
		/// </summary>
		public static System.Collections.IEnumerable EmptyIfNull(this System.Collections.IEnumerable source) {
			return source ?? Enumerable.Empty<object>();
		}

		/// <summary>
		/// Runs the action for every item and hands the items on as a list.
		/// </summary>
		public static List<T> Foreach<T>(this IEnumerable<T> source, Action<T> action) {
			var list = source.ToList();
			list.ForEach(action);
			return list;
		}

		/// <summary>
		/// Adds every item of the range to the collection.
		/// </summary>
		public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items) {
			foreach (var item in items.ToList()) {
				source.Add(item);
			}
		}

		/// <summary>
		/// Removes the items that match the predicate; returns how many were removed.
		/// </summary>
		public static int RemoveWhere<T>(this ICollection<T> source, Func<T, bool> predicate) {
			var matches = source.Where(predicate).ToList();
			foreach (var item in matches) {
				source.Remove(item);
			}
			return matches.Count;
		}

		/// <summary>
		/// Splits the sequence into lists of at most size items, in order.
		/// </summary>
		public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size) {
			if (size <= 0) {
				throw new ArgumentOutOfRangeException(nameof(size));
			}
			var batch = new List<T>(size);
			foreach (var item in source) {
				batch.Add(item);
				if (batch.Count == size) {
					yield return batch;
					batch = new List<T>(size);
				}
			}
			if (batch.Count > 0) {
				yield return batch;
			}
		}

		/// <summary>
		/// Keeps the first item of every key, in order.
		/// </summary>
		public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector) {
			var seen = new HashSet<TKey>();
			foreach (var item in source) {
				if (seen.Add(keySelector(item))) {
					yield return item;
				}
			}
		}

		/// <summary>
		/// Walks a tree depth first: every item, followed by its children (and theirs).
		/// </summary>
		public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector) {
			foreach (var item in source.EmptyIfNull()) {
				yield return item;
				foreach (var child in childrenSelector(item).EmptyIfNull().Flatten(childrenSelector)) {
					yield return child;
				}
			}
		}

		/// <summary>
		/// Copies the sequence into a new ObservableCollection.
		/// </summary>
		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) {
			return new ObservableCollection<T>(source.EmptyIfNull());
		}
	}
}
