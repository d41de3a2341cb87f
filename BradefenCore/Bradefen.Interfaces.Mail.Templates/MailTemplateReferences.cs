using System.Collections.Generic;
using System.Linq;

namespace Bradefen.Interfaces.Mail.Templates {
	/// <summary>
	/// Catalogue of the mail template references, one group per object kind. The named references are
	/// single instances, so the tree and the callers compare them by reference.
	/// </summary>
	public static class MailTemplateReferences {
		private static MailTemplateReference R(BradefenObjectKindNumeric kind, int? objectI3D, string name, int subObjectKind = 0) {
			return new MailTemplateReference { ObjectKind = kind, ObjectI3D = objectI3D, Name = name, SubObjectKind = subObjectKind };
		}

		public static class Account {
			public static readonly MailTemplateReference Customer = R(BradefenObjectKindNumeric.Customer, 1, "Neuer Kunde");
			public static readonly MailTemplateReference Creditor = R(BradefenObjectKindNumeric.Customer, 2, "Neuer Lieferant");
			public static readonly MailTemplateReference ContactPerson = R(BradefenObjectKindNumeric.Customer, 3, "Neuer Ansprechpartner");
			public static readonly MailTemplateReference Notification = R(BradefenObjectKindNumeric.Customer, 4, "Benachrichtigung");
		}

		public static class CustomerReceipt {
			public static readonly MailTemplateReference Invoice = R(BradefenObjectKindNumeric.CustomerReceipt, 1, "Rechnung");
			public static readonly MailTemplateReference DeliveryList = R(BradefenObjectKindNumeric.CustomerReceipt, 2, "Lieferschein");
			public static readonly MailTemplateReference DeliveryListShippingConfirmation = R(BradefenObjectKindNumeric.CustomerReceipt, 3, "Versandbestätigung Lieferschein");
		}

		public static class MyDay {
			public static readonly MailTemplateReference DailySummary = R(BradefenObjectKindNumeric.MyDay, 1, "Tageszusammenfassung");
		}

		public static class Contracts {
			public static MailTemplateReference ContractKind(int contractKindI3D, string name) => R(BradefenObjectKindNumeric.ContractGeneral, contractKindI3D, name);
		}

		public static class Outlook {
			public static MailTemplateReference Personal(string caption) => R(BradefenObjectKindNumeric.NewOutlookMailTemplate, null, caption);
		}

		/// <summary>
		/// The groups of the catalogue; with an object kind only the group of that kind.
		/// </summary>
		public static List<MailTemplateReferenceGroup> CreateMailTemplateReferencesTree(BradefenObjectKindNumeric? objectKind) {
			var groups = new List<MailTemplateReferenceGroup> {
				G(BradefenObjectKindNumeric.None, "Helpdesk", R(BradefenObjectKindNumeric.None, null, "Helpdesk")),
				G(BradefenObjectKindNumeric.Escalation, "Eskalation",
					R(BradefenObjectKindNumeric.Escalation, 0, "Sonstiges"), R(BradefenObjectKindNumeric.Escalation, 1, "Kundenanlagen"),
					R(BradefenObjectKindNumeric.Escalation, 3, "Lieferungen"), R(BradefenObjectKindNumeric.Escalation, 4, "Lizenzende"),
					R(BradefenObjectKindNumeric.Escalation, 7, "Lieferantenbestellungen"), R(BradefenObjectKindNumeric.Escalation, 10, "Tickets"),
					R(BradefenObjectKindNumeric.Escalation, 22, "Verträge"), R(BradefenObjectKindNumeric.Escalation, 58, "Artikelimport"),
					R(BradefenObjectKindNumeric.Escalation, 7600142, "Videoportal")),
				G(BradefenObjectKindNumeric.ReceiptsToClaim, "Mahnwesen",
					R(BradefenObjectKindNumeric.ReceiptsToClaim, null, "Mahnung"), R(BradefenObjectKindNumeric.ReceiptsToClaimLines, null, "Mahnpositionen")),
				G(BradefenObjectKindNumeric.MyDay, "Mein Tag", MyDay.DailySummary,
					R(BradefenObjectKindNumeric.MyDay, 2, "Tag nicht abgeschlossen"), R(BradefenObjectKindNumeric.MyDay, 3, "Tag nicht abgeschlossen (Teamleiter)")),
				G(BradefenObjectKindNumeric.CustomerReceipt, "Kundenbelege", CustomerReceipt.Invoice, CustomerReceipt.DeliveryList, CustomerReceipt.DeliveryListShippingConfirmation),
				G(BradefenObjectKindNumeric.DocumentArchive, "Dokumentenarchiv", R(BradefenObjectKindNumeric.DocumentArchive, null, "Dokumentenarchiv")),
				G(BradefenObjectKindNumeric.SigningReceipts, "Signierung",
					R(BradefenObjectKindNumeric.SigningReceipts, null, "Belegsignierung"), R(BradefenObjectKindNumeric.SigningWebclientLink, null, "Signierlink")),
				G(BradefenObjectKindNumeric.PurchaseReceipts, "Lieferantenbelege", R(BradefenObjectKindNumeric.PurchaseReceipts, null, "Lieferantenbeleg")),
				G(BradefenObjectKindNumeric.Appointments, "Termine", R(BradefenObjectKindNumeric.Appointments, null, "Termin")),
				G(BradefenObjectKindNumeric.CFlow, "CFlow", R(BradefenObjectKindNumeric.CFlow, null, "CFlow")),
				G(BradefenObjectKindNumeric.CFlowFrontend, "CFlow Frontend", R(BradefenObjectKindNumeric.CFlowFrontend, null, "CFlow Frontend")),
				G(BradefenObjectKindNumeric.CFlowLink, "CFlow Link",
					R(BradefenObjectKindNumeric.CFlowLink, 1, "Link versenden"), R(BradefenObjectKindNumeric.CFlowLink, 2, "Benachrichtigung Bearbeiter"),
					R(BradefenObjectKindNumeric.CFlowLink, 3, "Benachrichtigung Absender"), R(BradefenObjectKindNumeric.CFlowLink, 4, "Benachrichtigung ausgefüllt")),
				G(BradefenObjectKindNumeric.ContractGeneral, "Verträge", R(BradefenObjectKindNumeric.ContractGeneral, null, "Verträge allgemein")),
				G(BradefenObjectKindNumeric.Weblink, "Weblink", R(BradefenObjectKindNumeric.Weblink, null, "Weblink")),
				G(BradefenObjectKindNumeric.OnlineAppointment, "Online-Termin", R(BradefenObjectKindNumeric.OnlineAppointment, null, "Online-Termin")),
				G(BradefenObjectKindNumeric.NewOutlookMailTemplate, "Outlook-Vorlagen"),
				G(BradefenObjectKindNumeric.GeneralNotification, "Versandbenachrichtigung", R(BradefenObjectKindNumeric.GeneralNotification, null, "Versandbenachrichtigung")),
				G(BradefenObjectKindNumeric.PLM, "PLM", R(BradefenObjectKindNumeric.PLM, null, "PLM")),
				G(BradefenObjectKindNumeric.Customer, "Konten", Account.Customer, Account.Creditor, Account.ContactPerson, Account.Notification),
				G(BradefenObjectKindNumeric.TwoFactorAuth, "Zwei-Faktor-Authentifizierung", R(BradefenObjectKindNumeric.TwoFactorAuth, null, "Zwei-Faktor-Authentifizierung")),
				G(BradefenObjectKindNumeric.WebOffer, "Webangebot", R(BradefenObjectKindNumeric.WebOffer, null, "Webangebot")),
				G(BradefenObjectKindNumeric.Activities, "Aktivitäten",
					R(BradefenObjectKindNumeric.Activities, null, "Aktivität"), R(BradefenObjectKindNumeric.Activities, null, "CRM-Aktivität", 20)),
				G(BradefenObjectKindNumeric.OrderConfirmation, "Auftragsbestätigung", R(BradefenObjectKindNumeric.OrderConfirmation, null, "Auftragsbestätigung")),
				G(BradefenObjectKindNumeric.SelfServiceStationTicket, "Self-Service-Station", R(BradefenObjectKindNumeric.SelfServiceStationTicket, null, "Ticket")),
				G(BradefenObjectKindNumeric.ReceiptFooterPage, "Belegfußseite", R(BradefenObjectKindNumeric.ReceiptFooterPage, null, "Belegfußseite")),
				G(BradefenObjectKindNumeric.WEB, "Webkonto", R(BradefenObjectKindNumeric.WEB, null, "Webkonto")),
			};

			return objectKind == null ? groups : groups.Where(g => g.ObjectKind == objectKind).ToList();
		}

		private static MailTemplateReferenceGroup G(BradefenObjectKindNumeric kind, string name, params MailTemplateReference[] references) {
			return new MailTemplateReferenceGroup { ObjectKind = kind, Name = name, References = references.ToList() };
		}
	}
}
