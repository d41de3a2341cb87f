namespace Bradefen.Data.WebServices.Monitoring {
	public enum ServiceWorkStatusType {
		Off,
		On,
		InWork
	}
}
