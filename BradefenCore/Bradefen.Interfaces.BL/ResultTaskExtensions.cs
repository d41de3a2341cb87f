using System;
using System.Threading.Tasks;

namespace Bradefen.Interfaces.BL {
	public static class ResultTaskExtensions {
		/// <summary>
		/// The data of a successful result; a failed result becomes an exception with its message.
		/// </summary>
		public static async Task<T> ThrowIfError<T>(this Task<Result<T>> resultTask) {
			var result = await resultTask;
			if (result.IsError) {
				throw new Exception(result.Message);
			}
			return result.Data;
		}
	}
}
