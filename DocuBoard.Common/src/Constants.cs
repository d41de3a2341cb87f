namespace DocuBoard.Common
{
	/// <summary>
	/// Shared names: dictionary keys of the network helpers and the element and attribute names of
	/// the check result XML.
	/// </summary>
	public static partial class Constants
	{
		public const string Localhost = "localhost";

		public const string NetworkAddress = "NetworkAddress";

		public const string IPv4MaskAddress = "IPv4MaskAddress";

		public const string Data = "Data";

		public const string CustomerName = "CustomerName";

		public const string NameAttrib = "Name";

		public const string Checks = "Checks";

		public const string Check = "Check";

		public const string CheckId = "CheckId";

		public const string ResultAttrib = "Result";

		public const string DriveAttrib = "Drive";

		public const string ActualResultAttrib = "ActualResult";

		public const string OriginalResultAttrib = "OriginalResult";

		public const string Snmpoidi3dAttrib = "SnmpOidI3D";
	}
}
