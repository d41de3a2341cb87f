namespace Bradefen.Common {
	public interface IDeploymentJobManagementPart {
	}
}
