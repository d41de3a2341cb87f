namespace DocuBoard.Common.Helper
{
	/// <summary>
	/// The outcome a result is created with.
	/// </summary>
	public enum ResultType
	{
		SUCCESSFUL,
		FAILED
	}
}
