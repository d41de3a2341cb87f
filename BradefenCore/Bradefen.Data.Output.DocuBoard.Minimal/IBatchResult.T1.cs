namespace Bradefen.Data.Output.DocuBoard.Minimal {
	public interface IBatchResult<T> {
		bool AnySuccess { get; set; }

		global::System.Collections.Generic.List<object> Failures { get; set; }

		object Fault { get; set; }

		bool Success { get; set; }
	}
}
