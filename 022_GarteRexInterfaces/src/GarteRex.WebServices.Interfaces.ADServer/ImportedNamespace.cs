// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace GarteRex.WebServices.Interfaces.ADServer {
	internal static class ImportedNamespace {
	}
}
