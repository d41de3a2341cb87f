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
		/// Walks a tree depth first: every item, followed by its children (and theirs).
		/// </summary>
		public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector) {
			foreach (var item in source ?? Enumerable.Empty<T>()) {
				yield return item;
				foreach (var child in (childrenSelector(item) ?? Enumerable.Empty<T>()).Flatten(childrenSelector)) {
					yield return child;
				}
			}
		}

		/// <summary>
		/// Copies the sequence into a new ObservableCollection.
		/// </summary>
		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) {
			return new ObservableCollection<T>(source ?? Enumerable.Empty<T>());
		}
	}
}
