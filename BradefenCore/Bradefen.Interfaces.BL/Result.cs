using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;

namespace Bradefen.Interfaces.BL {
	public class Result {
		public Result(object success, string value1) {
		}

		public Result(bool value, object cR_AccountNotDeleted, string empty) {
		}

		public string Message { get; set; }

		public object ResultDescription { get; set; }

		public object ResultMessage { get; set; }

		public ResultState ResultState { get; set; }

		public ResultStatus Status { get; set; }
	}
}
