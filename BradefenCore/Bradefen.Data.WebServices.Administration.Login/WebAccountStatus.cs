namespace Bradefen.Data.WebServices.Administration.Login {
	/// <summary>
	/// Values of <see cref="WebAccountDTO.Status"/>.
	/// </summary>
	public static class WebAccountStatus {
		public const int Inactive = 0;

		public const int Activated = 1;
	}
}
