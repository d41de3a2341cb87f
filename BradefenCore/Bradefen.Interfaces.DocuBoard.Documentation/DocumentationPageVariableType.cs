namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public class DocumentationPageVariableType {
		public static object ContactImage { get; set; }

		public static object ImageBMP { get; set; }

		public static object ImagePNG { get; set; }

		public static DocumentationPageVariableType None { get; set; }

		public static DocumentationPageVariableType TableCounter { get; set; }

		public static DocumentationPageVariableType TableGeneral { get; set; }

		public static DocumentationPageVariableType TableHeaderTop { get; set; }

		public static DocumentationPageVariableType TableLeftAndTopHeader { get; set; }

		public static DocumentationPageVariableType TableLeftHeaderOnly { get; set; }

		public static DocumentationPageVariableType TableWithConditions { get; set; }

		public static DocumentationPageVariableType TableWithHeaderLeft { get; set; }

		public static object Text { get; set; }
	}
}
