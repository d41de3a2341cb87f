/*
 * Success is 0, so any Result whose Status is never assigned reports success.
 */
namespace GarteRex.Interfaces.Results {
	public enum ResultStatus {
		Success,
		Warning,
		Error
	}
}
