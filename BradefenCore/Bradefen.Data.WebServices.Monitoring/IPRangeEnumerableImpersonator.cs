using System;
using System.Collections.Generic;
using System.Net;

namespace Bradefen.Data.WebServices.Monitoring {
	public class IPRangeEnumerableImpersonator {
		public IPRangeEnumerableImpersonator(IPAddress value, IPAddress value1) {
		}

		public List<object> Where(Func<object, object> value) {
			throw new NotImplementedException();
		}
	}
}
