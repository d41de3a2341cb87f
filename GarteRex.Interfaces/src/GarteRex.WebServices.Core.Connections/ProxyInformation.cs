namespace GarteRex.WebServices.Core.Connections {
	public class ProxyInformation {
		public string ProxyAddress { get; set; }

		public int Port { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		public bool SkipProxyForLocalEnvironment { get; set; }
	}
}
