namespace Bradefen.Interfaces.Dalrotia {
	public class DalrotiaScanFlagsBrimeVanEnum {
		public static object HeuristicAndPups { get; set; }

		public static DalrotiaScanFlagsBrimeVanEnum None { get; set; }

		public static object ScanArchiveFiles { get; set; }

		public static object ScanBootSector { get; set; }

		public static object ScanCookies { get; set; }

		public static object UseBrimeVanProtection { get; set; }

		public static object UseCloudProtection { get; set; }

		public static object UseCloudProtectionAndBrimeVanProtection { get; set; }
	}
}
