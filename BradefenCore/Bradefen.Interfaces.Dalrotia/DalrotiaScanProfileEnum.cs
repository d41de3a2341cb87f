namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaScanProfileEnum {
		DalrotiaFullScan,
		DalrotiaQuickScan,
		DalrotiaQuickScanWorkstation,
		DalrotiaQuickScanServer,
		DalrotiaWorkstationComplete,
		DalrotiaScanWorkstationAutomatic,
		DalrotiaWorkstationShell,
		DalrotiaArticaServer,
		DalrotiaEmailAddOnScan
	}
}
