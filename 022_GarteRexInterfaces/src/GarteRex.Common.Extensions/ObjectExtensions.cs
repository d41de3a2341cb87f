using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GarteRex.Common.Extensions {
	/// <summary>
	/// Helpers for single values and tasks.
	/// </summary>
	public static class ObjectExtensions {
		/// <summary>
		/// Wraps the value in a list of one item.
		/// </summary>
		public static List<T> ObjectToList<T>(this T value) {
			return new List<T> { value };
		}

		/// <summary>
		/// Wraps a nullable value in a list of one item; null gives an empty list.
		/// </summary>
		public static List<T> ObjectToList<T>(this T? value) where T : struct {
			return value.HasValue ? new List<T> { value.Value } : new List<T>();
		}
	}
}
