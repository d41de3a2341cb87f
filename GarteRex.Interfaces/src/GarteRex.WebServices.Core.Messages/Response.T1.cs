namespace GarteRex.WebServices.Core.Messages {
	public class Response<T> : Response {
		public global::System.Collections.Generic.List<T> Result { get; set; }
	}
}
