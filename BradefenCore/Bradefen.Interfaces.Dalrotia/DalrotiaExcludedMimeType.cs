namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaExcludedMimeType {
		JPEG_PICTURES,
		BMP_PICTURES
	}
}
