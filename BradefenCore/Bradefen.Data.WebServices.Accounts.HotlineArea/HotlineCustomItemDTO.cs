namespace Bradefen.Data.WebServices.Accounts.HotlineArea {
	public class HotlineCustomItemDTO {
		public int CustomerI3D { get; set; }

		public int HotlineCustomCategoryI3D { get; set; }

		public int I3D { get; set; }

		public bool IsActive { get; set; }

		public string Name { get; set; }
	}
}
