namespace Bradefen.Data.WebServices.CustomerPortal.Grid {
	public enum GridRequestType {
		KBSearch
	}
}
