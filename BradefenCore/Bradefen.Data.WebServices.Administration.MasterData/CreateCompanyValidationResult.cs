namespace Bradefen.Data.WebServices.Administration.MasterData {
	public class CreateCompanyValidationResult {
		public object Errors { get; set; }
	}
}
