namespace GarteRex.WebServices.Core.Messages {
	public class Response<T> {
		public string Message { get; set; }

		public global::System.Collections.Generic.List<object> Result { get; set; }

		public object Status { get; set; }
	}
}
