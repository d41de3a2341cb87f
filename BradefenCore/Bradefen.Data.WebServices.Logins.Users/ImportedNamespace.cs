// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Data.WebServices.Logins.Users {
	internal static class ImportedNamespace {
	}
}
