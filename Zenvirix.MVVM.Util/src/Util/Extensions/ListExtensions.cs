using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Shortcuts for building, filling and reading lists.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Wraps a single object into a new list that holds only this object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value">The object.</param>
        /// <returns>A list with the object as its only item.</returns>
        public static List<T> ObjectToList<T>(this T value)
        {
            return new List<T> { value };
        }

        /// <summary>
        /// Inserts the item before the first item whose key is greater, so a list ordered by the
        /// key stays ordered. With sort set, the list is ordered by the key first.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="list">The list.</param>
        /// <param name="item">The item to add.</param>
        /// <param name="keySelector">Selects the key the list is ordered by.</param>
        /// <param name="sort">Orders the list by the key before the item is inserted.</param>
        public static void AddSorted<T, TKey>(this IList<T> list, T item, Func<T, TKey> keySelector, bool sort = true)
        {
            var comparer = Comparer<TKey>.Default;

            if (sort)
            {
                var ordered = list.OrderBy(keySelector, comparer).ToList();
                for (var i = 0; i < ordered.Count; i++)
                {
                    if (!ReferenceEquals(list[i], ordered[i]))
                        list[i] = ordered[i];
                }
            }

            var key = keySelector(item);
            var index = 0;
            while (index < list.Count && comparer.Compare(keySelector(list[index]), key) <= 0)
            {
                index++;
            }

            list.Insert(index, item);
        }

        /// <summary>
        /// Removes every item that matches the predicate.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="predicate">Tells which items are removed.</param>
        /// <returns>The number of removed items.</returns>
        public static int RemoveWhere<T>(this ICollection<T> collection, Func<T, bool> predicate)
        {
            var toRemove = collection.Where(predicate).ToList();
            foreach (var item in toRemove)
            {
                collection.Remove(item);
            }

            return toRemove.Count;
        }

        /// <summary>
        /// Adds all given items to the collection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="items">The items to add.</param>
        public static void AddMany<T>(this ICollection<T> collection, params T[] items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Returns an empty sequence for null, so callers can enumerate without a null check.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The sequence or null.</param>
        /// <returns>The sequence, or an empty one.</returns>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> source)
        {
            return source ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// The items of the sequence that are not null.
        /// </summary>
        public static IEnumerable<T> WithoutNull<T>(this IEnumerable<T> source)
        {
            return source.Where(x => x != null);
        }

        /// <summary>
        /// Returns the items and, depth first, every item below them as given by the children
        /// selector.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items">The top items.</param>
        /// <param name="childrenSelector">Gives the children of an item; null counts as none.</param>
        /// <returns>The items and all their descendants.</returns>
        public static IEnumerable<T> GetAllRecursive<T>(this IEnumerable<T> items, Func<T, IEnumerable<T>> childrenSelector)
        {
            foreach (var item in items.EmptyIfNull())
            {
                yield return item;

                foreach (var child in childrenSelector(item).GetAllRecursive(childrenSelector))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Returns the items with distinct keys; of items with the same key the first one is kept.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source">The items.</param>
        /// <param name="keySelector">Selects the key.</param>
        /// <returns>The first item of each key, in the original order.</returns>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var item in source)
            {
                if (seenKeys.Add(keySelector(item)))
                    yield return item;
            }
        }

        /// <summary>
        /// Removes count items starting at index.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="index">The index of the first item to remove.</param>
        /// <param name="count">The number of items to remove.</param>
        public static void RemoveRange<T>(this ObservableCollection<T> collection, int index, int count)
        {
            if (index < 0 || count < 0 || index + count > collection.Count)
                throw new ArgumentOutOfRangeException(nameof(index));

            for (var i = 0; i < count; i++)
            {
                collection.RemoveAt(index);
            }
        }

        /// <summary>
        /// Tells whether the index points into the array.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="array">The array.</param>
        /// <param name="index">The index.</param>
        /// <returns>true when array[index] exists.</returns>
        public static bool IsValidIndex<T>(this T[] array, int index)
        {
            return array != null && index >= 0 && index < array.Length;
        }

        /// <summary>
        /// Copies the items of the list into a new ObservableCollection.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The list.</param>
        /// <returns>The new collection.</returns>
        public static ObservableCollection<T> ToObservableCollection<T>(this List<T> source)
        {
            return new ObservableCollection<T>(source);
        }
        /// <summary>
        /// Adds all items to the collection, in order. Each item raises its own change event.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection">The collection.</param>
        /// <param name="items">The items to add; null adds nothing.</param>
        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.EmptyIfNull().ToList())
            {
                collection.Add(item);
            }
        }

        /// <summary>
        /// Splits the items into lists of at most size items, in their order; the last list holds
        /// the rest.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The items.</param>
        /// <param name="size">The largest number of items per list.</param>
        /// <returns>The lists.</returns>
        public static IEnumerable<List<T>> Batch<T>(this IEnumerable<T> source, int size)
        {
            if (size <= 0)
                throw new ArgumentOutOfRangeException(nameof(size));

            var batch = new List<T>(size);
            foreach (var item in source)
            {
                batch.Add(item);
                if (batch.Count == size)
                {
                    yield return batch;
                    batch = new List<T>(size);
                }
            }

            if (batch.Count > 0)
                yield return batch;
        }

        /// <summary>
        /// Tells whether the sequence is null or has no items.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source">The sequence or null.</param>
        /// <returns>true for null or no items.</returns>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }
        /// <summary>
        /// Returns the first item with the smallest key.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source">The items.</param>
        /// <param name="keySelector">Selects the key.</param>
        /// <returns>The item, or the default value for no items.</returns>
        public static T MinBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var comparer = Comparer<TKey>.Default;
            var found = false;
            var minimum = default(T);
            var minimumKey = default(TKey);

            foreach (var item in source)
            {
                var key = keySelector(item);
                if (!found || comparer.Compare(key, minimumKey) < 0)
                {
                    found = true;
                    minimum = item;
                    minimumKey = key;
                }
            }

            return minimum;
        }
    }
}
