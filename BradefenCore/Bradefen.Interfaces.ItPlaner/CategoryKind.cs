namespace Bradefen.Interfaces.ItPlaner {
	public class CategoryKind {
		public static object Category { get; set; }

		public static object Management { get; set; }

		public static CategoryKind Standard { get; set; }
	}
}
