namespace Bradefen.Interfaces.Customizations.CustomTables {
	public interface IReceiptItemBase {
	}
}
