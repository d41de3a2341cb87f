namespace Bradefen.Controls.Resources {
    public partial class LocalizedStrings {
        
        public static string QueryWindowViewModel_RenameQuery_NeuerNameFürDieAbfrage {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_RenameQuery_NeuerNameFürDieAbfrage", resourceCulture);
            }
        }
        
        public static string QueryWindowViewModel_ReportDesign_Beim_Parsen_der_Queries_ist_ein_Fehler_aufgetreten__Dieser_tritt_üblicherweise_durch_selektierte_GUID_s_und_der_dazugehörigen__NET_Inkompatibilität_0__1_ {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_ReportDesign_Beim_Parsen_der_Queries_ist_ein_Fehler_aufgetreten__Dieser_tritt_üblicherweise_durch_selektierte_GUID_s_und_der_dazugehörigen__NET_Inkompatibilität_0__1_", resourceCulture);
            }
        }
        
        public static string QueryWindowViewModel_ReportDesign_DesignReport {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_ReportDesign_DesignReport", resourceCulture);
            }
        }
        
        public static string QueryWindowViewModel_ReportDesign_FehlerBeimLadenVonBVLDaten01 {
            get {
                return ResourceManager.GetString("QueryWindowViewModel_ReportDesign_FehlerBeimLadenVonBVLDaten01", resourceCulture);
            }
        }
        
        public static string RDPView_Authentifizierung_Fehlgeschlagen_ {
            get {
                return ResourceManager.GetString("RDPView_Authentifizierung Fehlgeschlagen!", resourceCulture);
            }
        }
        
        public static string RDPView_Benutzername_ {
            get {
                return ResourceManager.GetString("RDPView_Benutzername:", resourceCulture);
            }
        }
        
        public static string RDPView_Domäne {
            get {
                return ResourceManager.GetString("RDPView_Domäne", resourceCulture);
            }
        }
        
        public static string RDPView_Passwort_ {
            get {
                return ResourceManager.GetString("RDPView_Passwort:", resourceCulture);
            }
        }
        
        public static string RDPView_Reconnect {
            get {
                return ResourceManager.GetString("RDPView_Reconnect", resourceCulture);
            }
        }
        
        public static string RDPView_Verbindung_fehlgeschlagen {
            get {
                return ResourceManager.GetString("RDPView_Verbindung fehlgeschlagen", resourceCulture);
            }
        }
        
        public static string RecurrenceView_April {
            get {
                return ResourceManager.GetString("RecurrenceView_April", resourceCulture);
            }
        }
        
        public static string RecurrenceView_August {
            get {
                return ResourceManager.GetString("RecurrenceView_August", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Begin {
            get {
                return ResourceManager.GetString("RecurrenceView_Begin", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Dezember {
            get {
                return ResourceManager.GetString("RecurrenceView_Dezember", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Dritten {
            get {
                return ResourceManager.GetString("RecurrenceView_Dritten", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Ende {
            get {
                return ResourceManager.GetString("RecurrenceView_Ende", resourceCulture);
            }
        }
        
        public static string RecurrenceView_EndetAm {
            get {
                return ResourceManager.GetString("RecurrenceView_EndetAm", resourceCulture);
            }
        }
        
        public static string RecurrenceView_EndetNach {
            get {
                return ResourceManager.GetString("RecurrenceView_EndetNach", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Ersten {
            get {
                return ResourceManager.GetString("RecurrenceView_Ersten", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Februar {
            get {
                return ResourceManager.GetString("RecurrenceView_Februar", resourceCulture);
            }
        }
        
        public static string RecurrenceView_ImmerUm {
            get {
                return ResourceManager.GetString("RecurrenceView_ImmerUm", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Jährlich {
            get {
                return ResourceManager.GetString("RecurrenceView_Jährlich", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Januar {
            get {
                return ResourceManager.GetString("RecurrenceView_Januar", resourceCulture);
            }
        }
        
        public static string RecurrenceView_JedeAlle {
            get {
                return ResourceManager.GetString("RecurrenceView_JedeAlle", resourceCulture);
            }
        }
        
        public static string RecurrenceView_JedenAlle {
            get {
                return ResourceManager.GetString("RecurrenceView_JedenAlle", resourceCulture);
            }
        }
        
        public static string RecurrenceView_JedenWochentag {
            get {
                return ResourceManager.GetString("RecurrenceView_JedenWochentag", resourceCulture);
            }
        }
        
        public static string RecurrenceView_July {
            get {
                return ResourceManager.GetString("RecurrenceView_July", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Juni {
            get {
                return ResourceManager.GetString("RecurrenceView_Juni", resourceCulture);
            }
        }
        
        public static string RecurrenceView_KeinEnde {
            get {
                return ResourceManager.GetString("RecurrenceView_KeinEnde", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Letzten {
            get {
                return ResourceManager.GetString("RecurrenceView_Letzten", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Mai {
            get {
                return ResourceManager.GetString("RecurrenceView_Mai", resourceCulture);
            }
        }
        
        public static string RecurrenceView_März {
            get {
                return ResourceManager.GetString("RecurrenceView_März", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Monatlich {
            get {
                return ResourceManager.GetString("RecurrenceView_Monatlich", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Monats {
            get {
                return ResourceManager.GetString("RecurrenceView_Monats", resourceCulture);
            }
        }
        
        public static string RecurrenceView_November {
            get {
                return ResourceManager.GetString("RecurrenceView_November", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Oktober {
            get {
                return ResourceManager.GetString("RecurrenceView_Oktober", resourceCulture);
            }
        }
        
        public static string RecurrenceView_September {
            get {
                return ResourceManager.GetString("RecurrenceView_September", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Serie {
            get {
                return ResourceManager.GetString("RecurrenceView_Serie", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Serienmuster {
            get {
                return ResourceManager.GetString("RecurrenceView_Serienmuster", resourceCulture);
            }
        }
        
        public static string RecurrenceView_TagE {
            get {
                return ResourceManager.GetString("RecurrenceView_TagE", resourceCulture);
            }
        }
        
        public static string RecurrenceView_TagJedes {
            get {
                return ResourceManager.GetString("RecurrenceView_TagJedes", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Täglich {
            get {
                return ResourceManager.GetString("RecurrenceView_Täglich", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Termin {
            get {
                return ResourceManager.GetString("RecurrenceView_Termin", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Uhr {
            get {
                return ResourceManager.GetString("RecurrenceView_Uhr", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Vierten {
            get {
                return ResourceManager.GetString("RecurrenceView_Vierten", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Wiederholungen {
            get {
                return ResourceManager.GetString("RecurrenceView_Wiederholungen", resourceCulture);
            }
        }
        
        public static string RecurrenceView_WocheNAm {
            get {
                return ResourceManager.GetString("RecurrenceView_WocheNAm", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Wöchentlich {
            get {
                return ResourceManager.GetString("RecurrenceView_Wöchentlich", resourceCulture);
            }
        }
        
        public static string RecurrenceView_Zweiten {
            get {
                return ResourceManager.GetString("RecurrenceView_Zweiten", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_DasEnddatumMussNachDemStartdatumSein {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_DasEnddatumMussNachDemStartdatumSein", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_DieAnzahlMussMindestens1Sein {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_DieAnzahlMussMindestens1Sein", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_DieEndzeitMussNachDerStartzeitSein {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_DieEndzeitMussNachDerStartzeitSein", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinEndatumEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinEndatumEin", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinenMonatEin", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinenTagEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinenTagEin", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEineWochennummerEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEineWochennummerEin", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinTagIntervallEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinTagIntervallEin", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinWieOft {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinWieOft", resourceCulture);
            }
        }
        
        public static string RecurrenceViewModel_CreateValidator_GebenSieEinWochenIntervallEin {
            get {
                return ResourceManager.GetString("RecurrenceViewModel_CreateValidator_GebenSieEinWochenIntervallEin", resourceCulture);
            }
        }
        
        public static string Report0InGruppe1Deaktivieren {
            get {
                return ResourceManager.GetString("Report0InGruppe1Deaktivieren", resourceCulture);
            }
        }
        
        public static string Report0WirdEndgültigGelöschtUndKannNichtWiederhergestelltWerden {
            get {
                return ResourceManager.GetString("Report0WirdEndgültigGelöschtUndKannNichtWiederhergestelltWerden", resourceCulture);
            }
        }
        
        public static string ReportAusDemPortalEntfernen {
            get {
                return ResourceManager.GetString("ReportAusDemPortalEntfernen", resourceCulture);
            }
        }
        
        public static string ReportAusDerGruppe0Entfernen {
            get {
                return ResourceManager.GetString("ReportAusDerGruppe0Entfernen", resourceCulture);
            }
        }
        
        public static string ReportDataParameterViewModel_SaveReportDataParameters_FastreportparameterGespeichert {
            get {
                return ResourceManager.GetString("ReportDataParameterViewModel_SaveReportDataParameters_FastreportparameterGespeichert", resourceCulture);
            }
        }
        
        public static string ReportHierarchyViewModel_Init_Fehler {
            get {
                return ResourceManager.GetString("ReportHierarchyViewModel_Init_Fehler", resourceCulture);
            }
        }
        
        public static string ReportHierarchyViewModel_Init_Initalisierung {
            get {
                return ResourceManager.GetString("ReportHierarchyViewModel_Init_Initalisierung", resourceCulture);
            }
        }
        
        public static string ReportHierarchyViewModel_LinkReport_LinkReport {
            get {
                return ResourceManager.GetString("ReportHierarchyViewModel_LinkReport_LinkReport", resourceCulture);
            }
        }
        
        public static string ReportHierarchyViewModel_MoveReport_ReportVerschieben {
            get {
                return ResourceManager.GetString("ReportHierarchyViewModel_MoveReport_ReportVerschieben", resourceCulture);
            }
        }
        
        public static string ReportHierarchyViewModel_MoveReport_WollenSieWirklichDenReport0VonGruppe1ZuGruppe2Verschieben {
            get {
                return ResourceManager.GetString("ReportHierarchyViewModel_MoveReport_WollenSieWirklichDenReport0VonGruppe1ZuGruppe2Verschieben", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernen {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernen", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernenWaiting {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_DeactivateReportAction_ReportAusDemPortalEntfernenWaiting", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_DeactivateReportAction_ReportErfolgreichAusDemPortalEntfernt {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_DeactivateReportAction_ReportErfolgreichAusDemPortalEntfernt", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_UploadReportAction_ReportErfolgreichMitWarnungHochgeladen01 {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_UploadReportAction_ReportErfolgreichMitWarnungHochgeladen01", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_UploadReportAction_ReportHochgeladenFehlgeschlagen01 {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_UploadReportAction_ReportHochgeladenFehlgeschlagen01", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_UploadReportAction_ReportHochladenWaiting {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_UploadReportAction_ReportHochladenWaiting", resourceCulture);
            }
        }
        
        public static string ReportPortalViewModel_UploadReportAction_ReportUpload {
            get {
                return ResourceManager.GetString("ReportPortalViewModel_UploadReportAction_ReportUpload", resourceCulture);
            }
        }
        
        public static string ReportServer {
            get {
                return ResourceManager.GetString("ReportServer", resourceCulture);
            }
        }
        
        public static string ReportServerView_Aktualisieren {
            get {
                return ResourceManager.GetString("ReportServerView_Aktualisieren", resourceCulture);
            }
        }
        
        public static string ReportServerView_Art {
            get {
                return ResourceManager.GetString("ReportServerView_Art", resourceCulture);
            }
        }
        
        public static string ReportServerView_Betreff {
            get {
                return ResourceManager.GetString("ReportServerView_Betreff", resourceCulture);
            }
        }
        
        public static string ReportServerView_DamitBekommtJederEmpfängerSeineEigeneEMailMitEinemExtraFürIhnGeneriertenReport {
            get {
                return ResourceManager.GetString("ReportServerView_DamitBekommtJederEmpfängerSeineEigeneEMailMitEinemExtraFürIhnGeneriertenReport", resourceCulture);
            }
        }
        
        public static string ReportServerView_EMailAdresse {
            get {
                return ResourceManager.GetString("ReportServerView_EMailAdresse", resourceCulture);
            }
        }
        
        public static string ReportServerView_EMailEmpfänger {
            get {
                return ResourceManager.GetString("ReportServerView_EMailEmpfänger", resourceCulture);
            }
        }
        
        public static string ReportServerView_EMailUndReportTesten {
            get {
                return ResourceManager.GetString("ReportServerView_EMailUndReportTesten", resourceCulture);
            }
        }
        
        public static string ReportServerView_EMailVorlage {
            get {
                return ResourceManager.GetString("ReportServerView_EMailVorlage", resourceCulture);
            }
        }
        
        public static string ReportServerView_Inhalt {
            get {
                return ResourceManager.GetString("ReportServerView_Inhalt", resourceCulture);
            }
        }
        
        public static string ReportServerView_KlickenSieAufDenButtonUmEineNeueEMailAnzulegen {
            get {
                return ResourceManager.GetString("ReportServerView_KlickenSieAufDenButtonUmEineNeueEMailAnzulegen", resourceCulture);
            }
        }
        
        public static string ReportServerView_KlickenSieInDerListeLinksAufEineEMailUmWeitereDetailsZuSehen {
            get {
                return ResourceManager.GetString("ReportServerView_KlickenSieInDerListeLinksAufEineEMailUmWeitereDetailsZuSehen", resourceCulture);
            }
        }
        
        public static string ReportServerView_Kunde {
            get {
                return ResourceManager.GetString("ReportServerView_Kunde", resourceCulture);
            }
        }
        
        public static string ReportServerView_Kundenbetreuer {
            get {
                return ResourceManager.GetString("ReportServerView_Kundenbetreuer", resourceCulture);
            }
        }
        
        public static string ReportServerView_Mitarbeiter {
            get {
                return ResourceManager.GetString("ReportServerView_Mitarbeiter", resourceCulture);
            }
        }
        
        public static string ReportServerView_Nachricht {
            get {
                return ResourceManager.GetString("ReportServerView_Nachricht", resourceCulture);
            }
        }
        
        public static string ReportServerView_NeueEMailAnlegen {
            get {
                return ResourceManager.GetString("ReportServerView_NeueEMailAnlegen", resourceCulture);
            }
        }
        
        public static string ReportServerView_Projektbeteiligte {
            get {
                return ResourceManager.GetString("ReportServerView_Projektbeteiligte", resourceCulture);
            }
        }
        
        public static string ReportServerView_Reports {
            get {
                return ResourceManager.GetString("ReportServerView_Reports", resourceCulture);
            }
        }
        
        public static string ReportServerView_ReportverwaltungÖffnen {
            get {
                return ResourceManager.GetString("ReportServerView_ReportverwaltungÖffnen", resourceCulture);
            }
        }
        
        public static string ReportServerView_SeparateEMailUndReportsProEmpfänger {
            get {
                return ResourceManager.GetString("ReportServerView_SeparateEMailUndReportsProEmpfänger", resourceCulture);
            }
        }
        
        public static string ReportServerView_SieHabenKeineEMailAusgewählt {
            get {
                return ResourceManager.GetString("ReportServerView_SieHabenKeineEMailAusgewählt", resourceCulture);
            }
        }
        
        public static string ReportServerView_SieHabenNochKeineEMailAngelegt {
            get {
                return ResourceManager.GetString("ReportServerView_SieHabenNochKeineEMailAngelegt", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_Delete_EMailLöschen {
            get {
                return ResourceManager.GetString("ReportServerViewModel_Delete_EMailLöschen", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_New_IhrBetreff {
            get {
                return ResourceManager.GetString("ReportServerViewModel_New_IhrBetreff", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_New_IhreBeschreibung {
            get {
                return ResourceManager.GetString("ReportServerViewModel_New_IhreBeschreibung", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_Refresh_LadeEMails {
            get {
                return ResourceManager.GetString("ReportServerViewModel_Refresh_LadeEMails", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_RefreshBradefenNotifications_LadeVerlauf {
            get {
                return ResourceManager.GetString("ReportServerViewModel_RefreshBradefenNotifications_LadeVerlauf", resourceCulture);
            }
        }
        
        public static string ReportServerViewModel_Save_SpeichereEMail {
            get {
                return ResourceManager.GetString("ReportServerViewModel_Save_SpeichereEMail", resourceCulture);
            }
        }
        
        public static string ReportTreeList_DeaktivierteAnzeigen {
            get {
                return ResourceManager.GetString("ReportTreeList_DeaktivierteAnzeigen", resourceCulture);
            }
        }
        
        public static string ReportTreeList_ReportgruppenOhneReportsAnzeigen {
            get {
                return ResourceManager.GetString("ReportTreeList_ReportgruppenOhneReportsAnzeigen", resourceCulture);
            }
        }
        
        public static string ReportTreeList_Suchfilter {
            get {
                return ResourceManager.GetString("ReportTreeList_Suchfilter", resourceCulture);
            }
        }
        
        public static string ReportTreeList_Suchtext {
            get {
                return ResourceManager.GetString("ReportTreeList_Suchtext", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SaveReportData_ImportierenFehlgeschalgen {
            get {
                return ResourceManager.GetString("ReportViewModel_SaveReportData_ImportierenFehlgeschalgen", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SaveReportData_Report0WurdeInDieGruppe1Importiert {
            get {
                return ResourceManager.GetString("ReportViewModel_SaveReportData_Report0WurdeInDieGruppe1Importiert", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SaveReportData_ReportImport {
            get {
                return ResourceManager.GetString("ReportViewModel_SaveReportData_ReportImport", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SetPrintSettingsList_AlleUserGlobal {
            get {
                return ResourceManager.GetString("ReportViewModel_SetPrintSettingsList_AlleUserGlobal", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SetPrintSettingsList_FehlerBeimLadenDerDruckereinstellungen {
            get {
                return ResourceManager.GetString("ReportViewModel_SetPrintSettingsList_FehlerBeimLadenDerDruckereinstellungen", resourceCulture);
            }
        }
        
        public static string ReportViewModel_SetPrintSettingsList_NichtAktiv {
            get {
                return ResourceManager.GetString("ReportViewModel_SetPrintSettingsList_NichtAktiv", resourceCulture);
            }
        }
        
        public static string ReportViewModel_UserToPrintSetting_EsWerdenDieGlobalenEinstellungenVerwendet {
            get {
                return ResourceManager.GetString("ReportViewModel_UserToPrintSetting_EsWerdenDieGlobalenEinstellungenVerwendet", resourceCulture);
            }
        }
        
        public static string ReportViewModel_UserToPrintSetting_EsWirdDerStandarddruckerMitSeinenDruckerfachinstellungenVerwendet {
            get {
                return ResourceManager.GetString("ReportViewModel_UserToPrintSetting_EsWirdDerStandarddruckerMitSeinenDruckerfachinstellungenVerwendet", resourceCulture);
            }
        }
        
        public static string Samstag {
            get {
                return ResourceManager.GetString("Samstag", resourceCulture);
            }
        }
        
        public static string Save_DieÄnderungenFürDieGruppe0WurdenNichtGespeichert {
            get {
                return ResourceManager.GetString("Save_DieÄnderungenFürDieGruppe0WurdenNichtGespeichert", resourceCulture);
            }
        }
        
        public static string Save_GruppeSpeichern {
            get {
                return ResourceManager.GetString("Save_GruppeSpeichern", resourceCulture);
            }
        }
        
        public static string SelektierteLöschen0 {
            get {
                return ResourceManager.GetString("SelektierteLöschen0", resourceCulture);
            }
        }
        
        public static string SettingsTransferView_Ausführen {
            get {
                return ResourceManager.GetString("SettingsTransferView_Ausführen", resourceCulture);
            }
        }
        
        public static string SettingsTransferView_Benutzer {
            get {
                return ResourceManager.GetString("SettingsTransferView_Benutzer", resourceCulture);
            }
        }
        
        public static string SettingsTransferView_FürBenutzerKopieren {
            get {
                return ResourceManager.GetString("SettingsTransferView_FürBenutzerKopieren", resourceCulture);
            }
        }
        
        public static string SettingsTransferView_Löschen {
            get {
                return ResourceManager.GetString("SettingsTransferView_Löschen", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_CopyPrinterSettingAsync_Druckeinstellungen {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_CopyPrinterSettingAsync_Druckeinstellungen", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_CopyPrinterSettingAsync_FehlerBeimKopierenDerDruckeinstellungen01 {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_CopyPrinterSettingAsync_FehlerBeimKopierenDerDruckeinstellungen01", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_CopyPrinterSettingAsync_Ok {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_CopyPrinterSettingAsync_Ok", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_DeletePrinterSettingAsync_FehlerBeimLöschenDerDruckeinstellungen01 {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_DeletePrinterSettingAsync_FehlerBeimLöschenDerDruckeinstellungen01", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_LoadPrinterSettingsAsync_FehlerBeimLadenDerEinstellungen {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_LoadPrinterSettingsAsync_FehlerBeimLadenDerEinstellungen", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_Start_Abbrechen {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_Start_Abbrechen", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_Start_Kopie {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_Start_Kopie", resourceCulture);
            }
        }
        
        public static string SettingsTransferViewModel_Start_SelektierteKopieren0 {
            get {
                return ResourceManager.GetString("SettingsTransferViewModel_Start_SelektierteKopieren0", resourceCulture);
            }
        }
        
        public static string SettingsView_Druckoptionen {
            get {
                return ResourceManager.GetString("SettingsView_Druckoptionen", resourceCulture);
            }
        }
        
        public static string SettingsView_EinstellungenEntfernen {
            get {
                return ResourceManager.GetString("SettingsView_EinstellungenEntfernen", resourceCulture);
            }
        }
        
        public static string SettingsView_EinstellungÜbertragen {
            get {
                return ResourceManager.GetString("SettingsView_EinstellungÜbertragen", resourceCulture);
            }
        }
        
        public static string SettingsView_EsWurdenNochKeineEinstellungenVorgenommen {
            get {
                return ResourceManager.GetString("SettingsView_EsWurdenNochKeineEinstellungenVorgenommen", resourceCulture);
            }
        }
        
        public static string SettingsView_GeltenFür {
            get {
                return ResourceManager.GetString("SettingsView_GeltenFür", resourceCulture);
            }
        }
        
        public static string SettingsView_ReportPortal {
            get {
                return ResourceManager.GetString("SettingsView_ReportPortal", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_CheckSelectedPrintsettings_DieDruckerprofileinstellungenWurdenGeändert0MöchtenSieDieÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("SettingsViewModel_CheckSelectedPrintsettings_DieDruckerprofileinstellungenWurdenGeändert0MöchtenSieDieÄnderungenSpeichern", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_CheckSelectedPrintsettings_Druckerprofileinstellungen {
            get {
                return ResourceManager.GetString("SettingsViewModel_CheckSelectedPrintsettings_Druckerprofileinstellungen", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_CheckSelectedPrintsettings_Speichern {
            get {
                return ResourceManager.GetString("SettingsViewModel_CheckSelectedPrintsettings_Speichern", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_CheckSelectedPrintsettings_Verwerfen {
            get {
                return ResourceManager.GetString("SettingsViewModel_CheckSelectedPrintsettings_Verwerfen", resourceCulture);
            }
        }
        
        public static string SettingsViewModel_SetReportgroupDefaults_StandardwerteFürReportsFestlegen {
            get {
                return ResourceManager.GetString("SettingsViewModel_SetReportgroupDefaults_StandardwerteFürReportsFestlegen", resourceCulture);
            }
        }
        
        public static string SieHabenNochKeineEMailAngelegt {
            get {
                return ResourceManager.GetString("SieHabenNochKeineEMailAngelegt", resourceCulture);
            }
        }
        
        public static string SimpleButton_Content_Ausgewählte_Variable {
            get {
                return ResourceManager.GetString("SimpleButton.Content_Ausgewählte_Variable", resourceCulture);
            }
        }
        
        public static string SimpleButton_ToolTip_Seitenumbruch_einfügen {
            get {
                return ResourceManager.GetString("SimpleButton.ToolTip_Seitenumbruch_einfügen", resourceCulture);
            }
        }
        
        public static string Sonntag {
            get {
                return ResourceManager.GetString("Sonntag", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_LoadAsync_LadeDaten {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_LoadAsync_LadeDaten", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_RemoveSupportLevelAsync_Fehler", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelLöschen {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelLöschen", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelWirdGelöscht {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_RemoveSupportLevelAsync_SupportLevelWirdGelöscht", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_RemoveSupportLevelAsync_WollenSieDiesenSupportLevelWirklichLöschen0EsWerdenDabeiAlleZuordnungenDiesesSupportLevelsEntfernt {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_RemoveSupportLevelAsync_WollenSieDiesenSupportLevelWirklichLöschen0EsWerdenDabeiAlleZuordnungenDiesesSupportLevelsEntfernt", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_SaveAsync_Achtung {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_SaveAsync_Achtung", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_SaveAsync_DerNameDesSupportLevelsDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_SaveAsync_DerNameDesSupportLevelsDarfNichtLeerSein", resourceCulture);
            }
        }
        
        public static string SupportLevelManagementViewModel_SaveAsync_SpeichereDaten {
            get {
                return ResourceManager.GetString("SupportLevelManagementViewModel_SaveAsync_SpeichereDaten", resourceCulture);
            }
        }
    }
}
