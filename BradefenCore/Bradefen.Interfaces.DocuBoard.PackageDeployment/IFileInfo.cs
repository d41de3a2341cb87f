namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public interface IFileInfo {
		object GetFullName();
	}
}
