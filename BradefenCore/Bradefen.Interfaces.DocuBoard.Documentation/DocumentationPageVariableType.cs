namespace Bradefen.Interfaces.DocuBoard.Documentation {
	public enum DocumentationPageVariableType {
		None,
		Text,
		ImagePNG,
		ImageBMP,
		ContactImage,
		TableGeneral,
		TableCounter,
		TableHeaderTop,
		TableLeftHeaderOnly,
		TableWithHeaderLeft,
		TableLeftAndTopHeader,
		TableWithConditions
	}
}
