// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.Assetmanagement.GenericTable {
	internal static class ImportedNamespace {
	}
}
