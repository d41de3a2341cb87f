namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public interface IOpenFileDialogService {
	}
}
