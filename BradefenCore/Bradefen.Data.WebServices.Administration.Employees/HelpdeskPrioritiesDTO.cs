namespace Bradefen.Data.WebServices.Administration.Employees {
	public class HelpdeskPrioritiesDTO {
		public int I3D { get; set; }
	}
}
