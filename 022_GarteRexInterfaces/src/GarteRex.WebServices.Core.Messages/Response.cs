namespace GarteRex.WebServices.Core.Messages {
	public class Response {
		public string Message { get; set; }

		public object Status { get; set; }
	}
}
