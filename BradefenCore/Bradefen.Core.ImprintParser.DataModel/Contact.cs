using System.Collections.Generic;

namespace Bradefen.Core.ImprintParser.DataModel {
	public class Contact {
		public List<string> ClientNames { get; } = new List<string>();

		public List<ContactPerson> Persons { get; } = new List<ContactPerson>();

		public List<ContactAddress> Addresses { get; } = new List<ContactAddress>();

		public List<ContactOption> ContactOptions { get; } = new List<ContactOption>();
	}
}
