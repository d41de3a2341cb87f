using System.ComponentModel;

namespace Bradefen.Core.Mvvm {
	/// <summary>
	/// A property change of an item in a BradefenObservableCollection: the item and the property's name.
	/// </summary>
	public class ItemPropertyChangedEventArgs<T> : PropertyChangedEventArgs {
		public ItemPropertyChangedEventArgs(T item, string propertyName) : base(propertyName) {
			Item = item;
		}

		public T Item { get; }
	}
}
