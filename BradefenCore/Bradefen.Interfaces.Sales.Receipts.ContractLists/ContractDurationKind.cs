namespace Bradefen.Interfaces.Sales.Receipts.ContractLists {
	public enum ContractDurationKind {
		Days,
		Months,
		Years
	}
}
