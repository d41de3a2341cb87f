namespace Bradefen.Interfaces.SelfCare {
	public enum MappingRuleType {
		AutomaticVisible,
		NotPossible,
		Included,
		Excluded,
		Exclude,
		Include
	}
}
