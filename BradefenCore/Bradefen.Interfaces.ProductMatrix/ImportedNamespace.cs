// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.ProductMatrix {
	internal static class ImportedNamespace {
	}
}
