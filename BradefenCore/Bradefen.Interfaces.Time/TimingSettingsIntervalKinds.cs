namespace Bradefen.Interfaces.Time {
	public enum TimingSettingsIntervalKinds {
		Daily,
		Weekly,
		Monthly,
		sec,
		min,
		h,
		Quarterly,
		Yearly,
		Seconds,
		Minutes,
		Hours,
		Twice
	}
}
