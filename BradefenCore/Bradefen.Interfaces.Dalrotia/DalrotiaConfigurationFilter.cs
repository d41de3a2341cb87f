namespace Bradefen.Interfaces.Dalrotia {
	public class DalrotiaConfigurationFilter {
		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }
	}
}
