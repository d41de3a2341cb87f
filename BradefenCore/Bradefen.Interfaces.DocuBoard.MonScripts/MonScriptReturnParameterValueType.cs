namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public enum MonScriptReturnParameterValueType {
		Date,
		Text,
		Numeric,
		String,
		Boolean,
		Integer,
		Int,
		Long,
		Decimal
	}
}
