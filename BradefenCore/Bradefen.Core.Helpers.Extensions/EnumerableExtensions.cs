using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bradefen.Core.Helpers.Extensions {
	/// <summary>
	/// The collection helpers under this namespace; they hand over to GarteRex.Common.Extensions.
	/// </summary>
	public static class EnumerableExtensions {
		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => GarteRex.Common.Extensions.EnumerableExtensions.ToObservableCollection(source);
	}
}
