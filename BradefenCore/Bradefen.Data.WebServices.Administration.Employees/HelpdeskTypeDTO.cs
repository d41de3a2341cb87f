namespace Bradefen.Data.WebServices.Administration.Employees {
	public class HelpdeskTypeDTO {
		public int I3D { get; set; }
	}
}
