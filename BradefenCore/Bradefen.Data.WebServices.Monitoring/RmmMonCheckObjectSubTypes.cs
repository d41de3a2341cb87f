using Bradefen.Interfaces.RMMMonitoring;

namespace Bradefen.Data.WebServices.Monitoring {
	/// <summary>
	/// Sub type of the object a check runs against; each value is the matching MonCheckDeviceType.
	/// </summary>
	public enum RmmMonCheckObjectSubTypes {
		HyperV = (int)MonCheckDeviceType.Host
	}
}
