// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.RemoteControl {
	internal static class ImportedNamespace {
	}
}
