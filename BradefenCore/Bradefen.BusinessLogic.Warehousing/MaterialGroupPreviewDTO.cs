namespace Bradefen.BusinessLogic.Warehousing {
	public class MaterialGroupPreviewDTO {
		public int? I3D { get; set; }

		public object MaterialGroupID { get; set; }
	}
}
