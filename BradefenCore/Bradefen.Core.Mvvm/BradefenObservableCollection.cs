using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Bradefen.Core.Mvvm {
	/// <summary>
	/// An ObservableCollection that adds or removes a range of items with one Reset notification
	/// instead of one notification per item.
	/// </summary>
	public class BradefenObservableCollection<T> : ObservableCollection<T> {
		public BradefenObservableCollection() {
		}

		public BradefenObservableCollection(IEnumerable<T> collection) : base(collection ?? Enumerable.Empty<T>()) {
		}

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
				removed |= Items.Remove(item);
			}
			if (removed) {
				RaiseReset();
			}
		}

		void RaiseReset() {
			OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
			OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
			OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	}
}
