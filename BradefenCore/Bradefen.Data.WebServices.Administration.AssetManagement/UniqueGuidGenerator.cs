namespace Bradefen.Data.WebServices.Administration.AssetManagement {
	public class UniqueGuidGenerator {
		public UniqueGuidGenerator(bool machine, string hostnameOrIpAddress, string domain, string ownertAccountLogin, string ownerAlternativeAccountPassword) {
		}
	}
}
