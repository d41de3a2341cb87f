namespace Bradefen.Data.WebServices.Monitoring.Helper {
	public class AssetManagementDHCPServerSubnetLeaseInfoDTO {
	}
}
