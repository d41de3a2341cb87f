namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  ähnelt.
        /// </summary>
        public static string A0 {
            get {
                return ResourceManager.GetString("A0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Dialog... ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_LadeDialog {
            get {
                return ResourceManager.GetString("AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_LadeDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeführt ähnelt.
        /// </summary>
        public static string Ausgeführt {
            get {
                return ResourceManager.GetString("Ausgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die B ähnelt.
        /// </summary>
        public static string B {
            get {
                return ResourceManager.GetString("B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Di ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Di {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Di", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Do ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Do {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Do", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fr ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Fr {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Fr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mi ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Mi {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Mi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mo ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Mo {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Mo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sa ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_Sa {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_Sa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die So ähnelt.
        /// </summary>
        public static string BackupViewModel_ScheduleConfigChangedCommand_So {
            get {
                return ResourceManager.GetString("BackupViewModel_ScheduleConfigChangedCommand_So", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz ähnelt.
        /// </summary>
        public static string DeviceOverviewView_HandleQuickNoteCellDoubleClick_QuickNote {
            get {
                return ResourceManager.GetString("DeviceOverviewView_HandleQuickNoteCellDoubleClick_QuickNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Excel-Dateien (*.xlsx)|*.xlsx ähnelt.
        /// </summary>
        public static string DeviceOverview_Excel_Export {
            get {
                return ResourceManager.GetString("DeviceOverview_Excel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die exportierte Datei öffnen? ähnelt.
        /// </summary>
        public static string DeviceOverview_Excel_Export_OpenFile {
            get {
                return ResourceManager.GetString("DeviceOverview_Excel_Export_OpenFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datei öffnen ähnelt.
        /// </summary>
        public static string DeviceOverview_Excel_Export_OpenFileTitle {
            get {
                return ResourceManager.GetString("DeviceOverview_Excel_Export_OpenFileTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Export ähnelt.
        /// </summary>
        public static string DeviceOverview_ExportToExcel_Export {
            get {
                return ResourceManager.GetString("DeviceOverview_ExportToExcel_Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die : ähnelt.
        /// </summary>
        public static string Doppelpunkt {
            get {
                return ResourceManager.GetString("Doppelpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle {0}. Es verstreichen {1} Minuten zwischen den Jobs ähnelt.
        /// </summary>
        public static string FrequencyTypeDescriptionConverter_Convert_Alle__0___Es_verstreichen__1__Minuten_zwischen_den_Jobs {
            get {
                return ResourceManager.GetString("FrequencyTypeDescriptionConverter_Convert_Alle__0___Es_verstreichen__1__Minuten_zwischen_den_Jobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle {0} Minuten, kann nur zwischen {1}:{2} Uhr und {3}:{4} Uhr starten. ähnelt.
        /// </summary>
        public static string FrequencyTypeDescriptionConverter_Convert_Alle__0___Minuten__kann_nur_zwischen__1__Doppelpunkt_2_Uhr___3__Doppelpunkt_4_Uhr_starten_ {
            get {
                return ResourceManager.GetString("FrequencyTypeDescriptionConverter_Convert_Alle__0___Minuten__kann_nur_zwischen__1__Doppelpunkt_2_Uhr___3__Doppelpunkt_4_Uhr_starten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Am {0} ab {1}:{2} Uhr ähnelt.
        /// </summary>
        public static string FrequencyTypeDescriptionConverter_Convert_Am__0__ab__1__Doppelpunkt_2_Uhr {
            get {
                return ResourceManager.GetString("FrequencyTypeDescriptionConverter_Convert_Am__0__ab__1__Doppelpunkt_2_Uhr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stündlich  ähnelt.
        /// </summary>
        public static string FrequencyTypeDescriptionConverter_Convert_Stündlich {
            get {
                return ResourceManager.GetString("FrequencyTypeDescriptionConverter_Convert_Stündlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  um  ähnelt.
        /// </summary>
        public static string FrequencyTypeDescriptionConverter_Convert__um {
            get {
                return ResourceManager.GetString("FrequencyTypeDescriptionConverter_Convert__um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GB ähnelt.
        /// </summary>
        public static string GB {
            get {
                return ResourceManager.GetString("GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ähnelt.
        /// </summary>
        public static string General_Automatisch {
            get {
                return ResourceManager.GetString("General_Automatisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string General_Fehler {
            get {
                return ResourceManager.GetString("General_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string GenericErrorMessage {
            get {
                return ResourceManager.GetString("GenericErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Generic_Error {
            get {
                return ResourceManager.GetString("Generic_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gestoppt ähnelt.
        /// </summary>
        public static string Gestoppt {
            get {
                return ResourceManager.GetString("Gestoppt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter Typ: Type of value darf hier nicht vorhanden sein. ähnelt.
        /// </summary>
        public static string GetFrequencyTypeConverter_Convert_Unbekannter_Typ__Type_of_value_darf_hier_nicht_vorhanden_sein__ {
            get {
                return ResourceManager.GetString("GetFrequencyTypeConverter_Convert_Unbekannter_Typ__Type_of_value_darf_hier_nicht_vorhanden_sein__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bilddateien (*.png;*.jpg;*.jpeg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif ähnelt.
        /// </summary>
        public static string Imagefilter {
            get {
                return ResourceManager.GetString("Imagefilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die in Prozent ähnelt.
        /// </summary>
        public static string InPercent {
            get {
                return ResourceManager.GetString("InPercent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die KB ähnelt.
        /// </summary>
        public static string KB {
            get {
                return ResourceManager.GetString("KB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreiber, Aktivitätsmeldung, Kunde, Kundennummer, Kundenbetreuer, Kundentrennbezeichnung, Kundenstatus, Notfallkontakt, Kunden-RSP, Kunden-Tel. ähnelt.
        /// </summary>
        public static string LabelVariable_BetreiberAktivitätsmeldung0KundeKundennummerKundenbetreuerKundentrennbezeichnungKundenstatusNotfallkontaktKundenRSPKundenTel {
            get {
                return ResourceManager.GetString("LabelVariable_BetreiberAktivitätsmeldung0KundeKundennummerKundenbetreuerKundentrennbezeichnungKundenstatusNotfallkontaktKundenRSPKundenTel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Helpdesk ähnelt.
        /// </summary>
        public static string LabelVariable_Helpdesk {
            get {
                return ResourceManager.GetString("LabelVariable_Helpdesk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sender, Empfänger, Betreff, Text ähnelt.
        /// </summary>
        public static string LabelVariable_SenderEmpfängerBetreffText {
            get {
                return ResourceManager.GetString("LabelVariable_SenderEmpfängerBetreffText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenz ähnelt.
        /// </summary>
        public static string Lizenz {
            get {
                return ResourceManager.GetString("Lizenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MB ähnelt.
        /// </summary>
        public static string MB {
            get {
                return ResourceManager.GetString("MB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus ähnelt.
        /// </summary>
        public static string MonActivityKind_Antivirus {
            get {
                return ResourceManager.GetString("MonActivityKind_Antivirus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string MonActivityKind_Backup {
            get {
                return ResourceManager.GetString("MonActivityKind_Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ,  ähnelt.
        /// </summary>
        public static string MonCheckEditHelper_GetCheckDescription_Ind {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Ind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  und mit Ereignis-ID  ähnelt.
        /// </summary>
        public static string MonCheckEditHelper_GetCheckDescription_UndMitVervlauf {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_UndMitVervlauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  und nicht mit Ereignis-ID  ähnelt.
        /// </summary>
        public static string MonCheckEditHelper_GetCheckDescription_UndNichtMitVervlauf {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_UndNichtMitVervlauf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Health Checks ähnelt.
        /// </summary>
        public static string MonCheckTypeToLocalizedStringConverter_Convert_HealthChecks {
            get {
                return ResourceManager.GetString("MonCheckTypeToLocalizedStringConverter_Convert_HealthChecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk-Ping ähnelt.
        /// </summary>
        public static string MonCheckTypeToLocalizedStringConverter_Convert_NetworkPing {
            get {
                return ResourceManager.GetString("MonCheckTypeToLocalizedStringConverter_Convert_NetworkPing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicher ähnelt.
        /// </summary>
        public static string MonCheckTypeToLocalizedStringConverter_Convert_Speicher {
            get {
                return ResourceManager.GetString("MonCheckTypeToLocalizedStringConverter_Convert_Speicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Check kann hinzugefügt oder geändert werden ähnelt.
        /// </summary>
        public static string MonEditViewModel_CanSave_Dieser_Check_kann_hinzugefügt_oder_geändert_werden {
            get {
                return ResourceManager.GetString("MonEditViewModel_CanSave_Dieser_Check_kann_hinzugefügt_oder_geändert_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die n0 ähnelt.
        /// </summary>
        public static string MonHardDriveCheckLimitToMaskConverter_GBMaske {
            get {
                return ResourceManager.GetString("MonHardDriveCheckLimitToMaskConverter_GBMaske", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die p0 ähnelt.
        /// </summary>
        public static string MonHardDriveCheckLimitToMaskConverter_ProzentMaske {
            get {
                return ResourceManager.GetString("MonHardDriveCheckLimitToMaskConverter_ProzentMaske", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Datenbanken ähnelt.
        /// </summary>
        public static string MonMySql_AlleDatenbanken {
            get {
                return ResourceManager.GetString("MonMySql_AlleDatenbanken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 161 ähnelt.
        /// </summary>
        public static string MonSNMPCheckViewModel_DefaultPort {
            get {
                return ResourceManager.GetString("MonSNMPCheckViewModel_DefaultPort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Check ähnelt.
        /// </summary>
        public static string MonSNMPCheckViewModel_Title {
            get {
                return ResourceManager.GetString("MonSNMPCheckViewModel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabeparameter ähnelt.
        /// </summary>
        public static string MonScriptViewModel_InputParametersLabel {
            get {
                return ResourceManager.GetString("MonScriptViewModel_InputParametersLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktiviert ähnelt.
        /// </summary>
        public static string MonScriptViewModel_ScriptTypeDisabled {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ScriptTypeDisabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vordefiniert ähnelt.
        /// </summary>
        public static string MonScriptViewModel_ScriptTypePreDefined {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ScriptTypePreDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string MonWinServiceCheckEditViewModel_OnInitEdit_EsIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditViewModel_OnInitEdit_EsIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienst-Check ähnelt.
        /// </summary>
        public static string MonWindowsServiceEditViewModel_DienstCheckGroup {
            get {
                return ResourceManager.GetString("MonWindowsServiceEditViewModel_DienstCheckGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Standort ähnelt.
        /// </summary>
        public static string NoSite {
            get {
                return ResourceManager.GetString("NoSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivitätsmeldung ähnelt.
        /// </summary>
        public static string NotificationTypeToLocalizedStringConverter_Convert_Aktivitätsmeldung {
            get {
                return ResourceManager.GetString("NotificationTypeToLocalizedStringConverter_Convert_Aktivitätsmeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monitoring-Ergebnisse ähnelt.
        /// </summary>
        public static string NotificationTypeToLocalizedStringConverter_Convert_MonitoringErgebnisse {
            get {
                return ResourceManager.GetString("NotificationTypeToLocalizedStringConverter_Convert_MonitoringErgebnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PNG-Dateien (*.png)|*.png ähnelt.
        /// </summary>
        public static string OnlyImages {
            get {
                return ResourceManager.GetString("OnlyImages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patchmanagement ähnelt.
        /// </summary>
        public static string Patchmanagement {
            get {
                return ResourceManager.GetString("Patchmanagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pausiert ähnelt.
        /// </summary>
        public static string Pausiert {
            get {
                return ResourceManager.GetString("Pausiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramViewModel_GraphPrecisionValue_Stunde {
            get {
                return ResourceManager.GetString("PerformanceTrendDiagramViewModel_GraphPrecisionValue_Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramViewModel_GraphPrecisionValue_Tag {
            get {
                return ResourceManager.GetString("PerformanceTrendDiagramViewModel_GraphPrecisionValue_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Woche ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramViewModel_GraphPrecisionValue_Woche {
            get {
                return ResourceManager.GetString("PerformanceTrendDiagramViewModel_GraphPrecisionValue_Woche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramViewModel_PrecisionValue_Jahr {
            get {
                return ResourceManager.GetString("PerformanceTrendDiagramViewModel_PrecisionValue_Jahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramViewModel_PrecisionValue_Monat {
            get {
                return ResourceManager.GetString("PerformanceTrendDiagramViewModel_PrecisionValue_Monat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die verbundenen Geräte konnten nicht geladen werden. ähnelt.
        /// </summary>
        public static string RmmBackupBrandingViewModel_FailedToGetConnectedDevices {
            get {
                return ResourceManager.GetString("RmmBackupBrandingViewModel_FailedToGetConnectedDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellung ähnelt.
        /// </summary>
        public static string RmmBackupRestore {
            get {
                return ResourceManager.GetString("RmmBackupRestore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannte Zieleigenschaft ähnelt.
        /// </summary>
        public static string RmmBackupViewModel_UnmatchedTargetProperty {
            get {
                return ResourceManager.GetString("RmmBackupViewModel_UnmatchedTargetProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Branding wird aktualisiert... ähnelt.
        /// </summary>
        public static string RmmBackup_UpdatingBranding {
            get {
                return ResourceManager.GetString("RmmBackup_UpdatingBranding", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Branding wurde aktualisiert. ähnelt.
        /// </summary>
        public static string RmmBackup_UpdatingBrandingSuccess {
            get {
                return ResourceManager.GetString("RmmBackup_UpdatingBrandingSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues Bild wird hochgeladen... ähnelt.
        /// </summary>
        public static string RmmBackup_UploadingNewImage {
            get {
                return ResourceManager.GetString("RmmBackup_UploadingNewImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string RmmBackup_WindowTitle {
            get {
                return ResourceManager.GetString("RmmBackup_WindowTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kundensuche ist fehlgeschlagen. ähnelt.
        /// </summary>
        public static string SearchForCustomerFailed {
            get {
                return ResourceManager.GetString("SearchForCustomerFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security ähnelt.
        /// </summary>
        public static string Security {
            get {
                return ResourceManager.GetString("Security", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ausstehend ähnelt.
        /// </summary>
        public static string StartPending {
            get {
                return ResourceManager.GetString("StartPending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ;  ähnelt.
        /// </summary>
        public static string Strichpunkt {
            get {
                return ResourceManager.GetString("Strichpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RMM Agent ähnelt.
        /// </summary>
        public static string SupRemoTimelineTimeDiv_EmployeeCustomTemplate_RMMAgent {
            get {
                return ResourceManager.GetString("SupRemoTimelineTimeDiv_EmployeeCustomTemplate_RMMAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sabre ähnelt.
        /// </summary>
        public static string SupRemoTimelineTimeDiv_EmployeeCustomTemplate_Sabre {
            get {
                return ResourceManager.GetString("SupRemoTimelineTimeDiv_EmployeeCustomTemplate_Sabre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden geladen... ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewViewModel_LoadSupremoData_Daten_werden_geladen {
            get {
                return ResourceManager.GetString("SupremoTimeLineOverviewViewModel_LoadSupremoData_Daten_werden_geladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die dd.MM.yyyy HH:mm ähnelt.
        /// </summary>
        public static string TimingSetting_DateFormatter {
            get {
                return ResourceManager.GetString("TimingSetting_DateFormatter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  und  ähnelt.
        /// </summary>
        public static string TimingSettingsTextMultiConverter_And {
            get {
                return ResourceManager.GetString("TimingSettingsTextMultiConverter_And", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  um  ähnelt.
        /// </summary>
        public static string Um {
            get {
                return ResourceManager.GetString("Um", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Variable nicht definiert ähnelt.
        /// </summary>
        public static string VarNichtDefiniert {
            get {
                return ResourceManager.GetString("VarNichtDefiniert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht gestartet ähnelt.
        /// </summary>
        public static string WindowsServiceCheckOutputResultDetailsViewModel_CreatePieChart_NotRunning {
            get {
                return ResourceManager.GetString("WindowsServiceCheckOutputResultDetailsViewModel_CreatePieChart_NotRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fortsetzung ausstehend ähnelt.
        /// </summary>
        public static string WindowsServiceState_ContinuePending_Fortsetzungauss {
            get {
                return ResourceManager.GetString("WindowsServiceState_ContinuePending_Fortsetzungauss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pause steht bevor ähnelt.
        /// </summary>
        public static string WindowsServiceState_PausePending_Pausestehtbeversat {
            get {
                return ResourceManager.GetString("WindowsServiceState_PausePending_Pausestehtbeversat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stoppen ausstehend ähnelt.
        /// </summary>
        public static string WindowsServiceState_StopPending_Speicherndirestati {
            get {
                return ResourceManager.GetString("WindowsServiceState_StopPending_Speicherndirestati", resourceCulture);
            }
        }
    }
}
