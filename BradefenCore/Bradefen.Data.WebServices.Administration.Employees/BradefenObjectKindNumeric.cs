namespace Bradefen.Data.WebServices.Administration.Employees {
	public enum BradefenObjectKindNumeric {
	}
}
