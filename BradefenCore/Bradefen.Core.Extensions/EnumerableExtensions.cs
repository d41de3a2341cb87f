using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Bradefen.Core.Extensions {
	/// <summary>
	/// Collection helpers. The ones that GarteRex.Common.Extensions also offers hand over to it.
	/// </summary>
	public static class EnumerableExtensions {
		public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source) => GarteRex.Common.Extensions.EnumerableExtensions.EmptyIfNull(source);

		/// <summary>
		/// Whether the sequence holds no item (a null sequence counts as empty).
		/// </summary>
		public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) {
			return source == null || !source.Any();
		}

		/// <summary>
		/// Whether the sequence holds no item.
		/// </summary>
		public static bool IsEmpty<T>(this IEnumerable<T> source) {
			return !source.Any();
		}

		/// <summary>
		/// Runs the action for every item and gives the items back.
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

		public static int RemoveWhere<T>(this ICollection<T> source, Func<T, bool> predicate) => GarteRex.Common.Extensions.EnumerableExtensions.RemoveWhere(source, predicate);

		/// <summary>
		/// Inserts the item before the first item whose key sorts after its key (descending reverses the order).
		/// </summary>
		public static void AddSorted<T, TKey>(this IList<T> source, T item, Func<T, TKey> keySelector, bool descending = false) {
			var comparer = Comparer<TKey>.Default;
			var key = keySelector(item);
			int index = 0;
			while (index < source.Count) {
				int compared = comparer.Compare(keySelector(source[index]), key);
				if (descending ? compared < 0 : compared > 0) {
					break;
				}
				index++;
			}
			source.Insert(index, item);
		}

		/// <summary>
		/// Keeps the first item of every key, in order. Takes lists only, so that it is preferred over the
		/// sequence forms of GarteRex.Common.Extensions and Zenvirix.MVVM.Util.Util.Extensions where a file imports them too.
		/// </summary>
		public static IEnumerable<T> DistinctBy<T, TKey>(this List<T> source, Func<T, TKey> keySelector) {
			var seen = new HashSet<TKey>();
			return source.Where(item => seen.Add(keySelector(item))).ToList();
		}

		public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size) => GarteRex.Common.Extensions.EnumerableExtensions.Batch(source, size);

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

		/// <summary>
		/// Builds a table named tableName with one column per public property of the items (of T, or of the
		/// first item's type where T is object) and one row per item.
		/// </summary>
		public static DataTable ToDataTable<T>(this IEnumerable<T> source, string tableName) {
			var items = source.EmptyIfNull().ToList();
			var type = typeof(T);
			if (type == typeof(object)) {
				type = items.FirstOrDefault(i => i != null)?.GetType() ?? typeof(object);
			}
			var table = new DataTable(tableName);
			var properties = TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>().ToList();
			foreach (var property in properties) {
				table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
			}
			foreach (var item in items) {
				var row = table.NewRow();
				foreach (var property in properties) {
					row[property.Name] = (item == null ? null : property.GetValue(item)) ?? DBNull.Value;
				}
				table.Rows.Add(row);
			}
			return table;
		}
	}
}
