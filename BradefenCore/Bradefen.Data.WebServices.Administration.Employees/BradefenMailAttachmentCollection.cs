using System.Net.Mail;

namespace Bradefen.Data.WebServices.Administration.Employees {
	public class BradefenMailAttachmentCollection {
		public global::System.Collections.Generic.List<Attachment> Items { get; set; }
	}
}
