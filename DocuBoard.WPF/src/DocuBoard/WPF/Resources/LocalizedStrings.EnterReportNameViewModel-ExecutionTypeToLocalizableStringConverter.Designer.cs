namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string EnterReportNameViewModel_EnterReportNameViewModel_ReportName {
            get {
                return ResourceManager.GetString("EnterReportNameViewModel_EnterReportNameViewModel_ReportName", resourceCulture);
            }
        }
        
        public static string Entfernen {
            get {
                return ResourceManager.GetString("Entfernen", resourceCulture);
            }
        }
        
        public static string EnumExtensions_GetEnumDescription_Intern {
            get {
                return ResourceManager.GetString("EnumExtensions_GetEnumDescription_Intern", resourceCulture);
            }
        }
        
        public static string EnumExtensions_GetEnumDescription_Partner {
            get {
                return ResourceManager.GetString("EnumExtensions_GetEnumDescription_Partner", resourceCulture);
            }
        }
        
        public static string EreignisId {
            get {
                return ResourceManager.GetString("EreignisId", resourceCulture);
            }
        }
        
        public static string ErfolgreichAb {
            get {
                return ResourceManager.GetString("ErfolgreichAb", resourceCulture);
            }
        }
        
        public static string ErgebnisSetzenBis {
            get {
                return ResourceManager.GetString("ErgebnisSetzenBis", resourceCulture);
            }
        }
        
        public static string ErlaubeDezimalzahl {
            get {
                return ResourceManager.GetString("ErlaubeDezimalzahl", resourceCulture);
            }
        }
        
        public static string ErmitteltesBetriebssystem {
            get {
                return ResourceManager.GetString("ErmitteltesBetriebssystem", resourceCulture);
            }
        }
        
        public static string Erste_Unterkategorie {
            get {
                return ResourceManager.GetString("Erste_Unterkategorie", resourceCulture);
            }
        }
        
        public static string Erstelldatum {
            get {
                return ResourceManager.GetString("Erstelldatum", resourceCulture);
            }
        }
        
        public static string EsGibtNochUngespeicherteÄnderungenWollenSieSpeichern {
            get {
                return ResourceManager.GetString("EsGibtNochUngespeicherteÄnderungenWollenSieSpeichern", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerAufgetreten0SelectWorkPlanViewModelRecievedEmptyList {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerAufgetreten0SelectWorkPlanViewModelRecievedEmptyList", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimAktualisierenDerEinstellungActiveDirectoryAuthentifizierungAktivAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimAktualisierenDerEinstellungActiveDirectoryAuthentifizierungAktivAu" +
                        "ftreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimAnfordernDerFTPDatenAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimAnfordernDerFTPDatenAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLadenDerBenutzerAusDenGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLadenDerBenutzerAusDenGruppenAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLadenDerEinstellungActiveDirectoryAuthentifizierungAktivAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLadenDerEinstellungActiveDirectoryAuthentifizierungAktivAufgetre" +
                        "ten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLadenDerPaketeAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLadenDerPaketeAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLadenDesKundenLogosAufgetreten {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLadenDesKundenLogosAufgetreten", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryGruppenAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryInetOrgPersonsAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryInetOrgPersonsAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryKontakteAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryKontakteAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLöschenDerActiveDirectorySecurityPrincipalAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLöschenDerActiveDirectorySecurityPrincipalAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryVolumesAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryVolumesAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimSetzenDerSeriennummerAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimSetzenDerSeriennummerAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimSetzenDesTypenAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimSetzenDesTypenAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimSpeichernDerArbeitsschritteAufgetreten0 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimSpeichernDerArbeitsschritteAufgetreten0", resourceCulture);
            }
        }
        
        public static string EsIstFolgenderFehlerBeimSpeichernDesIntervallsAufgetreten01 {
            get {
                return ResourceManager.GetString("EsIstFolgenderFehlerBeimSpeichernDesIntervallsAufgetreten01", resourceCulture);
            }
        }
        
        public static string EsIstMindestensEineKategorieOderEigenschaftOhneNamenVorhanden {
            get {
                return ResourceManager.GetString("EsIstMindestensEineKategorieOderEigenschaftOhneNamenVorhanden", resourceCulture);
            }
        }
        
        public static string EsStehenNochÄnderungenAus0MöchtenSieDieseWirklichVerwerfen {
            get {
                return ResourceManager.GetString("EsStehenNochÄnderungenAus0MöchtenSieDieseWirklichVerwerfen", resourceCulture);
            }
        }
        
        public static string EsWurdenKeineArbeitsschritteAngelegt {
            get {
                return ResourceManager.GetString("EsWurdenKeineArbeitsschritteAngelegt", resourceCulture);
            }
        }
        
        public static string EsWurdenKeineGeräteGefundenDieNochHinzugefügtWerdenKönnen0EsIstEntwederAufAllenGerätenSchonEinRMMAgentInstalliertOderDiesGeräteOhneSindSchonInDerListeEnthalten {
            get {
                return ResourceManager.GetString("EsWurdenKeineGeräteGefundenDieNochHinzugefügtWerdenKönnen0EsIstEntwederAufAllenGerätenSc" +
                        "honEinRMMAgentInstalliertOderDiesGeräteOhneSindSchonInDerListeEnthalten", resourceCulture);
            }
        }
        
        public static string EulaDescription {
            get {
                return ResourceManager.GetString("EulaDescription", resourceCulture);
            }
        }
        
        public static string EULAwasntAccepted {
            get {
                return ResourceManager.GetString("EULAwasntAccepted", resourceCulture);
            }
        }
        
        public static string Event_ID_hinzufuegen___ {
            get {
                return ResourceManager.GetString("Event_ID_hinzufuegen___", resourceCulture);
            }
        }
        
        public static string Event_ID_Liste {
            get {
                return ResourceManager.GetString("Event_ID_Liste", resourceCulture);
            }
        }
        
        public static string Event_ID_Liste_verhaelt_sich_als {
            get {
                return ResourceManager.GetString("Event_ID_Liste_verhaelt_sich_als", resourceCulture);
            }
        }
        
        public static string Eventergebnisse_direkt_in_die_Checkausgabe_schreiben_ {
            get {
                return ResourceManager.GetString("Eventergebnisse_direkt_in_die_Checkausgabe_schreiben_", resourceCulture);
            }
        }
        
        public static string EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignis {
            get {
                return ResourceManager.GetString("EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignis", resourceCulture);
            }
        }
        
        public static string EventlogAnalysisEventTreeItemViewModel_DisplayText_EreignisID {
            get {
                return ResourceManager.GetString("EventlogAnalysisEventTreeItemViewModel_DisplayText_EreignisID", resourceCulture);
            }
        }
        
        public static string EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignisse {
            get {
                return ResourceManager.GetString("EventlogAnalysisEventTreeItemViewModel_DisplayText_Ereignisse", resourceCulture);
            }
        }
        
        public static string EventlogAnalysisListViewTextConverter_Convert_Event {
            get {
                return ResourceManager.GetString("EventlogAnalysisListViewTextConverter_Convert_Event", resourceCulture);
            }
        }
        
        public static string EventlogCheck {
            get {
                return ResourceManager.GetString("EventlogCheck", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_Created {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_Created", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_EventID {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_EventID", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_EventMussEnthaltenSein {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_EventMussEnthaltenSein", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_Logname {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_Logname", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_Message {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_Message", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsView_Source {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsView_Source", resourceCulture);
            }
        }
        
        public static string EventlogCheckOutputResultDetailsViewModel_EventlogCheckOutputResultDetailsViewModel_EventlogCheckDetails {
            get {
                return ResourceManager.GetString("EventlogCheckOutputResultDetailsViewModel_EventlogCheckOutputResultDetailsViewModel_Event" +
                        "logCheckDetails", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_EinträgeProSeite {
            get {
                return ResourceManager.GetString("EventlogDashboardView_EinträgeProSeite", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_Gesamt {
            get {
                return ResourceManager.GetString("EventlogDashboardView_Gesamt", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_Id {
            get {
                return ResourceManager.GetString("EventlogDashboardView_Id", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_Schwere {
            get {
                return ResourceManager.GetString("EventlogDashboardView_Schwere", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_Stärke {
            get {
                return ResourceManager.GetString("EventlogDashboardView_Stärke", resourceCulture);
            }
        }
        
        public static string EventlogDashboardView_Uhrzeit {
            get {
                return ResourceManager.GetString("EventlogDashboardView_Uhrzeit", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_EventlogDashboardViewModel_GlobaleEreignisanzeige {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_EventlogDashboardViewModel_GlobaleEreignisanzeige", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_ExportExcel_AuflistungDerEreignisseImZeitraum {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_ExportExcel_AuflistungDerEreignisseImZeitraum", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_ExportExcel_Ereignisse {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_ExportExcel_Ereignisse", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_ExportExcel_Kunde {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_ExportExcel_Kunde", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_GenerateSeverities_LadeDiagrammdaten {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_GenerateSeverities_LadeDiagrammdaten", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_Gesamt {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_Gesamt", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_Gestern {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_Gestern", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_Heute {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_Heute", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_LadeEvents {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_LadeEvents", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_Letzte30Tage {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_Letzte30Tage", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Initialize_Letzte7Tage {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Initialize_Letzte7Tage", resourceCulture);
            }
        }
        
        public static string EventlogDashboardViewModel_Von {
            get {
                return ResourceManager.GetString("EventlogDashboardViewModel_Von", resourceCulture);
            }
        }
        
        public static string EventLogEntryTypeConverter_Convert_ErfolgreicherZugriffsversuch {
            get {
                return ResourceManager.GetString("EventLogEntryTypeConverter_Convert_ErfolgreicherZugriffsversuch", resourceCulture);
            }
        }
        
        public static string EventLogEntryTypeConverter_Convert_FehlgeschlagenerZugriffsversuch {
            get {
                return ResourceManager.GetString("EventLogEntryTypeConverter_Convert_FehlgeschlagenerZugriffsversuch", resourceCulture);
            }
        }
        
        public static string EventLogEntryTypeConverter_Convert_Information {
            get {
                return ResourceManager.GetString("EventLogEntryTypeConverter_Convert_Information", resourceCulture);
            }
        }
        
        public static string EventLogEntryTypeConverter_Convert_Kritisch {
            get {
                return ResourceManager.GetString("EventLogEntryTypeConverter_Convert_Kritisch", resourceCulture);
            }
        }
        
        public static string EventLogEntryTypeConverter_Convert_Verbose {
            get {
                return ResourceManager.GetString("EventLogEntryTypeConverter_Convert_Verbose", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_AusgewähltesEreignis {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_AusgewähltesEreignis", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_EigeneNotizen {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_EigeneNotizen", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Ereignisse {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Ereignisse", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Eventanzahl {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Eventanzahl", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Eventart {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Eventart", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Geräte {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Geräte", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Meldung {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Meldung", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_Mitteilung {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_Mitteilung", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_ProviderName {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_ProviderName", resourceCulture);
            }
        }
        
        public static string EventlogEventAnalysisView_ZeitlicherVerlauf {
            get {
                return ResourceManager.GetString("EventlogEventAnalysisView_ZeitlicherVerlauf", resourceCulture);
            }
        }
        
        public static string EventLogs {
            get {
                return ResourceManager.GetString("EventLogs", resourceCulture);
            }
        }
        
        public static string EventlogShellViewModel_SecurityCenter {
            get {
                return ResourceManager.GetString("EventlogShellViewModel_SecurityCenter", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_AlleEreignisseLöschenÄlterAls {
            get {
                return ResourceManager.GetString("EventsTreeItemView_AlleEreignisseLöschenÄlterAls", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_DeleteEventsOlderThan_OnMouseEnter_BeiAktivierterOptionWerdenEreignisseNachEinerGewissenAnzahlVonTagenAusDerEreignisdatenbankGelöschtErlaubteWerteSind1Bis90TageDieseOptionIstStandardmäßigMitEinemWertVon30TagenAktiviert {
            get {
                return ResourceManager.GetString("EventsTreeItemView_DeleteEventsOlderThan_OnMouseEnter_BeiAktivierterOptionWerdenEreignisseNachEinerGewissenAnzahlVonTagenAusDerEreignisdatenbankGelöschtErlaubteWerteSind1Bis90TageDieseOptionIstStandardmäßigMitEinemWertVon30TagenAktiviert" +
                        "", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_Einträge {
            get {
                return ResourceManager.GetString("EventsTreeItemView_Einträge", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_GrößeBegrenzenAufMaximal {
            get {
                return ResourceManager.GetString("EventsTreeItemView_GrößeBegrenzenAufMaximal", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_GrößeDerEreignisdatenbankBegrenzen {
            get {
                return ResourceManager.GetString("EventsTreeItemView_GrößeDerEreignisdatenbankBegrenzen", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_KeineBegrenzung {
            get {
                return ResourceManager.GetString("EventsTreeItemView_KeineBegrenzung", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_LimitSizeToMax_OnMouseEnter_BeiAktivierterOptionKannDieMaximaleAnzahlDerEinträgeInDerEreignisdatenbankAufEineBestimmteGrößeBegrenztWerdenErlaubteWerteSind100Bis10000EinträgeWirdDieAnzahlDerEingegebenenEinträgeÜberschrittenWerdenDieJeweilsÄltestenEinträgeGelöscht {
            get {
                return ResourceManager.GetString("EventsTreeItemView_LimitSizeToMax_OnMouseEnter_BeiAktivierterOptionKannDieMaximaleAnzahl" +
                        "DerEinträgeInDerEreignisdatenbankAufEineBestimmteGrößeBegrenztWerdenErlaubteWerte" +
                        "Sind100Bis10000EinträgeWirdDieAnzahlDerEingegebenenEinträgeÜberschrittenWerdenDie" +
                        "JeweilsÄltestenEinträgeGelöscht", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_NoLimit_OnMouseEnter_BeiAktivierterOptionIstDieGrößeDerEreignisdatenbankNichtBegrenztAufDerProgrammoberflächeUnterEreignisseWerdenJedochMaximal20000EinträgeAngezeigt {
            get {
                return ResourceManager.GetString("EventsTreeItemView_NoLimit_OnMouseEnter_BeiAktivierterOptionIstDieGrößeDerEreignisdatenba" +
                        "nkNichtBegrenztAufDerProgrammoberflächeUnterEreignisseWerdenJedochMaximal20000Ein" +
                        "trägeAngezeigt", resourceCulture);
            }
        }
        
        public static string EventsTreeItemView_TagE {
            get {
                return ResourceManager.GetString("EventsTreeItemView_TagE", resourceCulture);
            }
        }
        
        public static string EventsTreeItemViewModel_Ereignisse {
            get {
                return ResourceManager.GetString("EventsTreeItemViewModel_Ereignisse", resourceCulture);
            }
        }
        
        public static string ExceptionruleManagementview_Beta_Updates_filtern {
            get {
                return ResourceManager.GetString("ExceptionruleManagementview_Beta_Updates_filtern", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementview_Betroffene_Updates {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementview_Betroffene_Updates", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementView_Kategorie_GUID {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementView_Kategorie_GUID", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_AddExceptionRuleFromInit_Neue_Ausnahmeregel_fuer {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_AddExceptionRuleFromInit_Neue_Ausnahmeregel_fuer", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_DeleteExceptionRule_Die_Ausnahmeregel__0__wurde_erfolgreich_gelöscht_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_DeleteExceptionRule_Die_Ausnahmeregel__0__wurde_erfolgre" +
                        "ich_geloescht_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_DeleteExceptionRule_Lösche_Ausnahmeregel____ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_DeleteExceptionRule_Loesche_Ausnahmeregel____", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_ExceptionRuleManagementViewModel_Ausnahmeregeln {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_ExceptionRuleManagementViewModel_Ausnahmeregeln", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadCategories_Es_ist_ein_Fehler_beim_Laden_der_Updatekategorien_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadCategories_Es_ist_ein_Fehler_beim_Laden_der_Updateka" +
                        "tegorien_aufgetreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadCustomers_Es_ist_ein_Fehler_beim_Laden_der_Kunden_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadCustomers_Es_ist_ein_Fehler_beim_Laden_der_Kunden_au" +
                        "fgetreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadCustomerSites_Es_ist_ein_Fehler_beim_Laden_der_Standorte_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadCustomerSites_Es_ist_ein_Fehler_beim_Laden_der_Stan" +
                        "dorte_aufgetreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geraeete_au" +
                        "fgetreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadExceptionRules_Es_ist_ein_Fehler_beim_Laden_der_Ausnahmeregeln_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadExceptionRules_Es_ist_ein_Fehler_beim_Laden_der_Ausn" +
                        "ahmeregeln_aufgetreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_LoadUpdates_Es_ist_ein_Fehler_beim_Laden_der_Updates_aufgetreten_ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_LoadUpdates_Es_ist_ein_Fehler_beim_Laden_der_Updates_auf" +
                        "getreten_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____ {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_ReloadData_Aktualisiere_Daten____", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_Save_Bitte_beheben_Sie_vor_dem_Speichern_die_ungeloesten_Konflikte {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_Save_Bitte_beheben_Sie_vor_dem_Speichern_die_ungeloestes" +
                        "ten_Konflikte", resourceCulture);
            }
        }
        
        public static string ExceptionRuleManagementViewModel_Save_Konflikte {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_Save_Konflikte", resourceCulture);
            }
        }
        
        public static string ExceptionRuleModel_ExceptionRuleModel_Ausnahmeregel_für_Update___0_ {
            get {
                return ResourceManager.GetString("ExceptionRuleModel_ExceptionRuleModel_Ausnahmeregel_für_Update___0_", resourceCulture);
            }
        }
        
        public static string ExceptionRuleSettings {
            get {
                return ResourceManager.GetString("ExceptionRuleSettings", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_AddExcludedURL_OnMouseEnter_MitDerSchaltflächeKönnenSieDieImEingabefeldEingegebeneURLInternetadresseInDasAnzeigefensterÜbernehmen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_AddExcludedURL_OnMouseEnter_MitDerSchaltflächeKönnenSieDieImEing" +
                        "abefeldEingegebeneURLInternetadresseInDasAnzeigefensterÜbernehmen", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_ExcludedURLInput_OnMouseEnter_InDiesemFeldGebenSieURLsInternetadressenAnDieVonDerSucheDesBrowserSchutzesAusgenommenWerdenSollenZBWwwDomainnameComSieKönnenTeileDerURLAngebenWobeiSieMitAbschließendenOderFührendenPunktenDenDomainLevelKennzeichnenDomainnameDeFürAlleSeitenUndAlleSubdomainsDerDomainEineWebseiteMitMehrerenTopLevelDomainsComNetKannMitEinemAbschließendenPunktGekennzeichnetWerdenDomainname {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_ExcludedURLInput_OnMouseEnter_InDiesemFeldGebenSieURLsInternetadr" +
                        "essenAnDieVonDerSucheDesBrowserSchutzesAusgenommenWerdenSollenZBWwwDomainnameCom" +
                        "SieKönnenTeileDerURLAngebenWobeiSieMitAbschließendenOderFührendenPunktenDenDomai" +
                        "nLevelKennzeichnenDomainnameDeFürAlleSeitenUndAlleSubdomainsDerDomainEineWebseit" +
                        "eMitMehrerenTopLevelDomainsComNetKannMitEinemAbschließendenPunktGekennzeichnetWe" +
                        "rdenDomainname", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_Maximal512Zeichen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_Maximal512Zeichen", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_MimeTypes_OnMouseEnter_AlleDateitypenUndMIMETypenInhaltstypenDerÜbertragenenDatenInDerListeWerdenVonDerSucheDesBrowserSchutzesAusgenommen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_MimeTypes_OnMouseEnter_AlleDateitypenUndMIMETypenInhaltstypenDerÜ" +
                        "bertragenenDatenInDerListeWerdenVonDerSucheDesBrowserSchutzesAusgenommen", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_MIMETypesList_OnMouseEnter_InDiesemFeldKönnenSieDieMIMETypenInhaltstypenDerÜbertragenenDatenAsuwählenDieVonDerSucheDesBrowserSchutzesAusgenommenWerdenSollen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_MIMETypesList_OnMouseEnter_InDiesemFeldKönnenSieDieMIMETypenInhal" +
                        "tstypenDerÜbertragenenDatenAsuwählenDieVonDerSucheDesBrowserSchutzesAusgenommen" +
                        "Werden", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_NewExcldedMimeType_OnMouseEnter_InDiesemFeldKönnenSieDieNamenDerMIMETypenUndDateitypenEinDieVonDerSucheDesBrowserSchutzesAusgenommenWerdenSollenFürDateitypenGebenSieDieDateiExtensionEinZBHtmFürMIMETypenNotierenSieDenMedientypUndGgfDenSubtypBeideAngabenWerdenDurchEinenEinfachenSchrägstrichVoneinanderGetrenntZBVideoMpegOderAudioXWav {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_NewExcldedMimeType_OnMouseEnter_InDiesemFeldKönnenSieDieNamenDer" +
                        "MIMETypenUndDateitypenEinDieVonDerSucheDesBrowserSchutzesAusgenommenWerdenSolle" +
                        "nFürDateitypenGebenSieDieDateiExtensionEinZBHtmFürMIMETypenNotierenSieDenMedient" +
                        "ypUndGgfDenSubtypBeideAngabenWerdenDurchEinenEinfachenSchrägstrichVoneinanderGet" +
                        "renntZBVideoMpegOderAudioXWav", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_UrlList_OnMouseEnter_AlleURLsInDieserListeWerdenVonDerSucheDesBrowserSchutzesAusgenommen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_UrlList_OnMouseEnter_AlleURLsInDieserListeWerdenVonDerSucheDesBro" +
                        "wserSchutzesAusgenommen", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_VomWebschutzAuszulassendeMIMETypen {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_VomWebschutzAuszulassendeMIMETypen", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemView_VomWebschutzAuszulassendeMIMETypenBenutzerdefiniert {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemView_VomWebschutzAuszulassendeMIMETypenBenutzerdefiniert", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemViewModel_ArchiveZipRarTgz7z {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemViewModel_ArchiveZipRarTgz7z", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemViewModel_AudiodateienUndStreamsMp3WavWmaOgg {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemViewModel_AudiodateienUndStreamsMp3WavWmaOgg", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemViewModel_ElektronischeDokumentePdfPsDjvu {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemViewModel_ElektronischeDokumentePdfPsDjvu", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemViewModel_ExceptionsTreeItemViewModel_AusführbareDateienExeDll {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemViewModel_ExceptionsTreeItemViewModel_AusfuehrbareDateienExeDll", resourceCulture);
            }
        }
        
        public static string ExceptionsTreeItemViewModel_VideodateienUndStreamsMpgAviMov {
            get {
                return ResourceManager.GetString("ExceptionsTreeItemViewModel_VideodateienUndStreamsMpgAviMov", resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseTreeItemViewModel_KontingentFürSendenUndEmpfangen {
            get {
                return ResourceManager.GetString("ExchangeDatabaseTreeItemViewModel_KontingentFuerSendenUndEmpfangen", resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseTreeItemViewModel_KontingentFürWarnungen {
            get {
                return ResourceManager.GetString("ExchangeDatabaseTreeItemViewModel_KontingentFuerWarnungen", resourceCulture);
            }
        }
        
        public static string ExchangeDatabaseTreeItemViewModel_ÖffentlicherDatenbankordner {
            get {
                return ResourceManager.GetString("ExchangeDatabaseTreeItemViewModel_OeffentlicherDatenbankordner", resourceCulture);
            }
        }
        
        public static string ExchangeInventoryView_BerechtigungFürPostfächerAuslesen {
            get {
                return ResourceManager.GetString("ExchangeInventoryView_BerechtigungFuerPostfaecherAuslesen", resourceCulture);
            }
        }
        
        public static string ExchangeInventoryView_PostfachordnerAuslesen {
            get {
                return ResourceManager.GetString("ExchangeInventoryView_PostfachordnerAuslesen", resourceCulture);
            }
        }
        
        public static string ExchangeInventoryView_Settings {
            get {
                return ResourceManager.GetString("ExchangeInventoryView_Settings", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxFolderStatisticTreeItemViewModel_Ordnerpfad {
            get {
                return ResourceManager.GetString("ExchangeMailBoxFolderStatisticTreeItemViewModel_Ordnerpfad", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxFolderStatisticTreeItemViewModel_OrdnerUndUnterordnergröße {
            get {
                return ResourceManager.GetString("ExchangeMailBoxFolderStatisticTreeItemViewModel_OrdnerUndUnterordnergroesse", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxPermissionTreeItemViewModel_Berechtigungen {
            get {
                return ResourceManager.GetString("ExchangeMailBoxPermissionTreeItemViewModel_Berechtigungen", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxStatisticsTreeItemViewModel_Objektanzahl {
            get {
                return ResourceManager.GetString("ExchangeMailBoxStatisticsTreeItemViewModel_Objektanzahl", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxStatisticsTreeItemViewModel_ObjektgrößeGesamt {
            get {
                return ResourceManager.GetString("ExchangeMailBoxStatisticsTreeItemViewModel_ObjektgroesseGesamt", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxStatisticsTreeItemViewModel_Statistiken {
            get {
                return ResourceManager.GetString("ExchangeMailBoxStatisticsTreeItemViewModel_Statistiken", resourceCulture);
            }
        }
        
        public static string ExchangeMailBoxTreeItemViewModel_Datenbankname {
            get {
                return ResourceManager.GetString("ExchangeMailBoxTreeItemViewModel_Datenbankname", resourceCulture);
            }
        }
        
        public static string ExchangeServer {
            get {
                return ResourceManager.GetString("ExchangeServer", resourceCulture);
            }
        }
        
        public static string ExchangeServerTreeItemViewModel_DeleteDevice_LöscheServer {
            get {
                return ResourceManager.GetString("ExchangeServerTreeItemViewModel_DeleteDevice_LoescheServer", resourceCulture);
            }
        }
        
        public static string ExchangeServerTreeItemViewModel_OrganisationsEinheitOU {
            get {
                return ResourceManager.GetString("ExchangeServerTreeItemViewModel_OrganisationsEinheitOU", resourceCulture);
            }
        }
        
        public static string ExchangeServerTreeItemViewModel_ServerLöschen {
            get {
                return ResourceManager.GetString("ExchangeServerTreeItemViewModel_ServerLoeschen", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemView_AusgeschlossenePfadeFürProzessX {
            get {
                return ResourceManager.GetString("ExcludedTreeItemView_AusgeschlossenePfadeFuerProzessX", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemView_ExcludedPath_OnMouseEnter_InDiesesFeldGebenSieDenPfadAnWelcherVonDerÜberwachungDurchDenEchtzeitScannerAusgenommenWerdenSoll {
            get {
                return ResourceManager.GetString("ExcludedTreeItemView_ExcludedPath_OnMouseEnter_InDiesesFeldGebenSieDenPfadAnWelcherVonDe" +
                        "rUeberwachungDurchDenEchtzeitScannerAusgenommenWerdenSoll", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemView_ExcludedProcessPath_OnMouseEnter_InDiesesFeldGebenSieDenPfadZurExeDateiDesProzessesAnWelcherVonDerÜberwachungDurchDenEchtzeitScannerAusgenommenWerdenSoll {
            get {
                return ResourceManager.GetString("ExcludedTreeItemView_ExcludedProcessPath_OnMouseEnter_InDiesesFeldGebenSieDenPfadZurExeD" +
                        "ateiDesProzessesAnWelcherVonDerUeberwachungDurchDenEchtzeitScannerAusgenommenWer" +
                        "denSoll", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemView_PfadX {
            get {
                return ResourceManager.GetString("ExcludedTreeItemView_PfadX", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemViewModel_AddExcludedPath_DerPfadEnthältUngültigeZeichen {
            get {
                return ResourceManager.GetString("ExcludedTreeItemViewModel_AddExcludedPath_DerPfadEnthaeltUngueltigeZeichen", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemViewModel_AddExcludedProcess_BitteGebenSieEinenGültigenDateiPfadEin {
            get {
                return ResourceManager.GetString("ExcludedTreeItemViewModel_AddExcludedProcess_BitteGebenSieEinenGueltigenDateiPfadEin", resourceCulture);
            }
        }
        
        public static string ExcludedTreeItemViewModel_AddExcludedProcess_DerDateiPfadEnthältUngültigeZeichen {
            get {
                return ResourceManager.GetString("ExcludedTreeItemViewModel_AddExcludedProcess_DerDateiPfadEnthaeltUngueltigeZeichen", resourceCulture);
            }
        }
        
        public static string ExcludeFromConditionalAssignment {
            get {
                return ResourceManager.GetString("ExcludeFromConditionalAssignment", resourceCulture);
            }
        }
        
        public static string Execution {
            get {
                return ResourceManager.GetString("Execution", resourceCulture);
            }
        }
        
        public static string ExecutionTypeToLocalizableStringConverter_Convert_Direkt {
            get {
                return ResourceManager.GetString("ExecutionTypeToLocalizableStringConverter_Convert_Direkt", resourceCulture);
            }
        }
        
        public static string ExecutionTypeToLocalizableStringConverter_Convert_Geplant {
            get {
                return ResourceManager.GetString("ExecutionTypeToLocalizableStringConverter_Convert_Geplant", resourceCulture);
            }
        }
        
        public static string ExecutionTypeToLocalizableStringConverter_Convert_zeitgleich_mit_Richtlinie {
            get {
                return ResourceManager.GetString("ExecutionTypeToLocalizableStringConverter_Convert_zeitgleich_mit_Richtlinie", resourceCulture);
            }
        }
    }
}
