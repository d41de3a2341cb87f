namespace DocuBoard.BL.Localization.Core.Resources
{
	/// <summary>
	/// Working messages of the Mac inventory (MacBrowser).
	/// </summary>
	public static class Strings
	{
		public const string Key_51 = "Connecting to ";
		public const string Key_52 = "Reading the inventory of ";
		public const string Key_53 = ": inventory read.";
	}
}
