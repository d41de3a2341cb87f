namespace Bradefen.Data.WebServices.Administration.Employees {
	public class HelpdeskCategoryDTO {
		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
