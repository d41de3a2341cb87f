using System.Linq;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;

namespace Bradefen.Data.WebServices.Monitoring.Helper {
	/// <summary>
	/// Turns a web service response into a Result: status OK is a success, any other status an
	/// error with the service's message and code.
	/// </summary>
	public static class ResponseConvertExtensions {
		public static Result Convert(this Response response) {
			return response.Status == StatusCode.OK
				? Result.AsSuccess()
				: new Result(ResultStatus.Error, response.Message, response.MessageCode);
		}

		/// <summary>
		/// For calls that answer one item in a list-shaped response: the result holds that first item.
		/// </summary>
		public static Result<T> ConvertSingle<T>(this Response<T> response) {
			return response.Status == StatusCode.OK
				? Result<T>.AsSuccess(response.Result == null ? default(T) : response.Result.FirstOrDefault())
				: new Result<T>(ResultStatus.Error, default(T), response.Message, response.MessageCode);
		}
	}
}
