namespace DocuBoard.Common.Properties
{
	/// <summary>
	/// Texts of DocuBoard.Common.
	/// </summary>
	public static class Resources
	{
		public const string PortalWebServiceNotAvailable = "The portal web service is not available.";
	}
}
