namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusProductFilter {
		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }
	}
}
