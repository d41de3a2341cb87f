namespace DocuBoard.Common
{
	public static partial class Constants
	{
		/// <summary>
		/// Shown for an inventoried value that the inventory was not permitted to read.
		/// </summary>
		public const string MissingPermission = "Keine Berechtigung";
	}
}
