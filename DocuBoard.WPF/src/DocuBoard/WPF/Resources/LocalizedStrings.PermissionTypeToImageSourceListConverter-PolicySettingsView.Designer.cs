namespace DocuBoard.WPF.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to Lesen &amp; Ausführen.
        /// </summary>
        public static string PermissionTypeToImageSourceListConverter_Convert_LesenAusführen {
            get {
                return ResourceManager.GetString("beltetra.iid.bbM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schreiben.
        /// </summary>
        public static string PermissionTypeToImageSourceListConverter_Convert_Schreiben {
            get {
                return ResourceManager.GetString("beltetra.iid.bbm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vollzugriff.
        /// </summary>
        public static string PermissionTypeToImageSourceListConverter_Convert_Vollzugriff {
            get {
                return ResourceManager.GetString("beltetra.iid.bbN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Directory Benutzer.
        /// </summary>
        public static string PermissionWayView_ActiveDirectoryBenutzer {
            get {
                return ResourceManager.GetString("beltetra.iid.bbn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active Directory Gruppe.
        /// </summary>
        public static string PermissionWayView_ActiveDirectoryGruppe {
            get {
                return ResourceManager.GetString("beltetra.iid.bbO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgewählte Freigabe.
        /// </summary>
        public static string PermissionWayView_AusgewählteFreigabe {
            get {
                return ResourceManager.GetString("beltetra.iid.bbo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechtigungsweg.
        /// </summary>
        public static string PermissionWayView_Berechtigungsweg {
            get {
                return ResourceManager.GetString("beltetra.iid.bbP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lokale Gruppe.
        /// </summary>
        public static string PermissionWayView_LokaleGruppe {
            get {
                return ResourceManager.GetString("beltetra.iid.bbp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lokaler Benutzer.
        /// </summary>
        public static string PermissionWayView_LokalerBenutzer {
            get {
                return ResourceManager.GetString("beltetra.iid.bbQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rechte.
        /// </summary>
        public static string PermissionWayView_Rechte {
            get {
                return ResourceManager.GetString("beltetra.iid.bbq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accountverwaltung.
        /// </summary>
        public static string PersonalAdministrationView_AccountVerwaltung {
            get {
                return ResourceManager.GetString("beltetra.iid.bbR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Änderungen speichern.
        /// </summary>
        public static string PersonalAdministrationView_ÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("beltetra.iid.bbr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Austrittsdatum.
        /// </summary>
        public static string PersonalAdministrationView_Austrittsdatum {
            get {
                return ResourceManager.GetString("beltetra.iid.bbS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Benutzer Login.
        /// </summary>
        public static string PersonalAdministrationView_BenutzerLogin {
            get {
                return ResourceManager.GetString("beltetra.iid.bbs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eintrittsdatum.
        /// </summary>
        public static string PersonalAdministrationView_Eintrittsdatum {
            get {
                return ResourceManager.GetString("beltetra.iid.bbT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail.
        /// </summary>
        public static string PersonalAdministrationView_EMail {
            get {
                return ResourceManager.GetString("beltetra.iid.bbt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kommentar.
        /// </summary>
        public static string PersonalAdministrationView_Kommentar {
            get {
                return ResourceManager.GetString("beltetra.iid.bbU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kontakt.
        /// </summary>
        public static string PersonalAdministrationView_Kontakt {
            get {
                return ResourceManager.GetString("beltetra.iid.bbu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konto deaktiviert von.
        /// </summary>
        public static string PersonalAdministrationView_KontoDeaktiviertVon {
            get {
                return ResourceManager.GetString("beltetra.iid.bbV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Accountdaten.
        /// </summary>
        public static string PersonalAdministrationView_LadeAccountDaten {
            get {
                return ResourceManager.GetString("beltetra.iid.bbv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Personal.
        /// </summary>
        public static string PersonalAdministrationView_LadePersonal {
            get {
                return ResourceManager.GetString("beltetra.iid.bbW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min. Kennwortlänge.
        /// </summary>
        public static string PersonalAdministrationView_MinKennwortlänge {
            get {
                return ResourceManager.GetString("beltetra.iid.bbw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Devices.
        /// </summary>
        public static string PersonalAdministrationView_MobileDevices {
            get {
                return ResourceManager.GetString("beltetra.iid.bbX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neues Kennwort.
        /// </summary>
        public static string PersonalAdministrationView_NeuesKennwort {
            get {
                return ResourceManager.GetString("beltetra.iid.bbx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neues Kennwort bestätigen.
        /// </summary>
        public static string PersonalAdministrationView_NeuesKennwortBestätigen {
            get {
                return ResourceManager.GetString("beltetra.iid.bbY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal.
        /// </summary>
        public static string PersonalAdministrationView_Personal {
            get {
                return ResourceManager.GetString("beltetra.iid.bby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personalverwaltung.
        /// </summary>
        public static string PersonalAdministrationView_Personalverwaltung {
            get {
                return ResourceManager.GetString("beltetra.iid.bbZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PLZ / Ort.
        /// </summary>
        public static string PersonalAdministrationView_PLZOrt {
            get {
                return ResourceManager.GetString("beltetra.iid.bbz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inaktive anzeigen.
        /// </summary>
        public static string PersonalAdministrationView_ShowInactive {
            get {
                return ResourceManager.GetString("beltetra.iid.bCA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Straße.
        /// </summary>
        public static string PersonalAdministrationView_Street {
            get {
                return ResourceManager.GetString("beltetra.iid.bCa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellungen.
        /// </summary>
        public static string PersonalAdministrationView_SupremoTimeline_Settings {
            get {
                return ResourceManager.GetString("beltetra.iid.bCB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon / Fax.
        /// </summary>
        public static string PersonalAdministrationView_TelefonFax {
            get {
                return ResourceManager.GetString("beltetra.iid.bCb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für 2FA verwenden.
        /// </summary>
        public static string PersonalAdministrationView_UseFor2FA {
            get {
                return ResourceManager.GetString("beltetra.iid.bCC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Administratoren.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_Administratoren {
            get {
                return ResourceManager.GetString("beltetra.iid.bCc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Benutzer.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_AlleBenutzer {
            get {
                return ResourceManager.GetString("beltetra.iid.bCD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aufgetreten.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_Aufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Anlegen der Gruppe.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimAnlegenDerGruppe {
            get {
                return ResourceManager.GetString("beltetra.iid.bCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Gruppen aufgetreten.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimLadenDerGruppenAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Zuweisen des Benutzers zu der Gruppe.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_EsIstFolgenderFehlerBeimZuweisenDesBenutzersZuDerGruppe {
            get {
                return ResourceManager.GetString("beltetra.iid.bCF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbekannter Fehler.
        /// </summary>
        public static string PersonalAdministrationViewModel_AssignUserToGroup_UnbekannterFehler {
            get {
                return ResourceManager.GetString("beltetra.iid.bCf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Rechte aufgetreten.
        /// </summary>
        public static string PersonalAdministrationViewModel_CheckDefaultGroupRights_EsIstFolgenderFehlerBeimLadenDerRechteAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Setzten des Rechts Kunden allgemein aufgetreten.
        /// </summary>
        public static string PersonalAdministrationViewModel_CheckDefaultGroupRights_EsIstFolgenderFehlerBeimSetztenDesRechtsKundenAllgemeinAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        public static string PersonalAdministrationViewModel_Delete_Loeschen {
            get {
                return ResourceManager.GetString("beltetra.iid.bCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Löschen nicht möglich.
        /// </summary>
        public static string PersonalAdministrationViewModel_Delete_LöschenNichtMöglich {
            get {
                return ResourceManager.GetString("beltetra.iid.bCh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wirklich löschen?.
        /// </summary>
        public static string PersonalAdministrationViewModel_Delete_Wirklich_loeschen {
            get {
                return ResourceManager.GetString("beltetra.iid.bCI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das angegebene Passwort ist zu kurz.
        /// </summary>
        public static string PersonalAdministrationViewModel_IsValidAppUserPassword_DasAngegebenePasswortIstZuKurz {
            get {
                return ResourceManager.GetString("beltetra.iid.bCi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal konnte nicht geladen werden.
        /// </summary>
        public static string PersonalAdministrationViewModel_LoadAllEmployees_PersonalKonnteNichtGeladenWerden {
            get {
                return ResourceManager.GetString("beltetra.iid.bCJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PersonalAdministrationViewModel_Personalverwaltung.
        /// </summary>
        public static string PersonalAdministrationViewModel_PersonalAdministrationViewModel_PersonalVerwaltung {
            get {
                return ResourceManager.GetString("beltetra.iid.bCj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person konnte nicht aktiviert werden.
        /// </summary>
        public static string PersonalAdministrationViewModel_Reactivate_PersonKonnteNichtAktiviertWerden {
            get {
                return ResourceManager.GetString("beltetra.iid.bCK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern wurde kein Ergebnis zurück geliefert.
        /// </summary>
        public static string PersonalAdministrationViewModel_Save_BeimSpeichernWurdeKeinErgebnisZurückGeliefert {
            get {
                return ResourceManager.GetString("beltetra.iid.bCk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte wählen Sie einen Mitarbeiter aus bevor Sie speichern.
        /// </summary>
        public static string PersonalAdministrationViewModel_Save_BitteWählenSieEinenMitarbeiterAusBevorSieSpeichern {
            get {
                return ResourceManager.GetString("beltetra.iid.bCL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Speichern der Accountdaten.
        /// </summary>
        public static string PersonalAdministrationViewModel_Save_FehlerBeimSpeichernDerAccountDaten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Speichern der Supremo PersonalDaten.
        /// </summary>
        public static string PersonalAdministrationViewModel_Save_FehlerBeimSpeichernDerSupremoPersonalData {
            get {
                return ResourceManager.GetString("beltetra.iid.bCM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern nicht möglich.
        /// </summary>
        public static string PersonalAdministrationViewModel_Save_SpeichernNichtMöglich {
            get {
                return ResourceManager.GetString("beltetra.iid.bCm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie sowohl einen Token als auch eine OwnerId an..
        /// </summary>
        public static string PersonalAdministrationViewModel_ValidateSave_BittegebenSiesowohleinenTokenalsaucheineOwnerIDan {
            get {
                return ResourceManager.GetString("beltetra.iid.bCN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte wählen Sie vorher einen Mitarbeiter aus.
        /// </summary>
        public static string PersonalAdministrationViewModel_ValidateSave_BitteWählenSieVorherEinenMitarbeiterAus {
            get {
                return ResourceManager.GetString("beltetra.iid.bCn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail darf nicht leer sein.
        /// </summary>
        public static string PersonalAdministrationViewModel_ValidateSave_EmailDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("beltetra.iid.bCO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nachname darf nicht leer sein.
        /// </summary>
        public static string PersonalAdministrationViewModel_ValidateSave_NachnameDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("beltetra.iid.bCo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorname darf nicht leer sein.
        /// </summary>
        public static string PersonalAdministrationViewModel_ValidateSave_VornameDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("beltetra.iid.bCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hinzufügen.
        /// </summary>
        public static string PersonalDepartmentAllocationView_Hinzufügen {
            get {
                return ResourceManager.GetString("beltetra.iid.bCp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Abteilungen.
        /// </summary>
        public static string PersonalDepartmentAllocationView_LadeAbteilungen {
            get {
                return ResourceManager.GetString("beltetra.iid.bCQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zugewiesene Mitarbeiter.
        /// </summary>
        public static string PersonalDepartmentAllocationView_ZugewieseneMitarbeiter {
            get {
                return ResourceManager.GetString("beltetra.iid.bCq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Abteilungen aufgetreten.
        /// </summary>
        public static string PersonalDepartmentAllocationViewModel_LoadDepartments_EsIstFolgenderFehlerBeimLadenDerAbteilungenAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Änderungen wurden erfolgreich gespeichert.
        /// </summary>
        public static string PersonalDepartmentAllocationViewModel_SaveAllDepartmentChanges_DieÄnderungenWurdenErfolgreichGespeichert {
            get {
                return ResourceManager.GetString("beltetra.iid.bCr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern der Abteilungen aufgetreten.
        /// </summary>
        public static string PersonalDepartmentAllocationViewModel_SaveAllDepartmentChanges_EsIstFolgenderFehlerBeimSpeichernDerAbteilungenAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pfad.
        /// </summary>
        public static string Pfad {
            get {
                return ResourceManager.GetString("beltetra.iid.bCs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pfad *.
        /// </summary>
        public static string Pfad_Duplicate_1_ {
            get {
                return ResourceManager.GetString("beltetra.iid.bCT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pfad *.
        /// </summary>
        public static string Pfad_Duplicate_2_ {
            get {
                return ResourceManager.GetString("beltetra.iid.bCt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telefon.
        /// </summary>
        public static string PhoneNumberToPhonePhoneNumberConverter_Convert_Telefon {
            get {
                return ResourceManager.GetString("beltetra.iid.bCU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ping.
        /// </summary>
        public static string Ping {
            get {
                return ResourceManager.GetString("beltetra.iid.bCu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pings.
        /// </summary>
        public static string PingCheckOutputResultDetailsView_Pings {
            get {
                return ResourceManager.GetString("beltetra.iid.bCV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ping Zeit Limit.
        /// </summary>
        public static string PingCheckOutputResultDetailsView_PingZeitLimit {
            get {
                return ResourceManager.GetString("beltetra.iid.bCv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        public static string PingCheckOutputResultDetailsView_Status {
            get {
                return ResourceManager.GetString("beltetra.iid.bCW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pingcheck-Details.
        /// </summary>
        public static string PingCheckOutputResultDetailsViewModel_PingCheckOutputResultDetailsViewModel_PingcheckDetails {
            get {
                return ResourceManager.GetString("beltetra.iid.bCw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Analyse.
        /// </summary>
        public static string PlanGridView_Analyse {
            get {
                return ResourceManager.GetString("beltetra.iid.bCX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl.
        /// </summary>
        public static string PlanGridView_Anzahl {
            get {
                return ResourceManager.GetString("beltetra.iid.bCx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #Tage/Jahr.
        /// </summary>
        public static string PlanGridView_AnzahlTageJahr {
            get {
                return ResourceManager.GetString("beltetra.iid.bCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Tage / Monat.
        /// </summary>
        public static string PlanGridView_AnzahlTageMonat {
            get {
                return ResourceManager.GetString("beltetra.iid.bCy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arbeitsplan.
        /// </summary>
        public static string PlanGridView_Arbeitsplan {
            get {
                return ResourceManager.GetString("beltetra.iid.bCZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arbeitsschritt.
        /// </summary>
        public static string PlanGridView_Arbeitsschritt {
            get {
                return ResourceManager.GetString("beltetra.iid.bCz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Arbeitstage / Jahr.
        /// </summary>
        public static string PlanGridView_ArbeitstageProJahr {
            get {
                return ResourceManager.GetString("beltetra.iid.bcA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Art der Tätigkeit.
        /// </summary>
        public static string PlanGridView_ArtDerTätigkeit {
            get {
                return ResourceManager.GetString("beltetra.iid.bca", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dauer.
        /// </summary>
        public static string PlanGridView_Dauer {
            get {
                return ResourceManager.GetString("beltetra.iid.bcB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entfernen.
        /// </summary>
        public static string PlanGridView_Entfernen {
            get {
                return ResourceManager.GetString("beltetra.iid.bcb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel generieren.
        /// </summary>
        public static string PlanGridView_ExcelGenerieren {
            get {
                return ResourceManager.GetString("beltetra.iid.bcC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expandend.
        /// </summary>
        public static string PlanGridView_Expandend {
            get {
                return ResourceManager.GetString("beltetra.iid.bcc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gesamt.
        /// </summary>
        public static string PlanGridView_Gesamt {
            get {
                return ResourceManager.GetString("beltetra.iid.bcD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Halbjährl..
        /// </summary>
        public static string PlanGridView_Halbjährl {
            get {
                return ResourceManager.GetString("beltetra.iid.bcd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Halbjährlich.
        /// </summary>
        public static string PlanGridView_Halbjährlich {
            get {
                return ResourceManager.GetString("beltetra.iid.bcE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jährl..
        /// </summary>
        public static string PlanGridView_Jährl {
            get {
                return ResourceManager.GetString("beltetra.iid.bce", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jährlich.
        /// </summary>
        public static string PlanGridView_Jährlich {
            get {
                return ResourceManager.GetString("beltetra.iid.bcF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kalkulation.
        /// </summary>
        public static string PlanGridView_Kalkulation {
            get {
                return ResourceManager.GetString("beltetra.iid.bcf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to gesamt Zeit (jährlich).
        /// </summary>
        public static string PlanGridView_KompletteZeitJährlich {
            get {
                return ResourceManager.GetString("beltetra.iid.bcG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monatl..
        /// </summary>
        public static string PlanGridView_Monatl {
            get {
                return ResourceManager.GetString("beltetra.iid.bcg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quartal.
        /// </summary>
        public static string PlanGridView_Quartal {
            get {
                return ResourceManager.GetString("beltetra.iid.bcH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report generieren.
        /// </summary>
        public static string PlanGridView_ReportGenerieren {
            get {
                return ResourceManager.GetString("beltetra.iid.bch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schritt.
        /// </summary>
        public static string PlanGridView_Schritt {
            get {
                return ResourceManager.GetString("beltetra.iid.bcI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Konvertiere Geräte zu Plan.
        /// </summary>
        public static string PlanGridView_TreeListView_Drop_KonvertiereGerätE {
            get {
                return ResourceManager.GetString("beltetra.iid.bci", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wöchent..
        /// </summary>
        public static string PlanGridView_Wöchent {
            get {
                return ResourceManager.GetString("beltetra.iid.bcJ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitaufwand (Minuten).
        /// </summary>
        public static string PlanGridView_ZeitaufwandMinuten {
            get {
                return ResourceManager.GetString("beltetra.iid.bcj", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zusammenfassung.
        /// </summary>
        public static string PlanGridView_Zusammenfassung {
            get {
                return ResourceManager.GetString("beltetra.iid.bcK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Berechne Übersicht.
        /// </summary>
        public static string PlanGridViewModel_CreatePlanGridTree_BerechneÜbersicht {
            get {
                return ResourceManager.GetString("beltetra.iid.bck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl pro Jahr.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_AnzahlProJahr {
            get {
                return ResourceManager.GetString("beltetra.iid.bcL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl pro Monat.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_AnzahlProMonat {
            get {
                return ResourceManager.GetString("beltetra.iid.bcl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_Datum {
            get {
                return ResourceManager.GetString("beltetra.iid.bcM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einzelzeit.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_Einzelzeit {
            get {
                return ResourceManager.GetString("beltetra.iid.bcm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jährliche Zeiten.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_JährlicheZeiten {
            get {
                return ResourceManager.GetString("beltetra.iid.bcN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kalkulation.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_Kalkulation {
            get {
                return ResourceManager.GetString("beltetra.iid.bcn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunden.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_Stunden {
            get {
                return ResourceManager.GetString("beltetra.iid.bcO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tage pro Jahr.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_TageProJahr {
            get {
                return ResourceManager.GetString("beltetra.iid.bco", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zwischensumme.
        /// </summary>
        public static string PlanGridViewModel_ExportExcel_Zwischensumme {
            get {
                return ResourceManager.GetString("beltetra.iid.bcP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Arbeitsschritte, Intervalle und Zuweisungen.
        /// </summary>
        public static string PlanGridViewModel_LoadCalculationData_LadeArbeitsschritteIntervalleUndZuweisungen {
            get {
                return ResourceManager.GetString("beltetra.iid.bcp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Intervalle aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadRecurrences_EsIstFolgenderFehlerBeimLadenDerIntervalleAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Kategorien aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadVirtualObjectCategories_EsIstFolgenderFehlerBeimLadenDerKategorienAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Kategorien.
        /// </summary>
        public static string PlanGridViewModel_LoadVirtualObjectCategories_LadeKategorien {
            get {
                return ResourceManager.GetString("beltetra.iid.bcR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Objekte aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadVirtualObjects_EsIstFolgenderFehlerBeimLadenDerObjekteAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Objektzuweisungen aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadWorkplanAssignments_EsIstFolgenderFehlerBeimLadenDerObjektzuweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Arbeitspläne aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadWorkplans_EsIstFolgenderFehlerBeimLadenDerArbeitspläneAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Laden der Arbeitsschritte aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_LoadWorksteps_EsIstFolgenderFehlerBeimLadenDerArbeitsschritteAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Löschen der alten Zuweisungen aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_RemoveOldAssignmentsAndWorkplans_EsIstFolgenderFehlerBeimLöschenDerAltenZuweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Löschen der Arbeitspläne aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_RemoveOldAssignmentsAndWorkplans_EsIstFolgenderFehlerBeimLöschenDerArbeitspläneAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern der Kalkulation aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_SaveCalculation_EsIstFolgenderFehlerBeimSpeichernDerKalkulationAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es sind folgende Fehler beim Speichern der Arbeitsschritte aufgetreten:.
        /// </summary>
        public static string PlanGridViewModel_SaveOrUpdateWorksteps_EsIstFolgendeFehlerBeimSpeichernDerArbeitsschritteAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bcV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es sind folgende Fehler beim Löschen der Arbeitsschritte aufgetreten:.
        /// </summary>
        public static string PlanGridViewModel_SaveOrUpdateWorksteps_EsSindFolgendeFehlerBeimLöschenDerArbeitsschritteAufgetreten {
            get {
                return ResourceManager.GetString("beltetra.iid.bcv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern einer Zuweisung eines Arbeitsplans aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_SaveWorkplan_EsIstFolgenderFehlerBeimSpeichernEinerZuweisungEinesArbeitsplansAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern eines Arbeitsplans aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_SaveWorkplan_EsIstFolgenderFehlerBeimSpeichernEinesArbeitsplansAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Speichern eines Intervalls aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_SaveWorkplan_EsIstFolgenderFehlerBeimSpeichernEinesIntervallsAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Verknüpfen eines Intevalls mit einem Arbeitsplans aufgetreten:
        ///
        ///{0}.
        /// </summary>
        public static string PlanGridViewModel_SaveWorkplan_EsIstFolgenderFehlerBeimVerknüpfenEinesIntevallsMitEinemArbeitsplanAufgetreten01 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcx", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Datum.
        /// </summary>
        public static string PlanningRestart_Date {
            get {
                return ResourceManager.GetString("beltetra.iid.bcY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart planen.
        /// </summary>
        public static string PlanningRestart_PlanningRestart {
            get {
                return ResourceManager.GetString("beltetra.iid.bcy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart für ausgewählte Geräte einrichten.
        /// </summary>
        public static string PlanningRestart_RestartForDevices {
            get {
                return ResourceManager.GetString("beltetra.iid.bcZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart für ausgewählte Geräte einrichten
        ///(Bitte stellen Sie sicher, dass alle Updates gesetzt werden UND die angemeldeten Benutzer ausgeschlossen sind).
        /// </summary>
        public static string PlanningRestart_RestartForDevicesLine2 {
            get {
                return ResourceManager.GetString("beltetra.iid.bcz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart planen.
        /// </summary>
        public static string PlanningRestartViewModel_PlanningRestart {
            get {
                return ResourceManager.GetString("beltetra.iid.bDA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart.
        /// </summary>
        public static string PlanningRestartViewModel_Restart {
            get {
                return ResourceManager.GetString("beltetra.iid.bDa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für die ausgewählten Geräte wurde erfolgreich ein Neustart geplant.
        /// </summary>
        public static string PlanningRestartViewModel_RestartPlanning_Für_die_ausgewählten_Geräte_wurde_erfolgreich_ein_Neustart_geplant_ {
            get {
                return ResourceManager.GetString("beltetra.iid.bDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart geplant.
        /// </summary>
        public static string PlanningRestartViewModel_RestartPlanning_Neustart_geplant {
            get {
                return ResourceManager.GetString("beltetra.iid.bDb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Möchten Sie den Neustart für die ausgewählten Geräte einrichten.
        /// </summary>
        public static string PlanningRestartViewModel_WantRestart {
            get {
                return ResourceManager.GetString("beltetra.iid.bDC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte geben Sie das Passwort für den Benutzer &apos;{0}&apos; an.
        /// </summary>
        public static string PleasantPasswordDashboardViewModel_LoadPleasantDashboard_BitteGebenSieDasPasswortFürDenBenutzer0Ein {
            get {
                return ResourceManager.GetString("beltetra.iid.bDc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler PleasantPassword-Server.
        /// </summary>
        public static string PleasantPasswordDashboardViewModel_LoadPleasantDashboard_FehlerPleasantPasswortServer {
            get {
                return ResourceManager.GetString("beltetra.iid.bDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PleasantPasswordDashboardViewModel_PleasantPasswort.
        /// </summary>
        public static string PleasantPasswordDashboardViewModel_PleasantPasswordDashboardViewModel_PleasantPasswort {
            get {
                return ResourceManager.GetString("beltetra.iid.bDd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer-ID.
        /// </summary>
        public static string PleasantPasswordServerView_CustomerID {
            get {
                return ResourceManager.GetString("beltetra.iid.bDE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kennwort speichern nicht empfohlen.
        /// </summary>
        public static string PleasantPasswordServerView_KennwortSpeichernNichtEmpfohlen {
            get {
                return ResourceManager.GetString("beltetra.iid.bDe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ordner-Bezeichnung.
        /// </summary>
        public static string PleasantPasswordServerView_OrdnerBezeichnung {
            get {
                return ResourceManager.GetString("beltetra.iid.bDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PleasantPasswortSerververbindung aktivieren.
        /// </summary>
        public static string PleasantPasswordServerView_PasswordServerIntegrationAktiviert {
            get {
                return ResourceManager.GetString("beltetra.iid.bDf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server-Port.
        /// </summary>
        public static string PleasantPasswordServerView_ServerPort {
            get {
                return ResourceManager.GetString("beltetra.iid.bDG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variablen.
        /// </summary>
        public static string PleasantPasswordServerView_Variables {
            get {
                return ResourceManager.GetString("beltetra.iid.bDg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verbindung testen.
        /// </summary>
        public static string PleasantPasswordServerView_VerbindungTesten {
            get {
                return ResourceManager.GetString("beltetra.iid.bDH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PleasantPasswort.
        /// </summary>
        public static string PleasantPasswort {
            get {
                return ResourceManager.GetString("beltetra.iid.bDh", resourceCulture);
            }
        }
        
        public static string Policies {
            get {
                return ResourceManager.GetString("beltetra.iid.bM", resourceCulture);
            }
        }
        
        public static string Policy {
            get {
                return ResourceManager.GetString("beltetra.iid.BL", resourceCulture);
            }
        }
        
        public static string Policy_Priority {
            get {
                return ResourceManager.GetString("beltetra.iid.bDI", resourceCulture);
            }
        }
        
        public static string PolicyPasswortProtectedDescription {
            get {
                return ResourceManager.GetString("beltetra.iid.bDi", resourceCulture);
            }
        }
        
        public static string PolicySetPasswordViewModel_Ok_Die_Passwörter_stimmen_nicht_überein_ {
            get {
                return ResourceManager.GetString("beltetra.iid.bDJ", resourceCulture);
            }
        }
        
        public static string PolicySetPasswordViewModel_PolicySetPasswordViewModel_Passwort_setzen {
            get {
                return ResourceManager.GetString("beltetra.iid.bDj", resourceCulture);
            }
        }
        
        public static string PolicySettingsVeiw_DelayInDays {
            get {
                return ResourceManager.GetString("beltetra.iid.bDK", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_ActivateClickToRun {
            get {
                return ResourceManager.GetString("beltetra.iid.bDk", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Aktion {
            get {
                return ResourceManager.GetString("beltetra.iid.bDL", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Algorithmus {
            get {
                return ResourceManager.GetString("beltetra.iid.bDl", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Am {
            get {
                return ResourceManager.GetString("beltetra.iid.bDM", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Andere {
            get {
                return ResourceManager.GetString("beltetra.iid.bDm", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_AnlegenDerBitlockerPartition {
            get {
                return ResourceManager.GetString("beltetra.iid.bDN", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_AutomatischeTPMAktivierung {
            get {
                return ResourceManager.GetString("beltetra.iid.bDn", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_AutomatischeUpdateGenehmigung {
            get {
                return ResourceManager.GetString("beltetra.iid.bDO", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_BitlockerAktivierung {
            get {
                return ResourceManager.GetString("beltetra.iid.bDo", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Dienstag {
            get {
                return ResourceManager.GetString("beltetra.iid.bDP", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Donnerstag {
            get {
                return ResourceManager.GetString("beltetra.iid.bDp", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_EinstellungenAktiviert {
            get {
                return ResourceManager.GetString("beltetra.iid.bDQ", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_FallbackverschlüsselungDurchPasswort {
            get {
                return ResourceManager.GetString("beltetra.iid.bDq", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_ForceUpdateProcessIn {
            get {
                return ResourceManager.GetString("beltetra.iid.bDR", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_ForceUpdateProcessToolTip {
            get {
                return ResourceManager.GetString("beltetra.iid.bDr", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Freitag {
            get {
                return ResourceManager.GetString("beltetra.iid.bDS", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_GeplanterZeitpunkt {
            get {
                return ResourceManager.GetString("beltetra.iid.bDs", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_HardwareTestDurchführen {
            get {
                return ResourceManager.GetString("beltetra.iid.bDT", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_IfNeeded {
            get {
                return ResourceManager.GetString("beltetra.iid.bDt", resourceCulture);
            }
        }
        
        public static string PolicySettingsView_Immer {
            get {
                return ResourceManager.GetString("beltetra.iid.bDU", resourceCulture);
            }
        }
    }
}
