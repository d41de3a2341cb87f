using Bradefen.Interfaces.RMMMonitoring;

namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>
	/// Asset entity a check is bound to; each value is the matching MonCheckDeviceType.
	/// </summary>
	public enum AssetCheckEntity {
		AssetManagementSnmpDevice = (int)MonCheckDeviceType.Snmp
	}
}
