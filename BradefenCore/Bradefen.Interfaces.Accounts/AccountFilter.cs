namespace Bradefen.Interfaces.Accounts {
	public class AccountFilter {
		public bool AddressContactIsActive { get; set; }

		public bool AddressIsActive { get; set; }

		public bool MixMode { get; set; }

		public AccountFilterOldReference OldReference { get; set; }
	}
}
