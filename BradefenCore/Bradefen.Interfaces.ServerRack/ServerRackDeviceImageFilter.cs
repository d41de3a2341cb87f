namespace Bradefen.Interfaces.ServerRack {
	public class ServerRackDeviceImageFilter {
		public global::System.Collections.Generic.List<int> DeviceI3ds { get; set; }

		public object SnmpI3ds { get; set; }
	}
}
