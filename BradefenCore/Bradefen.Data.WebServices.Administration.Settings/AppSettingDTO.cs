namespace Bradefen.Data.WebServices.Administration.Settings {
	public class AppSettingDTO {
	}
}
