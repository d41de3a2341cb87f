namespace Bradefen.Interfaces.SupRemo {
	public class SupRemoInformationFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }
	}
}
