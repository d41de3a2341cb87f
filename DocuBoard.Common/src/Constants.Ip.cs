namespace DocuBoard.Common
{
	public static partial class Constants
	{
		/// <summary>
		/// An IPv4 address at the start of the text: the lower end of a range "lower-upper".
		/// </summary>
		public const string IpLowerRegex = @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)";
	}
}
