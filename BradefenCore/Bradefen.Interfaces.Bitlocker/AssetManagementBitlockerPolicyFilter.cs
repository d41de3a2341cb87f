namespace Bradefen.Interfaces.Bitlocker {
	public class AssetManagementBitlockerPolicyFilter {
		public global::System.Collections.Generic.List<int> I3Ds { get; set; }
	}
}
