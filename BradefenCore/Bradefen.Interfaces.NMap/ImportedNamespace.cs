// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.NMap {
	internal static class ImportedNamespace {
	}
}
