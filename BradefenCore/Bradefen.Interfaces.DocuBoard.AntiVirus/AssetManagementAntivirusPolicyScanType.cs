namespace Bradefen.Interfaces.DocuBoard.AntiVirus {
	public enum AssetManagementAntivirusPolicyScanType {
		GData,
		SmartScan,
		DefenderOffline
	}
}
