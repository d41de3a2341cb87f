namespace Bradefen.Data.WebServices.Monitoring {
	public enum ExternalEntryIDKind {
		Cve
	}
}
