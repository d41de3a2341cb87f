using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Collection helpers. The ones that GarteRex.Common.Extensions also offers hand over to it.
	/// </summary>
	public static class EnumerableExtensions {
		/// <summary>
		/// Whether the sequence holds no item.
		/// </summary>
		public static bool IsEmpty<T>(this IEnumerable<T> source) {
			return !source.Any();
		}

		/// <summary>
		/// Runs the action for every item and returns the items, so calls can be chained.
		/// </summary>
		public static IEnumerable<T> ForEach<T>(this IEnumerable<T> source, Action<T> action) {
			foreach (var item in source) {
				action(item);
			}
			return source;
		}

		public static void AddRange<T>(this ICollection<T> source, IEnumerable<T> items) => GarteRex.Common.Extensions.EnumerableExtensions.AddRange(source, items);

		/// <summary>
		/// Removes every item of the range from the collection.
		/// </summary>
		public static void RemoveRange<T>(this ICollection<T> source, IEnumerable<T> items) {
			foreach (var item in items.ToList()) {
				source.Remove(item);
			}
		}

		public static IEnumerable<T> Flatten<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> childrenSelector) => GarteRex.Common.Extensions.EnumerableExtensions.Flatten(source, childrenSelector);

		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => GarteRex.Common.Extensions.EnumerableExtensions.ToObservableCollection(source);

		/// <summary>
		/// The first half of the list (the middle item of an odd count belongs to it).
		/// </summary>
		public static List<T> Half<T>(this IList<T> source) {
			return source.Take((source.Count + 1) / 2).ToList();
		}

		/// <summary>
		/// The items that Half leaves.
		/// </summary>
		public static List<T> SecondHalf<T>(this IList<T> source) {
			return source.Skip((source.Count + 1) / 2).ToList();
		}

		/// <summary>
		/// Orders the items so that the highest key stands in the middle and the keys fall towards both ends.
		/// </summary>
		public static List<T> OrderByMiddleHighest<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector) {
			var result = new LinkedList<T>();
			int index = 0;
			foreach (var item in source.OrderByDescending(keySelector)) {
				if (index++ % 2 == 0) {
					result.AddLast(item);
				} else {
					result.AddFirst(item);
				}
			}
			return result.ToList();
		}
	}
}
