namespace Bradefen.Data.Lists {
	public class MonJobDeviceResultDTO {
	}
}
