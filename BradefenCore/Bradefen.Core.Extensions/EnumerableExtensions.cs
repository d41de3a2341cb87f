using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradefen.Core.Extensions {
	public static class EnumerableExtensions {
		public static bool IsNullOrEmpty(this List<(string baseIP, string maxIP)> source) {
			throw new NotImplementedException();
		}

		public static void RemoveWhere(this List<Task> source, Func<object, object> value) {
			throw new NotImplementedException();
		}
	}
}
