namespace Bradefen.Interfaces.ManagementSuite.Services.Assetmanagement {
	public interface IAssetmanagementService {
	}
}
