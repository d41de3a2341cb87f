namespace Bradefen.Data.WebServices.Monitoring {
	public class IPSegment {
		public IPSegment(string startIp, string subnetmask) {
		}

		public object FirstAddress { get; set; }

		public object LastAddress { get; set; }
	}
}
