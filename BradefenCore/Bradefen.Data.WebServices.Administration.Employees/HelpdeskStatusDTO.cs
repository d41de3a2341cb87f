namespace Bradefen.Data.WebServices.Administration.Employees {
	public class HelpdeskStatusDTO {
		public int I3D { get; set; }
	}
}
