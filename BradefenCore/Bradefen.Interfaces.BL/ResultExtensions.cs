using System.Threading.Tasks;

namespace Bradefen.Interfaces.BL {
	/// <summary>
	/// Awaits a service call and turns an error result into a ResultException carrying its message.
	/// </summary>
	public static class ResultExtensions {
		public static async Task ThrowIfError(this Task<Result> task) {
			var result = await task;
			if (result.IsError)
				throw new ResultException(result.Message, result.MessageCode ?? 0);
		}

		public static async Task<T> ThrowIfError<T>(this Task<Result<T>> task) {
			var result = await task;
			if (result.IsError)
				throw new ResultException(result.Message, result.MessageCode ?? 0);
			return result.Data;
		}
	}
}
