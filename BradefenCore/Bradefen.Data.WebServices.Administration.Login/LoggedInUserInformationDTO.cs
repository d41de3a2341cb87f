namespace Bradefen.Data.WebServices.Administration.Login {
	public class LoggedInUserInformationDTO {
		public int? CustomerI3D { get; set; }
	}
}
