using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Tapi;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public class PhoneCallWithAccountDTO : PhoneCallDTO {
		public AccountPreviewDTO Account { get; set; }
	}
}
