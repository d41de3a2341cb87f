namespace Bradefen.Data.WebServices.Administration {
	public class AppRightPreviewDTO {
		public string Description { get; set; }

		public int I3D { get; set; }

		public int? ParentI3D { get; set; }

		public string Text { get; set; }
	}
}
