namespace Bradefen.Interfaces.Dalrotia {
	public class DalrotiaLicenseInformationFilter {
	}
}
