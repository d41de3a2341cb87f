namespace Bradefen.Data.WebServices.Administration {
	public class AppGroupDTO {
		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
