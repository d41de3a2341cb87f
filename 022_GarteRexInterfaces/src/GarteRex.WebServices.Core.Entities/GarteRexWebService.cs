using System;
using System.Threading.Tasks;
using GarteRex.WebServices.Core.Connections;
using GarteRex.WebServices.Core.Messages;

namespace GarteRex.WebServices.Core.Entities {
	public class GarteRexWebService {
		// Client of the licence portal, which is not served here: every call is refused.
		public Task<T> CallAsync<T>(Func<IGarteRexRestService, T> executeMethod) where T : Response, new() {
			return Task.FromResult(new T { Status = StatusCode.NotAvailable, Message = "The licence portal is not available." });
		}


		public GarteRexWebService(string portalWebserviceURL, object proxyInformation, int value2) {
		}
	}
}
