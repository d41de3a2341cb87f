// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.Accounts.AccountContracts {
	internal static class ImportedNamespace {
	}
}
