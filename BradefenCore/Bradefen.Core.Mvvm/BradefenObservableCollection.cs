using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Bradefen.Core.Mvvm {
	/// <summary>
	/// An ObservableCollection that adds, removes or replaces a range of items with one Reset notification,
	/// and reports every item added or removed and every property change of an item.
	/// </summary>
	public class BradefenObservableCollection<T> : ObservableCollection<T> {
		public BradefenObservableCollection() {
		}

		public BradefenObservableCollection(IEnumerable<T> collection) : base(collection ?? Enumerable.Empty<T>()) {
			foreach (var item in Items) {
				Attach(item);
			}
		}

		public event EventHandler<T> ItemAdded;

		public event EventHandler<T> ItemRemoved;

		public event EventHandler<ItemPropertyChangedEventArgs<T>> ItemPropertyChanged;

		/// <summary>
		/// Adds the items and raises one Reset notification (none where nothing was added).
		/// </summary>
		public void AddRange(IEnumerable<T> items) {
			var list = items?.ToList() ?? new List<T>();
			if (list.Count == 0) {
				return;
			}
			CheckReentrancy();
			foreach (var item in list) {
				Items.Add(item);
				Added(item);
			}
			RaiseReset();
		}

		/// <summary>
		/// Removes the items and raises one Reset notification (none where nothing was removed).
		/// </summary>
		public void RemoveRange(IEnumerable<T> items) {
			CheckReentrancy();
			bool removed = false;
			foreach (var item in (items ?? Enumerable.Empty<T>()).ToList()) {
				if (Items.Remove(item)) {
					removed = true;
					Removed(item);
				}
			}
			if (removed) {
				RaiseReset();
			}
		}

		/// <summary>
		/// Replaces the whole content with the items and raises one Reset notification.
		/// </summary>
		public void ReplaceAllWith(IEnumerable<T> items) {
			var list = items?.ToList() ?? new List<T>();
			CheckReentrancy();
			foreach (var item in Items.ToList()) {
				Items.Remove(item);
				Removed(item);
			}
			foreach (var item in list) {
				Items.Add(item);
				Added(item);
			}
			RaiseReset();
		}

		/// <summary>
		/// Removes the item and returns the one that takes its place: the next item, or the previous one where the
		/// removed item was the last, or the default where the collection is empty then.
		/// </summary>
		public T RemoveAndGetNextSelectedItem(T item) {
			int index = IndexOf(item);
			if (index < 0) {
				return item;
			}
			RemoveAt(index);
			if (Count == 0) {
				return default(T);
			}
			return this[Math.Min(index, Count - 1)];
		}

		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			Added(item);
		}

		protected override void SetItem(int index, T item) {
			var old = this[index];
			base.SetItem(index, item);
			Removed(old);
			Added(item);
		}

		protected override void RemoveItem(int index) {
			var old = this[index];
			base.RemoveItem(index);
			Removed(old);
		}

		protected override void ClearItems() {
			var old = Items.ToList();
			base.ClearItems();
			foreach (var item in old) {
				Removed(item);
			}
		}

		void Added(T item) {
			Attach(item);
			ItemAdded?.Invoke(this, item);
		}

		void Removed(T item) {
			if (item is INotifyPropertyChanged notifying) {
				notifying.PropertyChanged -= OnItemPropertyChanged;
			}
			ItemRemoved?.Invoke(this, item);
		}

		void Attach(T item) {
			if (item is INotifyPropertyChanged notifying) {
				notifying.PropertyChanged -= OnItemPropertyChanged;
				notifying.PropertyChanged += OnItemPropertyChanged;
			}
		}

		void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e) {
			ItemPropertyChanged?.Invoke(this, new ItemPropertyChangedEventArgs<T>((T)sender, e.PropertyName));
		}

		void RaiseReset() {
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
