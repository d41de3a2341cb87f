namespace TaldaLia.Bradefen.WebServices.RestRequests.NetworkMap {
	/// <summary>
	/// One device whose details the network map asks for: the customer it belongs to and its MAC address.
	/// </summary>
	public class GetDeviceDetailsByMacAddressRequestDeviceDetails {
		public int CustomerI3D { get; set; }
		public string MacAddress { get; set; }
	}
}
