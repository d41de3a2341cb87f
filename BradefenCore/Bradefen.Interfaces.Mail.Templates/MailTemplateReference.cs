namespace Bradefen.Interfaces.Mail.Templates {
	public class MailTemplateReference {
		public object DefaultBody { get; set; }

		public object DefaultSubject { get; set; }

		public string Name { get; set; }

		public int ObjectI3D { get; set; }

		public int? ObjectKind { get; set; }

		public int SubObjectKind { get; set; }
	}
}
