using System.Collections;
using System.Windows.Controls;

namespace Bradefen.Controls.Extensions
{
	/// <summary>
	/// Provides extension methods for the <see cref="ItemCollection"/> class.
	/// </summary>
	public static class ItemCollectionExtensions
	{
		/// <summary>
		/// Adds a range of items to the specified <see cref="ItemCollection"/>.
		/// </summary>
		/// <param name="self">The <see cref="ItemCollection"/> to which the items will be added.</param>
		/// <param name="items">The items to be added to the collection.</param>
		public static void AddRange(this ItemCollection self, IEnumerable items)
		{
			// Items are added one by one, so each add raises its own collection change; a null
			// sequence throws.
			foreach (object item in items)
			{
				self.Add(item);
			}
		}
	}
}
