namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse ähnelt.
        /// </summary>
        public static string CheckIPa_IPAdresse {
            get {
                return ResourceManager.GetString("CheckIPa_IPAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ist ungültig ähnelt.
        /// </summary>
        public static string CheckIPa_IstUngültig {
            get {
                return ResourceManager.GetString("CheckIPa_IstUngültig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IT-Planner ähnelt.
        /// </summary>
        public static string ChecklistDashboardView_ITPlaner {
            get {
                return ResourceManager.GetString("ChecklistDashboardView_ITPlaner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Kalkulation anlegen ähnelt.
        /// </summary>
        public static string ChecklistDashboardView_NeueKalkulationAnlegen {
            get {
                return ResourceManager.GetString("ChecklistDashboardView_NeueKalkulationAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten ähnelt.
        /// </summary>
        public static string ChecklistDashboardViewModel_ChecklistDashboardViewModel_Checklisten {
            get {
                return ResourceManager.GetString("ChecklistDashboardViewModel_ChecklistDashboardViewModel_Checklisten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkliste ähnelt.
        /// </summary>
        public static string Checkliste {
            get {
                return ResourceManager.GetString("Checkliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten anlegen ähnelt.
        /// </summary>
        public static string ChecklistenAnlegen {
            get {
                return ResourceManager.GetString("ChecklistenAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details der Checklisten anzeigen ähnelt.
        /// </summary>
        public static string ChecklistenDetailsAnzeigen {
            get {
                return ResourceManager.GetString("ChecklistenDetailsAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten für ähnelt.
        /// </summary>
        public static string ChecklistenFür {
            get {
                return ResourceManager.GetString("ChecklistenFür", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten-Templates ähnelt.
        /// </summary>
        public static string ChecklistenTemplates {
            get {
                return ResourceManager.GetString("ChecklistenTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten übernehmen ähnelt.
        /// </summary>
        public static string ChecklistenÜbernehmen {
            get {
                return ResourceManager.GetString("ChecklistenÜbernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten werden angelegt ähnelt.
        /// </summary>
        public static string ChecklistenWerdenAngelegt {
            get {
                return ResourceManager.GetString("ChecklistenWerdenAngelegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geplante Zeit ähnelt.
        /// </summary>
        public static string ChecklistOverviewView_GeplanteZeit {
            get {
                return ResourceManager.GetString("ChecklistOverviewView_GeplanteZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitraum ähnelt.
        /// </summary>
        public static string ChecklistOverviewView_Zeitraum {
            get {
                return ResourceManager.GetString("ChecklistOverviewView_Zeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht gesetzt ähnelt.
        /// </summary>
        public static string ChecklistRecurrence_ToString_NichtGesetzt {
            get {
                return ResourceManager.GetString("ChecklistRecurrence_ToString_NichtGesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IT-Planner ähnelt.
        /// </summary>
        public static string ChecklistShellViewModel_ChecklistShellViewModel_ITPlanner {
            get {
                return ResourceManager.GetString("ChecklistShellViewModel_ChecklistShellViewModel_ITPlanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültig für ähnelt.
        /// </summary>
        public static string ChecklistsManagementView_GültigFür {
            get {
                return ResourceManager.GetString("ChecklistsManagementView_GültigFür", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine ähnelt.
        /// </summary>
        public static string ChecklistWorkplanViewModel_Keine {
            get {
                return ResourceManager.GetString("ChecklistWorkplanViewModel_Keine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkname ähnelt.
        /// </summary>
        public static string Checkname {
            get {
                return ResourceManager.GetString("Checkname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Check ist auf fehlerfrei gestellt ähnelt.
        /// </summary>
        public static string CheckResultKeepModeToolTipExtended {
            get {
                return ResourceManager.GetString("CheckResultKeepModeToolTipExtended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerfrei ähnelt.
        /// </summary>
        public static string CheckResultKeepModeToolTipMedium {
            get {
                return ResourceManager.GetString("CheckResultKeepModeToolTipMedium", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlerfrei ähnelt.
        /// </summary>
        public static string CheckResultKeepModeToolTipShort {
            get {
                return ResourceManager.GetString("CheckResultKeepModeToolTipShort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagene Updates ähnelt.
        /// </summary>
        public static string CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Fehlgeschlagene_Updates {
            get {
                return ResourceManager.GetString("CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Fehlgeschlagene_Upd" +
                        "ates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gridansicht ähnelt.
        /// </summary>
        public static string CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Gridansicht {
            get {
                return ResourceManager.GetString("CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Gridansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listenansicht ähnelt.
        /// </summary>
        public static string CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Listenansicht {
            get {
                return ResourceManager.GetString("CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Listenansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellkonfiguration ähnelt.
        /// </summary>
        public static string CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Schnellkonfiguration {
            get {
                return ResourceManager.GetString("CheckResultsDashboardTabEnumToLocalizableStringConverter_Convert_Schnellkonfiguration" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alles einklappen ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_AllesEinklappen {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_AllesEinklappen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als neues Fenster öffnen ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_AlsNeuesFensterÖffnen {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_AlsNeuesFensterÖffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte konfigurieren Sie einen Check oder warten Sie bis bereits konfigurierte Checks ausgeführt wurden. ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_BitteKonfigurierenSieEinenCheckOderWartenSieBisBereitsKonfigurierteChecksAusgeführtWurden {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_BitteKonfigurierenSieEinenCheckOderWartenSieBisBereitsKonf" +
                        "igurierteChecksAusgeführtWurden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die in diesem Fenster schließen ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_closeThisWindow {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_closeThisWindow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgreich ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Erfolgreich {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filter ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Filter {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gridansicht ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Gridansicht {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Gridansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Checkergebnisse gefunden ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_KeineCheckergebnisseGefunden {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_KeineCheckergebnisseGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundensuche ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Kundensuche {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Kundensuche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Listenansicht ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Listenansicht {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Listenansicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht ausgeführt ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_NichtAusgeführt {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_NichtAusgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strg + F in der Gerätetabelle für Gerätesuche ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_StrgFInDerGerätetabelleFürGerätesuche {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_StrgFInDerGerätetabelleFürGerätesuche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warning ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Warning {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnungen ähnelt.
        /// </summary>
        public static string CheckResultsDashboardView_Warnungen {
            get {
                return ResourceManager.GetString("CheckResultsDashboardView_Warnungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagene Updates ähnelt.
        /// </summary>
        public static string CheckResultsDashboardViewModel_FailedUpdates {
            get {
                return ResourceManager.GetString("CheckResultsDashboardViewModel_FailedUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string CheckResultView_Beschreibung {
            get {
                return ResourceManager.GetString("CheckResultView_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis ähnelt.
        /// </summary>
        public static string CheckResultView_Ergebnis {
            get {
                return ResourceManager.GetString("CheckResultView_Ergebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checks ähnelt.
        /// </summary>
        public static string Checks {
            get {
                return ResourceManager.GetString("Checks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check Trotzdem bearbeiten ähnelt.
        /// </summary>
        public static string CheckTrotzdemBearbeiten {
            get {
                return ResourceManager.GetString("CheckTrotzdemBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check Trotzdem bearbeiten ähnelt.
        /// </summary>
        public static string CheckTrotzdemBearbeiten_Duplicate_1_ {
            get {
                return ResourceManager.GetString("CheckTrotzdemBearbeiten_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check Malware ähnelt.
        /// </summary>
        public static string CheckTrotzdemBearbeiten_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("CheckTrotzdemBearbeiten_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Checkliste ähnelt.
        /// </summary>
        public static string ChooseAdjustChecklistTemplateView_AusgewählteCheckliste {
            get {
                return ResourceManager.GetString("ChooseAdjustChecklistTemplateView_AusgewählteCheckliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkliste anlegen ähnelt.
        /// </summary>
        public static string ChooseAdjustChecklistTemplateView_ChecklisteAnlegen {
            get {
                return ResourceManager.GetString("ChooseAdjustChecklistTemplateView_ChecklisteAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklisten-Name ähnelt.
        /// </summary>
        public static string ChooseAdjustChecklistTemplateView_ChecklistenName {
            get {
                return ResourceManager.GetString("ChooseAdjustChecklistTemplateView_ChecklistenName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät ähnelt.
        /// </summary>
        public static string ChooseAdjustChecklistTemplateView_Gerät {
            get {
                return ResourceManager.GetString("ChooseAdjustChecklistTemplateView_Gerät", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Stammverzeichnis ähnelt.
        /// </summary>
        public static string ChooseRootFolderView_SelectedRootDirectory {
            get {
                return ResourceManager.GetString("ChooseRootFolderView_SelectedRootDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Mandanten ähnelt.
        /// </summary>
        public static string ClientAdministrationView_AlleMandanten {
            get {
                return ResourceManager.GetString("ClientAdministrationView_AlleMandanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschrift ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Anschrift {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Anschrift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausrichtung ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Ausrichtung {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Ausrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatischer Zeilenumbruch ähnelt.
        /// </summary>
        public static string ClientAdministrationView_AutomatischerZeilenumbruch {
            get {
                return ResourceManager.GetString("ClientAdministrationView_AutomatischerZeilenumbruch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank 1 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank1 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank1 ausdrucken ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank1Ausdrucken {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank1Ausdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank 2 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank2 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank2 ausdrucken ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank2Ausdrucken {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank2Ausdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank 3 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank3 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank3 ausdrucken ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank3Ausdrucken {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank3Ausdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank 4 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank4 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bank4 ausdrucken ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bank4Ausdrucken {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bank4Ausdrucken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Bei {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Bei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BIC ähnelt.
        /// </summary>
        public static string ClientAdministrationView_BIC {
            get {
                return ResourceManager.GetString("ClientAdministrationView_BIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BLZ ähnelt.
        /// </summary>
        public static string ClientAdministrationView_BLZ {
            get {
                return ResourceManager.GetString("ClientAdministrationView_BLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CEO ähnelt.
        /// </summary>
        public static string ClientAdministrationView_CEO {
            get {
                return ResourceManager.GetString("ClientAdministrationView_CEO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen für RTF ähnelt.
        /// </summary>
        public static string ClientAdministrationView_EinstellungenFürRTF {
            get {
                return ResourceManager.GetString("ClientAdministrationView_EinstellungenFürRTF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen Für Text 1 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_EinstellungenFürText1 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_EinstellungenFürText1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen Für Text 2 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_EinstellungenFürText2 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_EinstellungenFürText2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen Für Text 3 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_EinstellungenFürText3 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_EinstellungenFürText3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe1 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Farbe1 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Farbe1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe2 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Farbe2 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Farbe2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe3 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Farbe3 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Farbe3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farben für Reports ähnelt.
        /// </summary>
        public static string ClientAdministrationView_FarbenFürReports {
            get {
                return ResourceManager.GetString("ClientAdministrationView_FarbenFürReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fax ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Fax {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Fax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fett ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Fett {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Fett", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die fürESRVerwenden ähnelt.
        /// </summary>
        public static string ClientAdministrationView_FürESRVerwenden {
            get {
                return ResourceManager.GetString("ClientAdministrationView_FürESRVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Homepage ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Homepage {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Homepage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HR ähnelt.
        /// </summary>
        public static string ClientAdministrationView_HR {
            get {
                return ResourceManager.GetString("ClientAdministrationView_HR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IBAN ähnelt.
        /// </summary>
        public static string ClientAdministrationView_IBAN {
            get {
                return ResourceManager.GetString("ClientAdministrationView_IBAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhaber ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Inhaber {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Inhaber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopfzeile ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Kopfzeile {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Kopfzeile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Mandanten ähnelt.
        /// </summary>
        public static string ClientAdministrationView_LadeMandanten {
            get {
                return ResourceManager.GetString("ClientAdministrationView_LadeMandanten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Land ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Land {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Land", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logos ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Logos {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Logos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Mandant {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Mandant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandantenlogo1 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_MandantLogo1 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_MandantLogo1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ort ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Ort {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Ort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PLZ ähnelt.
        /// </summary>
        public static string ClientAdministrationView_PLZ {
            get {
                return ResourceManager.GetString("ClientAdministrationView_PLZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reporteinstellungen ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Reporteinstellungen {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Reporteinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RichText nur ab FR4 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_RichTextNurAbFR4 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_RichTextNurAbFR4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sichtbar ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Sichtbar {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Sichtbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Straße ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Straße {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Straße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Telefon {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text 1 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Text1 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Text1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text 2 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Text2 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Text2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text 3 ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Text3 {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Text3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Texte für Reports ähnelt.
        /// </summary>
        public static string ClientAdministrationView_TexteFürReports {
            get {
                return ResourceManager.GetString("ClientAdministrationView_TexteFürReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textfarbe ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Textfarbe {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Textfarbe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Textgröße ähnelt.
        /// </summary>
        public static string ClientAdministrationView_Textgröße {
            get {
                return ResourceManager.GetString("ClientAdministrationView_Textgröße", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USt-Ident ähnelt.
        /// </summary>
        public static string ClientAdministrationView_UStIdent {
            get {
                return ResourceManager.GetString("ClientAdministrationView_UStIdent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandantenverwaltung ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_ClientAdministrationViewModel_MandantenVerwaltung {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_ClientAdministrationViewModel_MandantenVerwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Mandant 0 wird gelöscht ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_Delete_DerMandant0WirdGelöscht {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_Delete_DerMandant0WirdGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen des Mandanten &apos;0&apos; Fehlgeschalgen
        ///Fehlermeldung: 
        ///1.  ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_Delete_EntfernenDesMandanten0Fehlgeschalgen21 {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_Delete_EntfernenDesMandanten0Fehlgeschalgen21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen fehlgeschlagen ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_Delete_LöschenFehlgeschlagen {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_Delete_LöschenFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandant wird gelöscht ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_Delete_MandantWirdGelöscht {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_Delete_MandantWirdGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Laden der Mandanten fehlgeschlagen
        ///Fehlermeldung: 
        ///  ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_LoadClients_LadenDerMandantenFehlgeschlagenFehlermeldung10 {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_LoadClients_LadenDerMandantenFehlgeschlagenFehlermeldun" +
                        "g10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Laden fehlgeschlagen ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_LoadClients_LadenFehlgeschlagen {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_LoadClients_LadenFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern des Mandanten &apos;0&apos; erfolgreich ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Erfolgreich {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern des Mandanten &apos;0&apos; Fehlgeschalgen
        ///Fehlermeldung: 
        ///1.  ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Fehlgeschalgen21 {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_SaveLogo_SpeichernDesMandanten0Fehlgeschalgen21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern erfolgreich ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_SaveLogo_SpeichernErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern fehlgeschlagen ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_SaveLogo_SpeichernFehlgeschlagen {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_SaveLogo_SpeichernFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie einen Namen für den Mandanten ein ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_ValidateSelectedClient_BitteGebenSieEinenNamenFürDenMandantenEin {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_ValidateSelectedClient_BitteGebenSieEinenNamenFürDenMan" +
                        "dantenEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen übernehmen ähnelt.
        /// </summary>
        public static string ClientBitlockerDetailsView_ÄnderungenÜbernehmen {
            get {
                return ResourceManager.GetString("ClientBitlockerDetailsView_ÄnderungenÜbernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Breite/Höhe ähnelt.
        /// </summary>
        public static string ClientLogoView_BreiteHöhe {
            get {
                return ResourceManager.GetString("ClientLogoView_BreiteHöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gestreckt ähnelt.
        /// </summary>
        public static string ClientLogoView_Gestreckt {
            get {
                return ResourceManager.GetString("ClientLogoView_Gestreckt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Links/oben ähnelt.
        /// </summary>
        public static string ClientLogoView_LinksOben {
            get {
                return ResourceManager.GetString("ClientLogoView_LinksOben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logo laden ähnelt.
        /// </summary>
        public static string ClientLogoView_LogoLaden {
            get {
                return ResourceManager.GetString("ClientLogoView_LogoLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Proportional ähnelt.
        /// </summary>
        public static string ClientLogoView_Proportional {
            get {
                return ResourceManager.GetString("ClientLogoView_Proportional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zentriert ähnelt.
        /// </summary>
        public static string ClientLogoView_Zentriert {
            get {
                return ResourceManager.GetString("ClientLogoView_Zentriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mandanten Logo &apos;0&apos; ähnelt.
        /// </summary>
        public static string ClientLogoViewModel_ClientLogoViewModel_MandantenLogo0 {
            get {
                return ResourceManager.GetString("ClientLogoViewModel_ClientLogoViewModel_MandantenLogo0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Clone-Policies übernehmen ähnelt.
        /// </summary>
        public static string ClonePolicy {
            get {
                return ResourceManager.GetString("ClonePolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Befehl ähnelt.
        /// </summary>
        public static string CMD_Befehl {
            get {
                return ResourceManager.GetString("CMD_Befehl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die undefinierter Zustand erlauben ähnelt.
        /// </summary>
        public static string ColumnDataTypeBooleanSettingsView_ErlaubeUndefiniertenZustand {
            get {
                return ResourceManager.GetString("ColumnDataTypeBooleanSettingsView_ErlaubeUndefiniertenZustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardwert ähnelt.
        /// </summary>
        public static string ColumnDataTypeBooleanSettingsView_Standardwert {
            get {
                return ResourceManager.GetString("ColumnDataTypeBooleanSettingsView_Standardwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzeringabe erlauben ähnelt.
        /// </summary>
        public static string ColumnDataTypeComboBoxSettingsView_ErlaubeBenutzereingabe {
            get {
                return ResourceManager.GetString("ColumnDataTypeComboBoxSettingsView_ErlaubeBenutzereingabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werte ähnelt.
        /// </summary>
        public static string ColumnDataTypeComboBoxSettingsView_Werte {
            get {
                return ResourceManager.GetString("ColumnDataTypeComboBoxSettingsView_Werte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät wurde noch nicht eingerichtet ähnelt.
        /// </summary>
        public static string CometBackupMainViewModel_ReconnectSelectedDevice_Geraet_wurde_noch_nicht_eingerichtet {
            get {
                return ResourceManager.GetString("CometBackupMainViewModel_ReconnectSelectedDevice_Geraet_wurde_noch_nicht_eingerichtet" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach dem Job ähnelt.
        /// </summary>
        public static string CommandTypeToTextConverter_Convert_Nach_dem_Job {
            get {
                return ResourceManager.GetString("CommandTypeToTextConverter_Convert_Nach_dem_Job", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach einem Snapschot ähnelt.
        /// </summary>
        public static string CommandTypeToTextConverter_Convert_Nach_einem_Snapschot {
            get {
                return ResourceManager.GetString("CommandTypeToTextConverter_Convert_Nach_einem_Snapschot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vor dem Job ähnelt.
        /// </summary>
        public static string CommandTypeToTextConverter_Convert_Vor_dem_Job {
            get {
                return ResourceManager.GetString("CommandTypeToTextConverter_Convert_Vor_dem_Job", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kompatibilitätsmodus ähnelt.
        /// </summary>
        public static string Compatibilitymode {
            get {
                return ResourceManager.GetString("Compatibilitymode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im Kompatibilitätsmodus, wird anstatt der C-API-Funktion WinSqlite3, die von System.Data.SQLite eingebettet wird, die veraltete Windows SQLite Library für Data Warehouse &quot;sqlite3&quot; verwendet. Dies erleichtert es Systemadministratoren, dass nur diese DLL so konfiguriert werden muss, dass sie unter RUNTIMEMODUS_HybridAnti-MALWARE&gt;HKEY_LOCAL_MACHINE&gt;SOFTWARE&gt;Apple-Computer, Inc.&gt;. 
        ///Label: 	Deaktivieren Sie die &quot;Compatibility Mode&quot; Option nachdem Sie von der ME ähnelt.
        /// </summary>
        public static string CompatibilityModeTooltip {
            get {
                return ResourceManager.GetString("CompatibilityModeTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem ähnelt.
        /// </summary>
        public static string ComputerTreeItemContentView_Betriebssystem {
            get {
                return ResourceManager.GetString("ComputerTreeItemContentView_Betriebssystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystemversion ähnelt.
        /// </summary>
        public static string ComputerTreeItemContentView_Betriebssystemversion {
            get {
                return ResourceManager.GetString("ComputerTreeItemContentView_Betriebssystemversion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Anmeldung ähnelt.
        /// </summary>
        public static string ComputerTreeItemContentView_LetzteAnmeldung {
            get {
                return ResourceManager.GetString("ComputerTreeItemContentView_LetzteAnmeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedingte Zuweisung ähnelt.
        /// </summary>
        public static string ConditionalAssignment {
            get {
                return ResourceManager.GetString("ConditionalAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string ConfigPageView_Beschreibung {
            get {
                return ResourceManager.GetString("ConfigPageView_Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modus ähnelt.
        /// </summary>
        public static string ConfigPageView_Modus {
            get {
                return ResourceManager.GetString("ConfigPageView_Modus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummer ähnelt.
        /// </summary>
        public static string ConfigPageView_Seriennummer {
            get {
                return ResourceManager.GetString("ConfigPageView_Seriennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Konfiguration ähnelt.
        /// </summary>
        public static string ConfigPageViewModel_ConfigPageViewModel_NeueKonfiguration {
            get {
                return ResourceManager.GetString("ConfigPageViewModel_ConfigPageViewModel_NeueKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Hinzufügen eines neuen ModellKonfiguration ähnelt.
        /// </summary>
        public static string ConfigPageViewModel_Save_FehlerBeimHinzufügenEinesNeuenModellKonfiguration {
            get {
                return ResourceManager.GetString("ConfigPageViewModel_Save_FehlerBeimHinzufügenEinesNeuenModellKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration ähnelt.
        /// </summary>
        public static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinie ähnelt.
        /// </summary>
        public static string ConfigurationPolicyView_Policy {
            get {
                return ResourceManager.GetString("ConfigurationPolicyView_Policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pro Gerät fallen monatlich 1 Euro an Zusatzkosten an. ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_Alerts_Pro_Gerät_fallen_monatlich_1_Euro_an_Zusatzkosten_an_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_Alerts_Pro_Gerät_fallen_monatlich_1_Euro_an_Zusatzkosten" +
                        "_an_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie sind dabei ein Kostenpflichtiges Feature zu aktivieren. ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_Alerts_Sie_sind_dabei_ein_Kostenpflichtiges_Feature_zu_aktivieren_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_Alerts_Sie_sind_dabei_ein_Kostenpflichtiges_Feature_zu_ak" +
                        "tivieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie sind dabei ein Kostenpflichtiges Feature zu deaktivieren. ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_Alerts_Sie_sind_dabei_ein_Kostenpflichtiges_Feature_zu_deaktivieren_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_Alerts_Sie_sind_dabei_ein_Kostenpflichtiges_Feature_zu_de" +
                        "aktivieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie sind dabei ein Kostenpflichtiges Feature zu aktivieren
        ///
        ///Wollen sie Fortfahren? ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_Alerts_Wollen_sie_Fortfahren_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_Alerts_Wollen_sie_Fortfahren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Attach Report to outgoing messages ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_AttachReportToOutgoingMessage {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_AttachReportToOutgoingMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Attach Report when virus is received ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_AttachReportToReceivedInfected {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_AttachReportToReceivedInfected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behavior Monitoring (BEAST) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_BehaviorMonitoringBEAST {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_BehaviorMonitoringBEAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check messages before sending ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_CheckMessagesBeforeSending {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_CheckMessagesBeforeSending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check received messages for viruses ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_CheckReceivedMessagesForViruses {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_CheckReceivedMessagesForViruses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Enabled (recommended) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_EnabledRecommended {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_EnabledRecommended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die General ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_General {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Guard ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_Guard {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_Guard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Guard Settings ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_GuardSettings {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_GuardSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Idle Scan ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_IdleScan {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_IdleScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IMAP Monitoring ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_IMAPMonitoring {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_IMAPMonitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In case of infection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_InCaseOfInfection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_InCaseOfInfection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Incoming Messages ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_IncomingMessages {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_IncomingMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail Protection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_MailProtection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_MailProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mailware Protection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_MailwareProtection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_MailwareProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manual Scan ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_ManualScan {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_ManualScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue CORE Antivirus Policy ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_NewPolicy_Neue_CORE_Antivirus_Policy {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_NewPolicy_Neue_CORE_Antivirus_Policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Defender Policy ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_NewPolicy_Neue_Defender_Policy {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_NewPolicy_Neue_Defender_Policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue G DATA Policy ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_NewPolicy_Neue_G_DATA_Policy {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_NewPolicy_Neue_G_DATA_Policy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notify user in case of detection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_NotifyUserInCaseOfDetection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_NotifyUserInCaseOfDetection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notify user when virus is found ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_NotifyUserWhenVirusIsFound {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_NotifyUserWhenVirusIsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Outgoing Messages ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_OutgoingMessages {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_OutgoingMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Outlook Protection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_OutlookProtection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_OutlookProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password Protection ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_PasswordProtection {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_PasswordProtection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die POP3 Monitoring ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_POP3Monitoring {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_POP3Monitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 110 (default) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_PortDefault110 {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_PortDefault110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 143 (default) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_PortDefault143 {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_PortDefault143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 25 (default) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_PortDefault25 {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_PortDefault25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prevent timeout ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_PreventTimeout {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_PreventTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Microsoft™-Outlook-Plug-In schützen ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_ProtectMicrosoftOutlookPlugin {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_ProtectMicrosoftOutlookPlugin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wirklich entfernen?
        /// ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_RemoveAllowedEmail__wirklich_entfernen_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_RemoveAllowedEmail__wirklich_entfernen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die URL ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_RemoveAllowedEmail_Wollen_Sie_die_URL_ {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_RemoveAllowedEmail_Wollen_Sie_die_URL_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan Optionen ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_ScanOptions {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_ScanOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan unread messages for viruses ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_ScanUnreadMessagesForViruses {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_ScanUnreadMessagesForViruses", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Show tray icon ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_ShowTrayIcon {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_ShowTrayIcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SMTP Monitoring ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_SMTPMonitoring {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_SMTPMonitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switched on ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_SwitchedOn {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_SwitchedOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switched on (recommended) ähnelt.
        /// </summary>
        public static string ConfigurationPolicyViewModel_SwitchedOnRecommended {
            get {
                return ResourceManager.GetString("ConfigurationPolicyViewModel_SwitchedOnRecommended", resourceCulture);
            }
        }
    }
}
