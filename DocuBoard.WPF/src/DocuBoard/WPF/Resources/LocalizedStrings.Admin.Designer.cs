namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agent ähnelt.
        /// </summary>
        public static string Agent {
            get {
                return ResourceManager.GetString("Agent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die All PNG Files gif bmp ico jpg jpeg png gif bmp ico jpg jpeg png png ähnelt.
        /// </summary>
        public static string AgentConfigurationViewModel_OpenFileBrowser_All___PNG___Files___gif___bmp___ico___jpg___jpeg___png___gif___bmp___ico___jpg___jpeg___png___png {
            get {
                return ResourceManager.GetString("AgentConfigurationViewModel_OpenFileBrowser_All___PNG___Files___gif___bmp___ico___jpg___jpeg___png___gif___bmp___ico___jpg___jpeg___png___png", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Icon Files ico ico ähnelt.
        /// </summary>
        public static string AgentConfigurationViewModel_OpenFileBrowser_Icon_Files_ico__ico {
            get {
                return ResourceManager.GetString("AgentConfigurationViewModel_OpenFileBrowser_Icon_Files_ico__ico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Externer Helpdesk ähnelt.
        /// </summary>
        public static string AgentInterfaceConfigurationViewModel_GetTags_ExternerHelpdesk {
            get {
                return ResourceManager.GetString("AgentInterfaceConfigurationViewModel_GetTags_ExternerHelpdesk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für alle Kunden ohne die hier unten definierten ähnelt.
        /// </summary>
        public static string AgentInterfaceConfigurationViewModel_LoadData_Für_alle_Kunden__ohne_die_hier_unten_definierten_ {
            get {
                return ResourceManager.GetString("AgentInterfaceConfigurationViewModel_LoadData_Für_alle_Kunden__ohne_die_hier_unten_definierten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbefehl löschen ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_DeleteShortcut_Kurzbefehl_löschen {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_DeleteShortcut_Kurzbefehl_löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wirklich löschen Bitte beachte ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_DeleteShortcut__wirklich_löschen_Bitte_beachte {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_DeleteShortcut__wirklich_löschen_Bitte_beachte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agent ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_GetTags_Agent {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_GetTags_Agent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Shortcut ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_GetTags_Shortcut {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_GetTags_Shortcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfung ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_GetTags_Verknüpfung {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_GetTags_Verknüpfung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Load Customers ähnelt.
        /// </summary>
        public static string AgentShortcutsViewModel_LoadCustomers_ {
            get {
                return ResourceManager.GetString("AgentShortcutsViewModel_LoadCustomers_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agent Mail ähnelt.
        /// </summary>
        public static string AgentTicketMailTemplate_AgentMail {
            get {
                return ResourceManager.GetString("AgentTicketMailTemplate_AgentMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Release Ticket ähnelt.
        /// </summary>
        public static string AgentTicketMailTemplate_ReleaseTicket {
            get {
                return ResourceManager.GetString("AgentTicketMailTemplate_ReleaseTicket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ticket Accepted ähnelt.
        /// </summary>
        public static string AgentTicketMailTemplate_TicketAccepted {
            get {
                return ResourceManager.GetString("AgentTicketMailTemplate_TicketAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ticket Rejected ähnelt.
        /// </summary>
        public static string AgentTicketMailTemplate_TicketRejected {
            get {
                return ResourceManager.GetString("AgentTicketMailTemplate_TicketRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktive Geräte ähnelt.
        /// </summary>
        public static string AktiveGeräte {
            get {
                return ResourceManager.GetString("AktiveGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alarme Übersicht ähnelt.
        /// </summary>
        public static string AlarmeÜbersicht {
            get {
                return ResourceManager.GetString("AlarmeÜbersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string BackupViewerView_Backup {
            get {
                return ResourceManager.GetString("BackupViewerView_Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falcon ähnelt.
        /// </summary>
        public static string BrimeVanApisSettingsViewModel_AcceptChanges_Falcon {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsViewModel_AcceptChanges_Falcon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnittstellen ähnelt.
        /// </summary>
        public static string BrimeVanApisSettingsView_GetTags_Schnittstellen {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_GetTags_Schnittstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warranty ähnelt.
        /// </summary>
        public static string BrimeVanApisSettingsView_GetTags_Warranty {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_GetTags_Warranty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Loading ähnelt.
        /// </summary>
        public static string ChooseRootFolderViewModel_Loading_ {
            get {
                return ResourceManager.GetString("ChooseRootFolderViewModel_Loading_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild Auswählen ähnelt.
        /// </summary>
        public static string ClientAdministrationViewModel_LoadLogo_BildAuswählen {
            get {
                return ResourceManager.GetString("ClientAdministrationViewModel_LoadLogo_BildAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rmm Maintenance Configuration ähnelt.
        /// </summary>
        public static string Common_RmmMaintenanceConfiguration {
            get {
                return ResourceManager.GetString("Common_RmmMaintenanceConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cvisio ähnelt.
        /// </summary>
        public static string ConfigurationGeneral_Cvisio {
            get {
                return ResourceManager.GetString("ConfigurationGeneral_Cvisio", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen Laden Fehlgeschlagen ähnelt.
        /// </summary>
        public static string CustomCategoryColumnSettingsManagementViewModel_Initialize_EinstellungenLadenFehlgeschlagen {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsManagementViewModel_Initialize_EinstellungenLadenFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefiniert ähnelt.
        /// </summary>
        public static string CustomCategoryColumnSettingsViewModel_GetTags_Benutzerdefiniert {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_GetTags_Benutzerdefiniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Felder ähnelt.
        /// </summary>
        public static string CustomCategoryColumnSettingsViewModel_GetTags_Felder {
            get {
                return ResourceManager.GetString("CustomCategoryColumnSettingsViewModel_GetTags_Felder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dashboard ähnelt.
        /// </summary>
        public static string Dashboard {
            get {
                return ResourceManager.GetString("Dashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenbank ähnelt.
        /// </summary>
        public static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienste ähnelt.
        /// </summary>
        public static string Dienste {
            get {
                return ResourceManager.GetString("Dienste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woasi ähnelt.
        /// </summary>
        public static string DocBeeSettingsViewModel_Woasi {
            get {
                return ResourceManager.GetString("DocBeeSettingsViewModel_Woasi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DocuBoard ähnelt.
        /// </summary>
        public static string DocuBoardWpf {
            get {
                return ResourceManager.GetString("DocuBoardWpf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgesetzt ähnelt.
        /// </summary>
        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Abgesetzt {
            get {
                return ResourceManager.GetString("DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Abgesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erhöht ähnelt.
        /// </summary>
        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Erhöht {
            get {
                return ResourceManager.GetString("DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Erhöht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dringend Handeln ähnelt.
        /// </summary>
        public static string DringendHandelnDashboardTitle {
            get {
                return ResourceManager.GetString("DringendHandelnDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FTP ähnelt.
        /// </summary>
        public static string DriverDepotSettingsViewModel_GetTags_FTP {
            get {
                return ResourceManager.GetString("DriverDepotSettingsViewModel_GetTags_FTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SFTP ähnelt.
        /// </summary>
        public static string DriverDepotSettingsViewModel_GetTags_SFTP {
            get {
                return ResourceManager.GetString("DriverDepotSettingsViewModel_GetTags_SFTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Passwörter stimmen nicht überein ähnelt.
        /// </summary>
        public static string EditCreateWindowViewModel_PasswordDidNotMatch {
            get {
                return ResourceManager.GetString("EditCreateWindowViewModel_PasswordDidNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ErrorTitle {
            get {
                return ResourceManager.GetString("ErrorTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string FehlerDashboardTitle {
            get {
                return ResourceManager.GetString("FehlerDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlermeldungen Ignorieren ähnelt.
        /// </summary>
        public static string FehlermeldungenIgnorieren {
            get {
                return ResourceManager.GetString("FehlermeldungenIgnorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einrichtung ähnelt.
        /// </summary>
        public static string FirstSelectionGroup_FirstSelectionGroup_Einrichtung {
            get {
                return ResourceManager.GetString("FirstSelectionGroup_FirstSelectionGroup_Einrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersteinrichtung ähnelt.
        /// </summary>
        public static string FirstSelectionGroup_FirstSelectionGroup_Ersteinrichtung {
            get {
                return ResourceManager.GetString("FirstSelectionGroup_FirstSelectionGroup_Ersteinrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einrichtung ähnelt.
        /// </summary>
        public static string FirstSelectionViewModel_GetTags_Einrichtung {
            get {
                return ResourceManager.GetString("FirstSelectionViewModel_GetTags_Einrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersteinrichtung ähnelt.
        /// </summary>
        public static string FirstSelectionViewModel_GetTags_Ersteinrichtung {
            get {
                return ResourceManager.GetString("FirstSelectionViewModel_GetTags_Ersteinrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtübersicht ähnelt.
        /// </summary>
        public static string GesamtübersichtDashboardTitle {
            get {
                return ResourceManager.GetString("GesamtübersichtDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string HttpBradefencoukb {
            get {
                return ResourceManager.GetString("HttpBradefencoukb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string HttpsWwwfacebookcomBradefen {
            get {
                return ResourceManager.GetString("HttpsWwwfacebookcomBradefen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GridTotalTitleDefaultValue Summe ähnelt.
        /// </summary>
        public static string ImprovedDevExpress_GridTotalTitleDefaultValue_Summe {
            get {
                return ResourceManager.GetString("ImprovedDevExpress_GridTotalTitleDefaultValue_Summe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Info ähnelt.
        /// </summary>
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen ähnelt.
        /// </summary>
        public static string Informations {
            get {
                return ResourceManager.GetString("Informations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ixvivo ähnelt.
        /// </summary>
        public static string Ixvivo {
            get {
                return ResourceManager.GetString("Ixvivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden ähnelt.
        /// </summary>
        public static string Kunden {
            get {
                return ResourceManager.GetString("Kunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden Auswahl ähnelt.
        /// </summary>
        public static string KundenAuswahlDashboardTitle {
            get {
                return ResourceManager.GetString("KundenAuswahlDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden Details ähnelt.
        /// </summary>
        public static string KundenDetailsDashboardTitle {
            get {
                return ResourceManager.GetString("KundenDetailsDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art ähnelt.
        /// </summary>
        public static string LblArt {
            get {
                return ResourceManager.GetString("LblArt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string LblDescription {
            get {
                return ResourceManager.GetString("LblDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string LblError {
            get {
                return ResourceManager.GetString("LblError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string LblName {
            get {
                return ResourceManager.GetString("LblName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Defect Typ1 NI Objekt FZML Feld 3 ShortDescription ähnelt.
        /// </summary>
        public static string LblProNIObject_Defect_Typ1_NI_Objekt_FZML_Feld_3_ShortDescription {
            get {
                return ResourceManager.GetString("LblProNIObject_Defect_Typ1_NI_Objekt_FZML_Feld_3_ShortDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriffsberechtigungen Forderung nach Genehmigung bei Support auf Windows Terminalserver über SupRemo ähnelt.
        /// </summary>
        public static string LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_auf_Windows_Terminalserver_über_SupRemo {
            get {
                return ResourceManager.GetString("LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_auf_Windows_Terminalserver_über_SupRemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriffsberechtigungen Forderung nach Genehmigung bei Support über SupRemo Arbeitsstation ähnelt.
        /// </summary>
        public static string LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_über_SupRemo_Arbeitsstation {
            get {
                return ResourceManager.GetString("LblTechTasks_Zugriffsberechtigungen_Forderung_nach_Genehmigung_bei_Support_über_SupRemo_Arbeitsstation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriffsberechtigungen Support per SupRemo auf Remote Arbeitsstationen erfordert Genehmigung durch Benutzer ähnelt.
        /// </summary>
        public static string LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Remote_Arbeitsstationen_erfordert_Genehmigung_durch_Benutzer {
            get {
                return ResourceManager.GetString("LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Remote_Arbeitsstationen_erfordert_Genehmigung_durch_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugriffsberechtigungen Support per SupRemo auf Windows Terminalserver erfordert Genehmigung durch Benutzer ähnelt.
        /// </summary>
        public static string LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Windows_Terminalserver_erfordert_Genehmigung_durch_Benutzer {
            get {
                return ResourceManager.GetString("LblTechTasks_Zugriffsberechtigungen_Support_per_SupRemo_auf_Windows_Terminalserver_erfordert_Genehmigung_durch_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string LocalizedStrings_Error {
            get {
                return ResourceManager.GetString("LocalizedStrings_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string MVVMRestFrameworkApplication_Standard {
            get {
                return ResourceManager.GetString("MVVMRestFrameworkApplication_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tab Kunde ähnelt.
        /// </summary>
        public static string OrgOverviewDetail_Tab_Kunde {
            get {
                return ResourceManager.GetString("OrgOverviewDetail_Tab_Kunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string PersonalAdministrationViewModel_VoucherPosition_Error {
            get {
                return ResourceManager.GetString("PersonalAdministrationViewModel_VoucherPosition_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RMM ähnelt.
        /// </summary>
        public static string RMM {
            get {
                return ResourceManager.GetString("RMM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System ähnelt.
        /// </summary>
        public static string RegistrationViewModel_GetGroupTags_System {
            get {
                return ResourceManager.GetString("RegistrationViewModel_GetGroupTags_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mit freundlichen Grüßen ähnelt.
        /// </summary>
        public static string SaveLogPackageAsync_MitfreundlichenGrüßen {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_MitfreundlichenGrüßen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlüssel ähnelt.
        /// </summary>
        public static string Schlüssel {
            get {
                return ResourceManager.GetString("Schlüssel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schlüsselverwaltung ähnelt.
        /// </summary>
        public static string Schlüsselverwaltung {
            get {
                return ResourceManager.GetString("Schlüsselverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checks ähnelt.
        /// </summary>
        public static string ScriptChecksView_Checks {
            get {
                return ResourceManager.GetString("ScriptChecksView_Checks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webserviceeinstellungen ähnelt.
        /// </summary>
        public static string SettingsView_Webserviceeinstellungen {
            get {
                return ResourceManager.GetString("SettingsView_Webserviceeinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ersteinrichtung ähnelt.
        /// </summary>
        public static string Setup_Ersteinrichtung {
            get {
                return ResourceManager.GetString("Setup_Ersteinrichtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Shared_Error {
            get {
                return ResourceManager.GetString("Shared_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Acronis ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Acronis {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Acronis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktive Verzeichnisse ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_AktiveVerzeichnisse {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_AktiveVerzeichnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arcserve ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Arcserve {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Arcserve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Azure Active Directory Verzeichnisse ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_AzureActiveDirectoryVerzeichnisse {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_AzureActiveDirectoryVerzeichnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Backup {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DHCP {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DHCP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DNS {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DNS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Docu Board Community ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DocuBoardCommunity {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DocuBoardCommunity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evte To ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_EvteTo {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_EvteTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Exchange {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Exchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper V ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_HyperV {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_HyperV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IIS ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_IIS {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_IIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid Customer Number Or Security Token ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_InvalidCustomerNumberOrSecurityToken {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_InvalidCustomerNumberOrSecurityToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Invalid Or Null Authentication Hash Set ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_InvalidOrNullAuthenticationHashSet {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_InvalidOrNullAuthenticationHashSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linux ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Linux {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Linux", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mac ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Mac {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Mac", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk Standalone ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_NetzwerkStandalone {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_NetzwerkStandalone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_SNMP {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_SNMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_SQL {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_SQL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standalone ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Standalone {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Standalone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symantec ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Symantec {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Symantec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Treiberdepot ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Treiberdepot {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Treiberdepot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veeam ähnelt.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Veeam {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Veeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheit ähnelt.
        /// </summary>
        public static string Sicherheit {
            get {
                return ResourceManager.GetString("Sicherheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto Creat Stats On ähnelt.
        /// </summary>
        public static string SqlSettings_AutoCreatStatsOn {
            get {
                return ResourceManager.GetString("SqlSettings_AutoCreatStatsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto Shrink On ähnelt.
        /// </summary>
        public static string SqlSettings_AutoShrinkOn {
            get {
                return ResourceManager.GetString("SqlSettings_AutoShrinkOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auto Update Stats On ähnelt.
        /// </summary>
        public static string SqlSettings_AutoUpdateStatsOn {
            get {
                return ResourceManager.GetString("SqlSettings_AutoUpdateStatsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cost Threshold For Parallelism ähnelt.
        /// </summary>
        public static string SqlSettings_CostThresholdForParallelism {
            get {
                return ResourceManager.GetString("SqlSettings_CostThresholdForParallelism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max Degree Of Parallelism ähnelt.
        /// </summary>
        public static string SqlSettings_MaxDegreeOfParallelism {
            get {
                return ResourceManager.GetString("SqlSettings_MaxDegreeOfParallelism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Recovery Model ähnelt.
        /// </summary>
        public static string SqlSettings_RecoveryModel {
            get {
                return ResourceManager.GetString("SqlSettings_RecoveryModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Läuft ähnelt.
        /// </summary>
        public static string Status_Running {
            get {
                return ResourceManager.GetString("Status_Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorschläge für Standardpasswörter zulassen ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_GetTags_Vorschläge_für_Standardpasswörter_zulassen {
            get {
                return ResourceManager.GetString("SupRemoSettingsView_GetTags_Vorschläge_für_Standardpasswörter_zulassen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string SystemViewModel_GetTags_Benachrichtigung {
            get {
                return ResourceManager.GetString("SystemViewModel_GetTags_Benachrichtigung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationstoken ähnelt.
        /// </summary>
        public static string SystemViewModel_GetTags_Installationstoken {
            get {
                return ResourceManager.GetString("SystemViewModel_GetTags_Installationstoken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenadministration ähnelt.
        /// </summary>
        public static string SystemViewModel_GetTags_Kundenadministration {
            get {
                return ResourceManager.GetString("SystemViewModel_GetTags_Kundenadministration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP ähnelt.
        /// </summary>
        public static string SystemViewModel_GetTags_SNMP {
            get {
                return ResourceManager.GetString("SystemViewModel_GetTags_SNMP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webservice ähnelt.
        /// </summary>
        public static string SystemViewModel_GetTags_Webservice {
            get {
                return ResourceManager.GetString("SystemViewModel_GetTags_Webservice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die System ähnelt.
        /// </summary>
        public static string SystemViewModel_SystemViewModel_System {
            get {
                return ResourceManager.GetString("SystemViewModel_SystemViewModel_System", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Systemverwalter ähnelt.
        /// </summary>
        public static string Systemverwalter {
            get {
                return ResourceManager.GetString("Systemverwalter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berichte ähnelt.
        /// </summary>
        public static string TaldaLia_Berichte {
            get {
                return ResourceManager.GetString("TaldaLia_Berichte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string TenantDnsStr {
            get {
                return ResourceManager.GetString("TenantDnsStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string Unbekannt {
            get {
                return ResourceManager.GetString("Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verletzungen ähnelt.
        /// </summary>
        public static string Verletzungen {
            get {
                return ResourceManager.GetString("Verletzungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string VisualStudioStr {
            get {
                return ResourceManager.GetString("VisualStudioStr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string WPFDriverDepotSettingsViewModelFehler {
            get {
                return ResourceManager.GetString("WPFDriverDepotSettingsViewModelFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string WPFNetworkProtokolAllgemein {
            get {
                return ResourceManager.GetString("WPFNetworkProtokolAllgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webaccount konnte nicht gelöscht werden ähnelt.
        /// </summary>
        public static string WebAccountViewModel_DeleteWebAccount_Webaccount_konnte_nicht_gelöscht_werden {
            get {
                return ResourceManager.GetString("WebAccountViewModel_DeleteWebAccount_Webaccount_konnte_nicht_gelöscht_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des Webaccounts ist ein Fehler aufgetrete ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Beim_Speichern_des_Webaccounts_ist_ein_Fehler_aufgetrete {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Beim_Speichern_des_Webaccounts_ist_ein_Fehler_aufgetrete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ist zu kurz ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Benutzername_ist_zu_kurz {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Benutzername_ist_zu_kurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Passwort ist zu kurz ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Das_Passwort_ist_zu_kurz {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Das_Passwort_ist_zu_kurz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Passwort konnte nicht geändert werden ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Das_Passwort_konnte_nicht_geändert_werden {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Das_Passwort_konnte_nicht_geändert_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Passwort muss min 8 Zeichen lang sein ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Das_Passwort_muss_min_8_Zeichen_lang_sein {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Das_Passwort_muss_min_8_Zeichen_lang_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Benutzername muss min 6 Zeichen lang sein ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Der_Benutzername_muss_min_6_Zeichen_lang_sein {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Der_Benutzername_muss_min_6_Zeichen_lang_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Webaccount konnte nicht gespeichert werden ähnelt.
        /// </summary>
        public static string WebAccountViewModel_Save_Der_Webaccount_konnte_nicht_gespeichert_werden {
            get {
                return ResourceManager.GetString("WebAccountViewModel_Save_Der_Webaccount_konnte_nicht_gespeichert_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webzugang ähnelt.
        /// </summary>
        public static string WebAccountViewModel_WebAccountViewModel_Webzugang {
            get {
                return ResourceManager.GetString("WebAccountViewModel_WebAccountViewModel_Webzugang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Webaccount wurde verändert ähnelt.
        /// </summary>
        public static string WebAccountView_SaveForSwitchWebAccount_Der_Webaccount_wurde_verändert {
            get {
                return ResourceManager.GetString("WebAccountView_SaveForSwitchWebAccount_Der_Webaccount_wurde_verändert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen speichern ähnelt.
        /// </summary>
        public static string WebAccountView_SaveForSwitchWebAccount_Änderungen_speichern_ {
            get {
                return ResourceManager.GetString("WebAccountView_SaveForSwitchWebAccount_Änderungen_speichern_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup Reports ähnelt.
        /// </summary>
        public static string WebReportsSettingsPageView_BackupReports {
            get {
                return ResourceManager.GetString("WebReportsSettingsPageView_BackupReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresswechsel ähnelt.
        /// </summary>
        public static string WebServicesViewModel_CreateMonSettingsView_Adresswechsel {
            get {
                return ResourceManager.GetString("WebServicesViewModel_CreateMonSettingsView_Adresswechsel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort anzeigen ähnelt.
        /// </summary>
        public static string WpGlobal_Passwort_anzeigen {
            get {
                return ResourceManager.GetString("WpGlobal_Passwort_anzeigen", resourceCulture);
            }
        }
    }
}
