namespace GarteRex.WebServices.Core.Connections {
	public class CveSecurityIssueDTO {
	}
}
