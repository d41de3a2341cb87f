namespace Bradefen.Data.WebServices.Monitoring {
	public class VariableWizardTaskResult {
		public int ChildPercentageRangeBeginAt { get; set; }

		public int MaxPercentageRangeForChilds { get; set; }

		public global::System.Collections.Generic.List<object> Parts { get; set; }

		public int ProgressInPercent { get; set; }

		public object SuccessState { get; set; }
	}
}
