/*
 * Names four WMI connection states: none, error, access denied and connected.
 */
namespace Bradefen.Controls.NetworkMap.Common.Dalrotia
{
	public enum WMIConnectionState
	{
		None,
		Error,
		AccessDenied,
		Connected
	}
}
