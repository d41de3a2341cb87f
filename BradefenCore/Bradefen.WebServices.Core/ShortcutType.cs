namespace Bradefen.WebServices.Core {
	public class ShortcutType {
		public ShortcutType ScreenCapture { get; set; }
	}
}
