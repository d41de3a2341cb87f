namespace Bradefen.Interfaces.Customizations.CustomTables {
	public enum ReceiptItemVisibility {
		Hidden = 0,
		Visible = 1,
		HiddenThroughParent = 2
	}
}
