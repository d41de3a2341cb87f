namespace Bradefen.Core.Utils {
	public class AssetManagementDalrotiaModuleState {
	}
}
