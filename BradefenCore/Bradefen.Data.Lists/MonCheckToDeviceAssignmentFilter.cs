namespace Bradefen.Data.Lists {
	public class MonCheckToDeviceAssignmentFilter {
	}
}
