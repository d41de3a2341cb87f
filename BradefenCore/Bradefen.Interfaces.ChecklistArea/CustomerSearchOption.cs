namespace Bradefen.Interfaces.ChecklistArea {
	public enum CustomerSearchOption {
		Anyone,
		OnlyLinked,
		NoCustomer,
		ExplicitCustomer
	}
}
