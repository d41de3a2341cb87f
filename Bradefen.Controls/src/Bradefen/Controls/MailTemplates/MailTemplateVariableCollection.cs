/*
 * Supplies the lists of placeholder names a mail template can use, one static property per kind of
 * template. Each getter builds and returns a new List<string> on every read, so a caller may add,
 * remove or sort entries without affecting other callers or later reads. Most entries are tokens
 * framed by "@@" on both sides. Many tokens recur across lists, for example "@@Matchcode@@",
 * "@@Kommentar@@" and "@@TrackingURL@@". Callers that merge lists therefore have to remove
 * duplicates themselves. No fields exist, so there is no shared state and no call order to
 * respect.
 */
using System.Collections.Generic;

namespace Bradefen.Controls.MailTemplates
{
    /// <summary>
    /// Not declared static, but every member is static, so an instance gives access to nothing
    /// extra.
    /// </summary>
    public class MailTemplateVariableCollection
    {
        /// <summary>
        /// Single entry. Because the getter allocates on every access, code that reads it inside a
        /// loop or on each refresh gets a fresh list each time; cache the result where allocation
        /// or reference identity matters.
        /// </summary>
        public static List<string> GlobalVariables
        {
            get
            {
                return new List<string>
                {
                    "@@HeutigesDatum@@"
                };
            }
        }

        public static List<string> LicenseVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Artikelcode@@",
                    "@@Artikelbeschreibung@@",
                    "@@Lizenzgruppe@@",
                    "@@Produktfamilie@@",
                    "@@Lizenzablaufdatum@@",
                    "@@LaufzeitMonate@@",
                    "@@Kundennummer@@",
                    "@@Kundenname@@",
                    "@@Kaufdatum@@",
                };
            }
        }

        public static List<string> SchedulingVariables
        {
            get
            {
                return new List<string>
                {
                    "@@MitarbeiterName@@",
                    "@@MitarbeiterVorname@@",
                    "@@MitarbeiterAnrede@@",
                    "@@MitarbeiterAbteilung@@",
                    "@@VorgesetzterName@@",
                    "@@VorgesetzterVorname@@",
                    "@@Urlaubszeitraum@@",
                    "@@TageAbgelehnt@@",
                    "@@TageBeantragtGesamt@@",
                    "@@TageGenehmingtGesamt@@",
                    "@@RestUrlaub@@",
                    "@@GesamtUrlaub@@",
                    "@@Kommentar@@",
                    "@@Geloeschterzeitraum@@",
                };
            }
        }

        public static List<string> CommonReceiptVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Matchcode@@",
                    "@@Belegnummer@@",
                    "@@Belegdatum@@",
                    "@@Projektnummer@@",
                    "@@Bestellnummer@@",
                    "@@Überschrift@@",
                    "@@AktuellesDatum@@",
                    "@@AktuelleZeit@@",
                    "@@Artikel@@",
                };
            }
        }

        public static List<string> CustomerReceiptVariables
        {
            get
            {
                // Entries are grouped by prefix in this order: Kd, Matchcode, IDM,
                // Vertriebsgebiet, Anschrift and Kd address, Ansprech, then Bearbeiter. They are
                // not sorted, so a UI that shows the list in returned order keeps these groups
                // together.
                return new List<string>
                {
                    "@@KdNummer@@",
                    "@@KdNummer2@@",
                    "@@KdNummer3@@",
                    "@@KdName@@",
                    "@@KdName2@@",
                    "@@KdName3@@",
                    "@@Matchcode@@",
                    "@@Matchcode2@@",
                    "@@Matchcode3@@",
                    "@@KdTel@@",
                    "@@KdTel2@@",
                    "@@KdTel3@@",
                    "@@KdFax@@",
                    "@@KdFax2@@",
                    "@@KdFax3@@",
                    "@@KdEMail@@",
                    "@@KdEMail2@@",
                    "@@KdEMail3@@",
                    "@@KdWWW@@",
                    "@@KdWWW2@@",
                    "@@KdWWW3@@",
                    "@@IDMVorname@@",
                    "@@IDMVorname2@@",
                    "@@IDMVorname3@@",
                    "@@IDMNachname@@",
                    "@@IDMNachname2@@",
                    "@@IDMNachname3@@",
                    "@@IDMTelefon@@",
                    "@@IDMTelefon2@@",
                    "@@IDMTelefon3@@",
                    "@@IDMFax@@",
                    "@@IDMFax2@@",
                    "@@IDMFax3@@",
                    "@@IDMEMail@@",
                    "@@IDMEMail2@@",
                    "@@IDMEMail3@@",
                    "@@VertriebsgebietKurz@@",
                    "@@VertriebsgebietKurz2@@",
                    "@@VertriebsgebietKurz3@@",
                    "@@VertriebsgebietLang@@",
                    "@@VertriebsgebietLang2@@",
                    "@@VertriebsgebietLang3@@",
                    "@@AnschriftI3D@@",
                    "@@AnschriftStatus@@",
                    "@@AnschriftStandard@@",
                    "@@KdStrasse@@",
                    "@@KdStrasse2@@",
                    "@@KdStrasse3@@",
                    "@@KdPLZ@@",
                    "@@KdPLZ2@@",
                    "@@KdPLZ3@@",
                    "@@KdOrt@@",
                    "@@KdOrt2@@",
                    "@@KdOrt3@@",
                    "@@AnschriftAbteilung@@",
                    "@@AnschriftAbteilung2@@",
                    "@@AnschriftAbteilung3@@",
                    "@@KdPostfach@@",
                    "@@KdPostfach2@@",
                    "@@KdPostfach3@@",
                    "@@KdPostfachAktiv@@",
                    "@@KdPostfachAktiv2@@",
                    "@@KdPostfachAktiv3@@",
                    "@@KdLand@@",
                    "@@KdLand2@@",
                    "@@KdLand3@@",
                    "@@AnsprechI3D@@",
                    "@@AnsprechStandard@@",
                    "@@AnsprechAnrede@@",
                    "@@AnsprechAnrede2@@",
                    "@@AnsprechAnrede3@@",
                    "@@AnsprechBriefanrede@@",
                    "@@AnsprechBriefanrede2@@",
                    "@@AnsprechBriefanrede3@@",
                    "@@AnsprechVorname@@",
                    "@@AnsprechVorname2@@",
                    "@@AnsprechVorname3@@",
                    "@@AnsprechNachname@@",
                    "@@AnsprechNachname2@@",
                    "@@AnsprechNachname3@@",
                    "@@AnsprechBeruf@@",
                    "@@AnsprechBeruf2@@",
                    "@@AnsprechBeruf3@@",
                    "@@AnsprechEMailGeschaeft@@",
                    "@@AnsprechEMailGeschaeft2@@",
                    "@@AnsprechEMailGeschaeft3@@",
                    "@@AnsprechEMailPrivat@@",
                    "@@AnsprechEMailPrivat2@@",
                    "@@AnsprechEMailPrivat3@@",
                    "@@AnsprechTel@@",
                    "@@AnsprechTel2@@",
                    "@@AnsprechTel3@@",
                    "@@AnsprechMobil@@",
                    "@@AnsprechMobil2@@",
                    "@@AnsprechMobil3@@",
                    "@@AnsprechFax@@",
                    "@@AnsprechFax2@@",
                    "@@AnsprechFax3@@",
                    "@@AnsprechGeburtsdatum@@",
                    "@@AnsprechGeburtsdatum2@@",
                    "@@AnsprechGeburtsdatum3@@",
                    "@@BearbeiterVorname@@",
                    "@@BearbeiterVorname2@@",
                    "@@BearbeiterVorname3@@",
                    "@@BearbeiterNachname@@",
                    "@@BearbeiterNachname2@@",
                    "@@BearbeiterNachname3@@",
                    "@@BearbeiterTelefon@@",
                    "@@BearbeiterTelefon2@@",
                    "@@BearbeiterTelefon3@@",
                    "@@BearbeiterFax@@",
                    "@@BearbeiterFax2@@",
                    "@@BearbeiterFax3@@",
                    "@@BearbeiterEMail@@",
                    "@@BearbeiterEMail2@@",
                    "@@BearbeiterEMail3@@"
                };
            }
        }

        public static List<string> SupplierReceiptVariables
        {
            get
            {
                // Compared with the customer list, this one adds "@@AnsprechStatus@@" and the
                // "@@AnsprechAbteilung@@" triple. It has none of the IDM, Vertriebsgebiet or
                // "@@AnschriftAbteilung@@" groups. Totals: 7 triples, 3 Anschrift tokens, 6
                // triples, 3 Ansprech singles, 12 triples, 5 triples, giving 96.
                return new List<string>
                {
                    "@@LiefNummer@@",
                    "@@LiefNummer2@@",
                    "@@LiefNummer3@@",
                    "@@LiefName@@",
                    "@@LiefName2@@",
                    "@@LiefName3@@",
                    "@@Matchcode@@",
                    "@@Matchcode2@@",
                    "@@Matchcode3@@",
                    "@@LiefTel@@",
                    "@@LiefTel2@@",
                    "@@LiefTel3@@",
                    "@@LiefFax@@",
                    "@@LiefFax2@@",
                    "@@LiefFax3@@",
                    "@@EMail@@",
                    "@@EMail2@@",
                    "@@EMail3@@",
                    "@@WWW@@",
                    "@@WWW2@@",
                    "@@WWW3@@",
                    "@@AnschriftI3D@@",
                    "@@AnschriftStatus@@",
                    "@@AnschriftStandard@@",
                    "@@KdStrasse@@",
                    "@@KdStrasse2@@",
                    "@@KdStrasse3@@",
                    "@@KdPLZ@@",
                    "@@KdPLZ2@@",
                    "@@KdPLZ3@@",
                    "@@KdOrt@@",
                    "@@KdOrt2@@",
                    "@@KdOrt3@@",
                    "@@KdPostfach@@",
                    "@@KdPostfach2@@",
                    "@@KdPostfach3@@",
                    "@@KdPostfachAktiv@@",
                    "@@KdPostfachAktiv2@@",
                    "@@KdPostfachAktiv3@@",
                    "@@KdLand@@",
                    "@@KdLand2@@",
                    "@@KdLand3@@",
                    "@@AnsprechI3D@@",
                    "@@AnsprechStatus@@",
                    "@@AnsprechStandard@@",
                    "@@AnsprechAnrede@@",
                    "@@AnsprechAnrede2@@",
                    "@@AnsprechAnrede3@@",
                    "@@AnsprechBriefanrede@@",
                    "@@AnsprechBriefanrede2@@",
                    "@@AnsprechBriefanrede3@@",
                    "@@AnsprechVorname@@",
                    "@@AnsprechVorname2@@",
                    "@@AnsprechVorname3@@",
                    "@@AnsprechNachname@@",
                    "@@AnsprechNachname2@@",
                    "@@AnsprechNachname3@@",
                    "@@AnsprechAbteilung@@",
                    "@@AnsprechAbteilung2@@",
                    "@@AnsprechAbteilung3@@",
                    "@@AnsprechBeruf@@",
                    "@@AnsprechBeruf2@@",
                    "@@AnsprechBeruf3@@",
                    "@@AnsprechEMailGeschaeft@@",
                    "@@AnsprechEMailGeschaeft2@@",
                    "@@AnsprechEMailGeschaeft3@@",
                    "@@AnsprechEMailPrivat@@",
                    "@@AnsprechEMailPrivat2@@",
                    "@@AnsprechEMailPrivat3@@",
                    "@@AnsprechTel@@",
                    "@@AnsprechTel2@@",
                    "@@AnsprechTel3@@",
                    "@@AnsprechMobil@@",
                    "@@AnsprechMobil2@@",
                    "@@AnsprechMobil3@@",
                    "@@AnsprechFax@@",
                    "@@AnsprechFax2@@",
                    "@@AnsprechFax3@@",
                    "@@AnsprechGeburtsdatum@@",
                    "@@AnsprechGeburtsdatum2@@",
                    "@@AnsprechGeburtsdatum3@@",
                    "@@BearbeiterVorname@@",
                    "@@BearbeiterVorname2@@",
                    "@@BearbeiterVorname3@@",
                    "@@BearbeiterNachname@@",
                    "@@BearbeiterNachname2@@",
                    "@@BearbeiterNachname3@@",
                    "@@BearbeiterTelefon@@",
                    "@@BearbeiterTelefon2@@",
                    "@@BearbeiterTelefon3@@",
                    "@@BearbeiterFax@@",
                    "@@BearbeiterFax2@@",
                    "@@BearbeiterFax3@@",
                    "@@BearbeiterEmail@@",
                    "@@BearbeiterEmail2@@",
                    "@@BearbeiterEmail3@@"
                };
            }
        }

        public static List<string> CFlowLinkVariables
        {
            get
            {
                return new List<string>
                {
                    "@@FormularLink@@",
                    "@@ProblemKurztext@@",
                    "@@RequestNummer@@",
                    "@@KundenName@@",
                    "@@AnsprechpartnerAnrede@@",
                    "@@AnsprechpartnerBriefanrede@@",
                    "@@AnsprechpartnerName@@",
                    "@@AnsprechpartnerVorname@@",
                    "@@AnsprechpartnerTelefon@@",
                    "@@AnsprechpartnerFax@@",
                    "@@AnsprechpartnerEMail@@",
                    "@@AnsprechpartnerMobil@@",
                    "@@ProblemBeschreibung@@",
                    "@@InterneNotiz@@",
                    "@@Status@@",
                    "@@Prioritaet@@",
                    "@@AnnahmeDatum@@",
                    "@@AnnahmeZeit@@",
                    "@@Zusatz1@@",
                    "@@Zusatz2@@",
                    "@@Faelligkeit@@",
                    "@@GeplanteDauer@@",
                    "@@Von@@",
                    "@@Bis@@",
                    "@@AnschriftPLZ@@",
                    "@@AnschriftOrt@@",
                    "@@AnschriftStrasse@@",
                    "@@Formulardaten@@"
                };
            }
        }
        /// <summary>
        /// 27 entries. From its second entry on, CFlowLinkVariables holds the same tokens in the
        /// same order, and OnlineAppointementVariables holds all but the last. None of the three is
        /// built from another, so a change to a shared token must be made in each list.
        /// </summary>
        public static List<string> CFlowVariables
        {
            get
            {
                return new List<string>
                {
                    "@@ProblemKurztext@@",
                    "@@RequestNummer@@",
                    "@@KundenName@@",
                    "@@AnsprechpartnerAnrede@@",
                    "@@AnsprechpartnerBriefanrede@@",
                    "@@AnsprechpartnerName@@",
                    "@@AnsprechpartnerVorname@@",
                    "@@AnsprechpartnerTelefon@@",
                    "@@AnsprechpartnerFax@@",
                    "@@AnsprechpartnerEMail@@",
                    "@@AnsprechpartnerMobil@@",
                    "@@ProblemBeschreibung@@",
                    "@@InterneNotiz@@",
                    "@@Status@@",
                    "@@Prioritaet@@",
                    "@@AnnahmeDatum@@",
                    "@@AnnahmeZeit@@",
                    "@@Zusatz1@@",
                    "@@Zusatz2@@",
                    "@@Faelligkeit@@",
                    "@@GeplanteDauer@@",
                    "@@Von@@",
                    "@@Bis@@",
                    "@@AnschriftPLZ@@",
                    "@@AnschriftOrt@@",
                    "@@AnschriftStrasse@@",
                    "@@Formulardaten@@"
                };
            }
        }

        public static List<string> WeblinkVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Anrede@@",
                    "@@Vorname@@",
                    "@@Nachname@@",
                    "@@E-Mail@@",
                    "@@WebLink@@",
                };
            }
        }

        public static List<string> OnlineAppointementVariables
        {
            get
            {
                return new List<string>
                {
                    "@@TerminLink@@",
                    "@@ProblemKurztext@@",
                    "@@RequestNummer@@",
                    "@@KundenName@@",
                    "@@AnsprechpartnerAnrede@@",
                    "@@AnsprechpartnerBriefanrede@@",
                    "@@AnsprechpartnerName@@",
                    "@@AnsprechpartnerVorname@@",
                    "@@AnsprechpartnerTelefon@@",
                    "@@AnsprechpartnerFax@@",
                    "@@AnsprechpartnerEMail@@",
                    "@@AnsprechpartnerMobil@@",
                    "@@ProblemBeschreibung@@",
                    "@@InterneNotiz@@",
                    "@@Status@@",
                    "@@Prioritaet@@",
                    "@@AnnahmeDatum@@",
                    "@@AnnahmeZeit@@",
                    "@@Zusatz1@@",
                    "@@Zusatz2@@",
                    "@@Faelligkeit@@",
                    "@@GeplanteDauer@@",
                    "@@Von@@",
                    "@@Bis@@",
                    "@@AnschriftPLZ@@",
                    "@@AnschriftOrt@@",
                    "@@AnschriftStrasse@@"
                };
            }
        }

        public static List<string> TrackingVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Trackingnummer@@",
                    "@@TrackingURL@@"
                };
            }
        }

        public static List<string> DeliveryServiceVariables
        {
            get
            {
                return new List<string>
                {
                    "@@TrackingID@@",
                    "@@TrackingURL@@",
                    "@@Lieferscheinnummer@@",
                    "@@Lieferdatum@@",
                    "@@Bestellnummer@@",
                    "@@Projektnummer@@"
                };
            }
        }

        /// <summary>
        /// Ten entries: three Ansprechpartner-prefixed tokens, then seven that also appear in
        /// LicenseVariables in the same relative order.
        /// </summary>
        public static List<string> PlmVariables
        {
            get
            {
                return new List<string>
                {
                    "@@AnsprechpartnerBriefanrede@@",
                    "@@AnsprechpartnerAnrede@@ ",
                    "@@AnsprechpartnerName@@",
                    "@@Artikelcode@@",
                    "@@Artikelbeschreibung@@",
                    "@@Lizenzablaufdatum@@",
                    "@@LaufzeitMonate@@",
                    "@@Kundennummer@@",
                    "@@Kundenname@@",
                    "@@Kaufdatum@@",
                };
            }
        }

        /// <summary>
        /// Six entries. The first four match the first four of ContractVariables in order. The last
        /// two Rechnungs tokens appear in no other list here.
        /// </summary>
        public static List<string> CommonContractVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Vertragsdatum@@",
                    "@@VertragsNr@@",
                    "@@ReferenzNr@@",
                    "@@VertragsName@@",
                    "@@RechnungsNR@@",
                    "@@RechnungsDatum@@",
                };
            }
        }

        public static List<string> ContractVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Vertragsdatum@@",
                    "@@VertragsNr@@",
                    "@@ReferenzNr@@",
                    "@@VertragsName@@",
                    "@@Abrechnungsbeginn@@",
                    "@@Vertragsende@@",
                };
            }
        }

        public static List<string> NewAccountVariablesCustomer
        {
            get
            {
                return new List<string>
                {
                    "@@AccountNummer@@",
                    "@@AngelegtVon@@",
                    "@@AngelegtAm@@",
                    "@@AnsprechAnrede@@",
                    "@@AnsprechVorname@@",
                    "@@AnsprechNachname@@",
                    "@@Vertriebsgebiet@@",
                    "@@KontaktNummer@@",
                    "@@KdNummer@@",
                    "@@KdName@@",
                    "@@KdStrasse@@",
                    "@@KdPLZ@@",
                    "@@KdOrt@@",
                    "@@KdLand@@",
                    "@@KdTel@@",
                    "@@KdEMail@@",
                    "@@Betreuer1@@",
                    "@@Betreuer2@@",
                    "@@Betreuer3@@",
                    "@@Betreuer4@@",
                    "@@Betreuer5@@",
                    "@@Betreuer6@@",
                };
            }
        }

        public static List<string> NewAccountVariablesSupplier
        {
            get
            {
                return new List<string>
                {
                    "@@AccountNummer@@",
                    "@@AngelegtVon@@",
                    "@@AngelegtAm@@",
                    "@@AnsprechAnrede@@",
                    "@@AnsprechVorname@@",
                    "@@AnsprechNachname@@",
                    "@@Vertriebsgebiet@@",
                    "@@LiefNummer@@",
                    "@@LiefName@@",
                    "@@LiefStrasse@@",
                    "@@LiefPLZ@@",
                    "@@LiefOrt@@",
                    "@@LiefLand@@",
                    "@@LiefTel@@",
                    "@@LiefEMail@@",
                    "@@Betreuer1@@",
                    "@@Betreuer2@@",
                    "@@Betreuer3@@",
                    "@@Betreuer4@@",
                    "@@Betreuer5@@",
                    "@@Betreuer6@@",
                };
            }
        }

        public static List<string> NewAccountSubjectVariables
        {
            get
            {
                return new List<string>
                {
                    "@@AccountNummer@@",
                    "@@KdNummer@@",
                    "@@KdName@@",
                    "@@KdMatchcode@@",
                    "@@AngelegtVon@@",
                    "@@AngelegtVon(Kuerzel)@@"
                };
            }
        }

        public static List<string> NewAccountSubjectVariablesSupplier
        {
            get
            {
                return new List<string>
                {
                    "@@AccountNummer@@",
                    "@@LiefNummer@@",
                    "@@LiefName@@",
                    "@@LiefMatchcode@@",
                    "@@AngelegtVon@@",
                    "@@AngelegtVon(Kuerzel)@@"
                };
            }
        }

        public static List<string> NewAccountVariablesNotification
        {
            get
            {
                return new List<string>
                {
                    "@@KundenNr",
                    "@@Kunde",
                    "@@Beschr",
                    "@@IDM",
                    "@@ADM",
                    "@@Rückruf",
                    "@@Kenntnis",
                };
            }
        }

        public static List<string> TwoFactorAuthVariables
        {
            get
            {
                return new List<string>
                {
                    "@@AccountNummer@@",
                    "@@Briefanrede@@",
                    "@@Vorname@@",
                    "@@Nachname@@",
                    "@@Benutzername@@",
                    "@@Link@@",
                    "@@IP@@",
                    "@@Anwendung@@",
                    "@@Computername@@",
                };
            }
        }

        /// <summary>
        /// Two entries, neither used by any other list here.
        /// </summary>
        public static List<string> DeliveryProductSendVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Wer@@",
                    "@@Wann@@",
                };
            }
        }

        /// <summary>
        /// 13 entries. The first nine are exactly AccountActivityVariables in the same order,
        /// followed by four Partner-prefixed tokens ending in "MailAn". The fourth token has two
        /// euro signs inside its name, another non-ASCII character that must be kept intact.
        /// </summary>
        public static List<string> CrmAccountActivityVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Betreff@@",
                    "@@Body@@",
                    "@@ErsteBodyZeile@@",
                    "@@BodyBis€€Trennzeichen@@",
                    "@@Matchcode@@",
                    "@@Kundennummer@@",
                    "@@Kundenname@@",
                    "@@Projektnummer@@",
                    "@@Projektname@@",
                    "@@PartnerVornameMailAn@@",
                    "@@PartnerNachnameMailAn@@",
                    "@@PartnerListeMailAn@@",
                    "@@PartnerListeDuAnredeMailAn@@",
                };
            }
        }

        /// <summary>
        /// Single entry, found in no other list.
        /// </summary>
        public static List<string> WebOfferVariables
        {
            get
            {
                return new List<string>
                {
                    "@@WebAngebotUrl@@",
                };
            }
        }

        /// <summary>
        /// Nine entries equal to the first nine of CrmAccountActivityVariables. A change to one of
        /// these tokens must be made in both lists to keep them aligned.
        /// </summary>
        public static List<string> AccountActivityVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Betreff@@",
                    "@@Body@@",
                    "@@ErsteBodyZeile@@",
                    "@@BodyBis€€Trennzeichen@@",
                    "@@Matchcode@@",
                    "@@Kundennummer@@",
                    "@@Kundenname@@",
                    "@@Projektnummer@@",
                    "@@Projektname@@",
                };
            }
        }

        /// <summary>
        /// Single entry, found in no other list.
        /// </summary>
        public static List<string> SignatureVariables
        {
            get
            {
                return new List<string>
                {
                    "@@DokumentLink@@"
                };
            }
        }

        public static List<string> EmployeeVariables
        {
            get
            {
                return new List<string>
                {
                    "@@MitarbeiterName@@",
                    "@@MitarbeiterKurzzeichen@@",
                    "@@MitarbeiterVorname@@",
                    "@@MitarbeiterNachname@@",
                };
            }
        }

        public static List<string> SigningAcceptedVariable
        {
            get
            {
                return new List<string>
                {
                    "@@Kommentar@@",
                    "@@StatusAlleMitarbeiter@@",
                    "@@StatusAkzeptiertMitarbeiter@@",
                    "@@StatusAbgelehntMitarbeiter@@",
                    "@@StatusFehlendeMitarbeiter@@"
                };
            }
        }

        /// <summary>
        /// Three entries, none shared with another list.
        /// </summary>
        public static List<string> SigningAcceptedByCustomerVariable
        {
            get
            {
                return new List<string>
                {
                    "@@Datum@@",
                    "@@Uhrzeit@@",
                    "@@DokumentName@@"
                };
            }
        }

        public static List<string> WebAccountVariables
        {
            get
            {
                return new List<string>
                {
                    "@@Benutzername@@",
                    "@@Passwort@@"
                };
            }
        }
    }
}
