namespace Bradefen.Interfaces.Dalrotia {
	public class DalrotiaConfigurationFilter {
		public global::System.Collections.Generic.List<object> DeviceI3Ds { get; set; }
	}
}
