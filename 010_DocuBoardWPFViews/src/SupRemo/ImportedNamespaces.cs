// Namespaces that files of SupRemo/ import and in which no code puts a type.
namespace Bradefen.Messaging.Services.MonitoringService { }
namespace DocuBoard.Services { }
