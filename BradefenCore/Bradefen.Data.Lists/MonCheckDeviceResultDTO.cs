namespace Bradefen.Data.Lists {
	public class MonCheckDeviceResultDTO {
	}
}
