namespace Bradefen.Data.WebServices.Administration {
	public class AppGroupRightAssignmentDTO {
		public int GroupI3D { get; set; }

		public object I3D { get; set; }

		public int RightI3D { get; set; }
	}
}
