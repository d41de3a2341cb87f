namespace Bradefen.Interfaces.SelfCare {
	public enum MappingRuleType {
		Included,
		Excluded,
		AutomaticVisible,
		NotPossible,
		Include,
		Exclude
	}
}
