// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace GarteRex.Interfaces.Localization {
	internal static class ImportedNamespace {
	}
}
