namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// Labels of the device category tree nodes.
	/// </summary>
	public static class DocuBoardConst
	{
		public const string Desktop = "Arbeitsplätze";
		public const string Root = "Kunden";
		public const string Server = "Server";
	}
}
