namespace Bradefen.Data.WebServices {
	public class DeployablePackageFilter {
	}
}
