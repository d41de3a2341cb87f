namespace Bradefen.Data.WebServices.DocuBoard.AntiVirus {
	public class AntivirusDeviceConfigurationAssignmentFilter {
	}
}
