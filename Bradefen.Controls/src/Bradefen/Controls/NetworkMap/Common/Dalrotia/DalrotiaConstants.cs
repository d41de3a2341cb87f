namespace Bradefen.Controls.NetworkMap.Common.Dalrotia
{
	/// <summary>
	/// WMI namespace and error code used when querying Dalrotia on a remote device.
	/// </summary>
	public static class DalrotiaConstants
	{
		public const string DalrotiaNamespace = "CIMV2\\Applications\\Dalrotia_AntiVir";
		/// <summary>
		/// Hex 0x80070005, the HRESULT for access denied; it is mapped to
		/// WMIConnectionState.AccessDenied.
		/// </summary>
		public const int AccessDeniedExceptionCode = -2147024891;
	}
}
