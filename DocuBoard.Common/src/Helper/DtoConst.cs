namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Values of the inventory DTOs, lower case as the device class is compared after lowercasing.
	/// </summary>
	public static class DtoConst
	{
		public const string DeviceClassWindowsServer = "server";
		public const string DeviceClassWindowsWorkstation = "workstation";
	}
}
