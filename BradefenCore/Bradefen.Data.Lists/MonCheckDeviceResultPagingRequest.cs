namespace Bradefen.Data.Lists {
	public class MonCheckDeviceResultPagingRequest {
	}
}
