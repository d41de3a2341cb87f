namespace GarteRex.WebServices.Core.Entities {
	public class GarteRexWebService {
		public GarteRexWebService(string portalWebserviceURL, object proxyInformation, int value2) {
		}
	}
}
