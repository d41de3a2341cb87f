namespace Bradefen.Data.Lists {
	public class MonCheckDeviceResultFilter {
	}
}
