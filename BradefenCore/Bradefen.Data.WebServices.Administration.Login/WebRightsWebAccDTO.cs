namespace Bradefen.Data.WebServices.Administration.Login {
	public class WebRightsWebAccDTO {
		public int WebAccountsI3D { get; set; }
	}
}
