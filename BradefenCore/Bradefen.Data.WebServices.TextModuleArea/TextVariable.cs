namespace Bradefen.Data.WebServices.TextModuleArea {
	public class TextVariable {
		public global::System.Collections.Generic.List<string> AlternativeNames { get; set; }

		public string Description { get; set; }

		public string Group { get; set; }

		public string Name { get; set; }
	}
}
