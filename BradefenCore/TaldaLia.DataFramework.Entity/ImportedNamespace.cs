// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace TaldaLia.DataFramework.Entity {
	internal static class ImportedNamespace {
	}
}
