// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.DocuBoard.PackageDeployment.Helper {
	internal static class ImportedNamespace {
	}
}
