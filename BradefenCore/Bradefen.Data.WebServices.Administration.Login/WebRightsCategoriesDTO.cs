namespace Bradefen.Data.WebServices.Administration.Login {
	public class WebRightsCategoriesDTO {
		public string Caption { get; set; }

		public int I3D { get; set; }
	}
}
