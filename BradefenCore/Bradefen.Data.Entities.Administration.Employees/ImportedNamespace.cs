// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Data.Entities.Administration.Employees {
	internal static class ImportedNamespace {
	}
}
