namespace Bradefen.Data.WebServices.Administration.Settings {
	public class AppSettingDTO {
		public int I3D { get; set; }

		public int? Value { get; set; }
	}
}
