// Client code imports this namespace but uses none of its types; this type lets the import resolve.
namespace Bradefen.Interfaces.RMMMonitoring.Notification.MonActivityFeed {
	internal static class ImportedNamespace {
	}
}
