namespace DocuBoard.Common.Helper
{
	public partial class Result
	{
		/// <summary>
		/// A successful result without message.
		/// </summary>
		public static Result GetEmptySuccessResult() => AsSuccess();

		/// <summary>
		/// The message as shown to the user.
		/// </summary>
		public string Translation => Message;
	}
}
