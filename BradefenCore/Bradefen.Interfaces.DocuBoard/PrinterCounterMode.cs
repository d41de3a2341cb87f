namespace Bradefen.Interfaces.DocuBoard {
	public enum PrinterCounterMode {
		MonoCounter,
		ColorCounter,
		CombinedCounter,
		TonerLevel,
		OID,
		GetEnumDescription,
		BlackAndWhite,
		FullColor
	}
}
