namespace TaldaLia.Managed.Helpers {
	public class TimeSpanConverter {
		/// <summary>
		/// Converter parameter asking for the full date and time instead of the elapsed time.
		/// </summary>
		public const string FULLDATETIME = "FULLDATETIME";
	}
}
