namespace GarteRex.WebServices.Core.Messages {
	public class Response {
		public string Message { get; set; }

		public StatusCode Status { get; set; }
	}
}
