namespace Bradefen.Data.WebServices.Administration {
	public class AppRightPreviewDTO {
	}
}
