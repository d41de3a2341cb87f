namespace Bradefen.Data.WebServices.Monitoring {
	public class IPRangeEnumerableImpersonator {
		public IPRangeEnumerableImpersonator(global::System.Net.IPAddress value, global::System.Net.IPAddress value1) {
		}
	}
}
