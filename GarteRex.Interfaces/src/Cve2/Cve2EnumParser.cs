/*
 * Converts the four Cve2 enums to and from upper-case text. Each ToString method maps known
 * members to fixed strings and sends Unknown or any unlisted value to "Unknown". Each FromString
 * method upper-cases its input, treats null like unmatched text, and returns that enum's Unknown
 * member for anything it does not recognise. The class keeps no state, so one instance can serve
 * any number of calls.
 */
namespace GarteRex.Interfaces.Cve2 {
	public class Cve2EnumParser {
		#region Public Methods

		public string ImpactTypToString(ImpactTyp value) {
			switch (value) {
				case ImpactTyp.None:
					return "NONE";

				case ImpactTyp.Partial:
					return "PARTIAL";

				case ImpactTyp.Complete:
					return "COMPLETE";

				// Unknown lands here as mixed-case "Unknown"; ImpactTypFromString upper-cases that
				// to "UNKNOWN", matches no case, and still maps it back to Unknown through its
				// default.
				default:
					return "Unknown";
			}
		}

		public ImpactTyp ImpactTypFromString(string value) {
			// ToUpper follows the current culture, and the null-conditional switches on null,
			// which matches no case; for example "partial" becomes "PARTIAL" and returns Partial.
			switch (value?.ToUpper()) {
				case "NONE":
					return ImpactTyp.None;

				case "PARTIAL":
					return ImpactTyp.Partial;

				case "COMPLETE":
					return ImpactTyp.Complete;

				default:
					return ImpactTyp.Unknown;
			}
		}

		public string AuthenticationTypToString(AuthenticationTyp value) {
			switch (value) {
				case AuthenticationTyp.None:
					return "NONE";

				case AuthenticationTyp.Single:
					// Writes the long forms SINGLE_INSTANCE and MULTIPLE_INSTANCES, while the
					// parser below also accepts the short SINGLE and MULTIPLE.
					return "SINGLE_INSTANCE";

				case AuthenticationTyp.Multiple:
					return "MULTIPLE_INSTANCES";

				default:
					return "Unknown";
			}
		}

		public AuthenticationTyp AuthenticationTypFromString(string value) {
			switch (value?.ToUpper()) {
				case "NONE":
					return AuthenticationTyp.None;

				// Short and long spellings share one result, so "single" and "SINGLE_INSTANCE"
				// both give Single.
				case "SINGLE":
				case "SINGLE_INSTANCE":
					return AuthenticationTyp.Single;

				case "MULTIPLE":
				case "MULTIPLE_INSTANCES":
					return AuthenticationTyp.Multiple;

				default:
					return AuthenticationTyp.Unknown;
			}
		}

		public string AccessVectorTypToString(AccessVectorTyp value) {
			switch (value) {
				case AccessVectorTyp.None:
					return "NONE";

				case AccessVectorTyp.Local:
					return "LOCAL";

				// Only the underscore form round-trips; "ADJACENT NETWORK" with a space parses as
				// Unknown.
				case AccessVectorTyp.AdjacentNetwork:
					return "ADJACENT_NETWORK";

				case AccessVectorTyp.Network:
					return "NETWORK";

				default:
					return "Unknown";
			}
		}

		public AccessVectorTyp AccessVectorTypFromString(string value) {
			switch (value?.ToUpper()) {
				case "NONE":
					return AccessVectorTyp.None;

				case "LOCAL":
					return AccessVectorTyp.Local;

				case "ADJACENT_NETWORK":
					return AccessVectorTyp.AdjacentNetwork;

				case "NETWORK":
					return AccessVectorTyp.Network;

				default:
					return AccessVectorTyp.Unknown;
			}
		}

		public string ComplexityTypToString(ComplexityTyp value) {
			switch (value) {
				case ComplexityTyp.None:
					return "NONE";

				case ComplexityTyp.Low:
					return "LOW";

				case ComplexityTyp.Medium:
					return "MEDIUM";

				case ComplexityTyp.High:
					return "HIGH";

				default:
					return "Unknown";
			}
		}

		public ComplexityTyp ComplexityTypFromString(string value) {
			switch (value?.ToUpper()) {
				case "NONE":
					return ComplexityTyp.None;

				case "LOW":
					return ComplexityTyp.Low;

				case "MEDIUM":
					return ComplexityTyp.Medium;

				case "HIGH":
					return ComplexityTyp.High;

				default:
					return ComplexityTyp.Unknown;
			}
		}

		#endregion Public Methods
	}
}
