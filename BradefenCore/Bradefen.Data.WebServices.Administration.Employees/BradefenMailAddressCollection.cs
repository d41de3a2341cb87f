using System.Collections.Generic;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public class BradefenMailAddressCollection {
		public List<string> Items { get; set; } = new List<string>();

		public BradefenMailAddressCollection() {
		}

		public BradefenMailAddressCollection(string email) {
			Items.Add(email);
		}
	}
}
