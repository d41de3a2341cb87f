namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum WindowsUpdatesMsrcSeverityEnum {
		Unknown,
		Critical,
		Important,
		Moderate,
		Low,
		Other,
		Unspecified
	}
}
