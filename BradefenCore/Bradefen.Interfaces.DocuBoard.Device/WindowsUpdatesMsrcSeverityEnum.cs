namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum WindowsUpdatesMsrcSeverityEnum {
		Unknown,
		Unspecified,
		Critical,
		Important,
		Moderate,
		Low,
		Other
	}
}
