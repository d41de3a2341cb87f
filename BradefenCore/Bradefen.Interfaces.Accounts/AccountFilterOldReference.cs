namespace Bradefen.Interfaces.Accounts {
	public class AccountFilterOldReference {
		public int I3D { get; set; }

		public object Kind { get; set; }
	}
}
