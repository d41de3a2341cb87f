namespace Bradefen.Data.WebServices.Administration.FileManagement {
	public enum BradefenObjectKindNumeric {
	}
}
