namespace Bradefen.Data.WebServices.Accounts.HotlineArea {
	public class HotlineCustomCategoryDTO {
		public int I3D { get; set; }

		public bool IsActive { get; set; }
	}
}
