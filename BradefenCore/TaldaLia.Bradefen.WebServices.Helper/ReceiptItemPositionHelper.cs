using System;
using System.Collections.Generic;
using System.Linq;
using Bradefen.Interfaces.Sales.Receipts;

namespace TaldaLia.Bradefen.WebServices.Helper {
	public static class ReceiptItemPositionHelper {
		/// <summary>
		/// Inserts itemsToInsert before the item at position (at the end when position is null) and numbers
		/// all items anew. In Parent mode the inserted items join the parent of the item at position (its indent and group).
		/// </summary>
		public static List<T> InsertItemsAt<T>(IList<T> itemsToInsert, IList<T> items, int? position, InsertArticlesMode mode) where T : IReceiptItemBase {
			var result = items.ToList();
			var index = Math.Min(position ?? result.Count, result.Count);

			if (mode == InsertArticlesMode.Parent && index < result.Count) {
				foreach (var item in itemsToInsert) {
					item.Indent = result[index].Indent;
					item.GroupID = result[index].GroupID;
				}
			}

			result.InsertRange(index, itemsToInsert);
			for (var i = 0; i < result.Count; i++) {
				result[i].InternalPosition = i;
			}

			return result;
		}
	}
}
