namespace GarteRex.WebServices.Core.Messages {
	/// <summary>
	/// The status of a portal answer: Failed carries the service's message, NotAvailable means the
	/// portal could not be reached.
	/// </summary>
	public enum StatusCode {
		Ok,
		Failed,
		NotAvailable
	}
}
