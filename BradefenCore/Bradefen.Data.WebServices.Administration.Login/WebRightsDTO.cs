namespace Bradefen.Data.WebServices.Administration.Login {
	public class WebRightsDTO {
		public string Caption { get; set; }

		public int I3D { get; set; }

		public WebRightsCategoriesDTO WebRightsCategories { get; set; }

		public global::System.Collections.Generic.List<WebRightsWebAccDTO> WebRightsWebAccs { get; set; }
	}
}
