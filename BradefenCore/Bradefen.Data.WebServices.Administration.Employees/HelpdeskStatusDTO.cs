namespace Bradefen.Data.WebServices.Administration.Employees {
	public class HelpdeskStatusDTO {
		public object I3D { get; set; }
	}
}
