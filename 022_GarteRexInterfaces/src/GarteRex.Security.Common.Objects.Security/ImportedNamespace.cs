// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace GarteRex.Security.Common.Objects.Security {
	internal static class ImportedNamespace {
	}
}
