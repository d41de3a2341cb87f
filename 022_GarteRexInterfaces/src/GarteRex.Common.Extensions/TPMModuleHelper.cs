using System;

namespace GarteRex.Common.Extensions {
	public class TPMModuleHelper {
		public string GetTpmVersion() {
			throw new NotImplementedException();
		}

		public bool HasTmp() {
			throw new NotImplementedException();
		}
	}
}
