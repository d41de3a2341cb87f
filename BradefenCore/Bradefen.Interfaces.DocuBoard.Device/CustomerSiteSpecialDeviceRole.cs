namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum CustomerSiteSpecialDeviceRole {
		Sitemaster,
		Standby
	}
}
