namespace Bradefen.Interfaces.ServerRack {
	public class ServerRackDeviceImageFilter {
		public object DeviceI3ds { get; set; }

		public object SnmpI3ds { get; set; }
	}
}
