namespace Bradefen.Host.RestRequests {
	public class GetCustomInventoriesRequest {
		public object CustomDeviceCategoryI3D { get; set; }

		public object CustomerI3D { get; set; }
	}
}
