namespace Bradefen.Data.WebServices.Mail.Templates {
	public class MailTemplateDTO {
		public int? AccountI3D { get; set; }

		public string Body { get; set; }

		public int? BranchI3D { get; set; }

		public string Caption { get; set; }

		public int I3D { get; set; }

		public bool IsActive { get; set; }

		public bool IsPersonalMailTemplate { get; set; }

		public int ObjectI3D { get; set; }

		public int? ObjectKind { get; set; }

		public int RelationshipKindI3D { get; set; }

		public int SubObjectKind { get; set; }

		public string Subject { get; set; }
	}
}
