namespace Bradefen.Host.Enums {
	public enum ResultType {
		Failure,
		Success
	}
}
