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
		Text,
		ErrorForCustomCategory,
		AssetManagementCustomCategoryColumn
	}
}
