namespace Bradefen.Data.WebServices {
	public class DeployablePackageStepFilter {
	}
}
