namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public class AssetManagementAntivirusPolicyScanType {
		public static AssetManagementAntivirusPolicyScanType DefenderOffline { get; set; }

		public static AssetManagementAntivirusPolicyScanType GData { get; set; }

		public static AssetManagementAntivirusPolicyScanType SmartScan { get; set; }
	}
}
