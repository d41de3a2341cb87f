namespace Bradefen.Interfaces.Mail.Templates {
	public class MailTemplateReference {
		public string DefaultBody { get; set; }

		public string DefaultSubject { get; set; }

		public string Name { get; set; }

		public int ObjectI3D { get; set; }

		public global::Bradefen.Interfaces.BradefenObjectKindNumeric? ObjectKind { get; set; }

		public int SubObjectKind { get; set; }
	}
}
