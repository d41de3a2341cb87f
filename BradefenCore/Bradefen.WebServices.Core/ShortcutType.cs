namespace Bradefen.WebServices.Core {
	public enum ShortcutType {
		ScreenCapture
	}
}
