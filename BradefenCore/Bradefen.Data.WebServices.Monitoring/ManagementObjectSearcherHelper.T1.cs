namespace Bradefen.Data.WebServices.Monitoring {
	public class ManagementObjectSearcherHelper<T> {
		public ManagementObjectSearcherHelper(object data, string value1, object convertOSFeature) {
		}
	}
}
