using System.Collections.Generic;

namespace Bradefen.Interfaces.Mail.Templates {
	public class MailTemplateReferenceGroup {
		public List<MailTemplateReferenceGroup> Groups { get; set; } = new List<MailTemplateReferenceGroup>();

		public string Icon { get; set; }

		public string Name { get; set; }

		public BradefenObjectKindNumeric ObjectKind { get; set; }

		public List<MailTemplateReference> References { get; set; } = new List<MailTemplateReference>();
	}
}
