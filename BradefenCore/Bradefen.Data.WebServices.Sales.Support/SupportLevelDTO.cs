namespace Bradefen.Data.WebServices.Sales.Support {
	public class SupportLevelDTO {
		public string Caption { get; set; }

		public int DurationInMinutes { get; set; }

		public int I3D { get; set; }

		public int Level { get; set; }
	}
}
