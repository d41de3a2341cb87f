namespace Bradefen.Interfaces.Accounts {
	public class AccountSearchFilter {
		public global::System.Collections.Generic.List<int> AccountI3DList { get; set; }

		public string AccountName { get; set; }

		public global::System.Collections.Generic.List<int> AccountOriginI3DList { get; set; }

		public object AccountType { get; set; }

		public global::System.Collections.Generic.List<int> CustomerNumberList { get; set; }

		public bool ForceSearchInOldStructure { get; set; }

		public bool IsActive { get; set; }

		public bool IsDefaultAddress { get; set; }

		public bool IsDefaultAddressContact { get; set; }

		public string SearchText { get; set; }

		public bool SkipFilterLogic { get; set; }

		public global::System.Collections.Generic.List<int> SupplierNumberList { get; set; }
	}
}
