namespace Bradefen.Interfaces.Time {
	public enum TimingSettingsIntervalKinds {
		Daily,
		Weekly,
		Monthly,
		Quarterly,
		Yearly,
		sec,
		min,
		h,
		Seconds,
		Minutes,
		Hours,
		Twice
	}
}
