namespace Bradefen.Data.WebServices.Administration.Login {
	public class WebRightsCategoriesDTO {
		public string Caption { get; set; }

		public object I3D { get; set; }
	}
}
