namespace Bradefen.Data.WebServices.Monitoring.Ldap.Helper {
	public interface IAssetManagementLogicalDevicePartOfDTO {
		int Id { get; set; }
	}
}
