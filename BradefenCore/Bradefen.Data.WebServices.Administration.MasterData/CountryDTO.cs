namespace Bradefen.Data.WebServices.Administration.MasterData {
	public class CountryDTO {
		public string CountryCode { get; set; }

		public bool Default { get; set; }

		public int I3D { get; set; }

		public string Name { get; set; }
	}
}
