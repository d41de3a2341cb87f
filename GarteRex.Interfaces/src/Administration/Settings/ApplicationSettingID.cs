/*
 * Setting IDs carry explicit numbers from 1000, so stored values survive reordering.
 */
namespace GarteRex.Interfaces.Administration.Settings {
	public enum ApplicationSettingID {
		DeploymentPackageFTPHostname = 1000,
		DeploymentPackageFTPPort = 1001
	}
}
