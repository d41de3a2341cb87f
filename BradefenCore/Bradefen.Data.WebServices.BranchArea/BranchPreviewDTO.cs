namespace Bradefen.Data.WebServices.BranchArea {
	public class BranchPreviewDTO {
		public string BranchID { get; set; }

		public int I3D { get; set; }

		public int IsDefault { get; set; }

		public string Name { get; set; }

		public int Status { get; set; }
	}
}
