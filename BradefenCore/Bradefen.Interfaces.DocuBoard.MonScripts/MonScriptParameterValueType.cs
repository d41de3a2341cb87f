namespace Bradefen.Interfaces.DocuBoard.MonScripts {
	public enum MonScriptParameterValueType {
		CustomCategory,
		Number,
		String,
		Password,
		Date,
		CustomCategoryColumn,
		Encrypted,
		FromList,
		FromCustomCategory,
		AssetManagementCustomCategory,
		Integer,
		TextItem,
		DateTime,
		AssetManagementCustomCategoryColumn,
		Text,
		ErrorForCustomCategory
	}
}
