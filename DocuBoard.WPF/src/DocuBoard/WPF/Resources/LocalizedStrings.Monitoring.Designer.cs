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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivitäten ähnelt.
        /// </summary>
        public static string ActivityFeed {
            get {
                return ResourceManager.GetString("ActivityFeed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgaben ähnelt.
        /// </summary>
        public static string Aufgaben {
            get {
                return ResourceManager.GetString("Aufgaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leer ähnelt.
        /// </summary>
        public static string Blank {
            get {
                return ResourceManager.GetString("Blank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Checkpaket-Zuweisung kann nicht gelöscht werden. ähnelt.
        /// </summary>
        public static string CheckpaketZuweisungCannotBeDeleted {
            get {
                return ResourceManager.GetString("CheckpaketZuweisungCannotBeDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Clients ähnelt.
        /// </summary>
        public static string Clients {
            get {
                return ResourceManager.GetString("Clients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Common_ERROR {
            get {
                return ResourceManager.GetString("Common_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Common_Error {
            get {
                return ResourceManager.GetString("Common_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedingung ähnelt.
        /// </summary>
        public static string Condition {
            get {
                return ResourceManager.GetString("Condition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Kunde existiert nicht. ähnelt.
        /// </summary>
        public static string CustomerResultsOverviewViewModel_CreateReport_Customer_do_not_exist_ {
            get {
                return ResourceManager.GetString("CustomerResultsOverviewViewModel_CreateReport_Customer_do_not_exist_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bundlechecks können nicht bearbeitet werden. ähnelt.
        /// </summary>
        public static string CustomerResultsOverviewViewModel_EditCheck_Bundlechecks_können_nicht_bearbeitet_werden_ {
            get {
                return ResourceManager.GetString("CustomerResultsOverviewViewModel_EditCheck_Bundlechecks_können_nicht_bearbeitet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server ähnelt.
        /// </summary>
        public static string CustomerSiteDeviceOverviewTabsViewModel_Initialize_Server {
            get {
                return ResourceManager.GetString("CustomerSiteDeviceOverviewTabsViewModel_Initialize_Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workstations ähnelt.
        /// </summary>
        public static string CustomerSiteDeviceOverviewTabsViewModel_Initialize_Workstations {
            get {
                return ResourceManager.GetString("CustomerSiteDeviceOverviewTabsViewModel_Initialize_Workstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte Geräteinformation nicht laden. ähnelt.
        /// </summary>
        public static string CustomerSiteDeviceOverviewViewModel_LoadDeviceTreeItem_Konnte_Geräteinformation_nicht_laden_ {
            get {
                return ResourceManager.GetString("CustomerSiteDeviceOverviewViewModel_LoadDeviceTreeItem_Konnte_Geräteinformation_nicht_laden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diesen Job hast du aus einem Paket als auch hier hinzugefügt ähnelt.
        /// </summary>
        public static string Diesen_Job_hast_du_aus_einem_Paket_als_auch_hier_hinzugefügt {
            get {
                return ResourceManager.GetString("Diesen_Job_hast_du_aus_einem_Paket_als_auch_hier_hinzugefügt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string DocumentMonitoringViewModel_UpdateInfoI3Dtxt_Fehler {
            get {
                return ResourceManager.GetString("DocumentMonitoringViewModel_UpdateInfoI3Dtxt_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string DocumentsDialog_OnPropertyChanged_Es_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("DocumentsDialog_OnPropertyChanged_Es_ist_ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolg ähnelt.
        /// </summary>
        public static string Erfolg {
            get {
                return ResourceManager.GetString("Erfolg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesamtes Dashboard ähnelt.
        /// </summary>
        public static string GesamtesDashboard {
            get {
                return ResourceManager.GetString("GesamtesDashboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Daten... ähnelt.
        /// </summary>
        public static string LadeDaten_ {
            get {
                return ResourceManager.GetString("LadeDaten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade... ähnelt.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string MessageManager_Show_Hinweis {
            get {
                return ResourceManager.GetString("MessageManager_Show_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivität ähnelt.
        /// </summary>
        public static string MonActivityItem {
            get {
                return ResourceManager.GetString("MonActivityItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Laden der Einstellungen ist fehlgeschlagen:{0}{1} ähnelt.
        /// </summary>
        public static string MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_InitializeSupRemo_LadenEinstellungenFehlgeschlagen01 {
            get {
                return ResourceManager.GetString("MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_InitializeSupRemo_LadenEinstellungenFehlgeschlagen01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkpakete bearbeiten ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_ConvertBundleToAssignment_Checkpakete_bearbeiten {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_ConvertBundleToAssignment_Checkpakete_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Job wurde kopiert, bitte passen Sie diesen noch gegebenenfalls an. ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_CopyChecks_Der_Job_wurde_kopiert__bitte_passen_Sie_diesen_noch_gegebenenfalls_an_ {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_CopyChecks_Der_Job_wurde_kopiert__bitte_passen_Sie_diesen_noch_gegebenenfalls_an_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Du hast zurzeit nicht die Berechtigung, um diese Handlung auszuführen. ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_CopyChecks_Du_hast_zurzeit_nicht_die_Berechtigung__um_diese_Handlung_auszuführen_ {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_CopyChecks_Du_hast_zurzeit_nicht_die_Berechtigung__um_diese_Handlung_auszuführen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Job löschen? ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_DeleteJob_Wollen_Sie_den_Job_löschen_ {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_DeleteJob_Wollen_Sie_den_Job_löschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisung konnte nicht gelöscht werden, da kein Checktoparameter ({0}) verfügbar ist ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Delete_Die_Zuweisung_konnte_nicht_gelöscht_werden_da_kein_Checktoparameter__0__verfügbar_ist {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_Delete_Die_Zuweisung_konnte_nicht_gelöscht_werden_da_kein_Checktoparameter__0__verfügbar_ist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Vorlage kannst du nicht löschen. ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Delete_Eine_Vorlage_kannst_du_nicht_löschen_ {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_Delete_Eine_Vorlage_kannst_du_nicht_löschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jobs bearbeiten ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Delete_Jobs_bearbeiten {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_Delete_Jobs_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Delete_MailLöschen {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_Delete_MailLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Vorlage kannst du als Kundenbenutzer nicht bearbeiten ähnelt.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Edit_Eine_Vorlage_kannst_du_als_Kundenbenutzer_nicht_bearbeiten {
            get {
                return ResourceManager.GetString("MonDeviceDashboardViewModel_Edit_Eine_Vorlage_kannst_du_als_Kundenbenutzer_nicht_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string MonDeviceTreeItemViewModel_Soft_Error {
            get {
                return ResourceManager.GetString("MonDeviceTreeItemViewModel_Soft_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte leider keine Verbindung geöffnet werden. ähnelt.
        /// </summary>
        public static string MonDeviceTreeItemViewModel_StartDirectNowPlusSession_Es_konnte_leider_keine_Verbindung_geöffnet_werden_ {
            get {
                return ResourceManager.GetString("MonDeviceTreeItemViewModel_StartDirectNowPlusSession_Es_konnte_leider_keine_Verbindung_geöffnet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Direct Now Verbindung wird geöffnet ähnelt.
        /// </summary>
        public static string MonDeviceTreeItemViewModel_StartDirectNowSession__Direct_Now_Verbindung__is__wird_geoeffnet {
            get {
                return ResourceManager.GetString("MonDeviceTreeItemViewModel_StartDirectNowSession__Direct_Now_Verbindung__is__wird_geoeffnet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie diesen Job wirklich kopieren? ähnelt.
        /// </summary>
        public static string MonJobEditViewModel_Initialize_Wollen_Sie_diesen_Job_wirklich_kopieren_ {
            get {
                return ResourceManager.GetString("MonJobEditViewModel_Initialize_Wollen_Sie_diesen_Job_wirklich_kopieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Job ist einem Kunden zugewiesen, für den Sie keine Berechtigung haben. ähnelt.
        /// </summary>
        public static string MonJobManagementViewModel_NotEditableReason_Customer {
            get {
                return ResourceManager.GetString("MonJobManagementViewModel_NotEditableReason_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Job ist Kunden zugewiesen, für die Sie keine Berechtigung haben. ähnelt.
        /// </summary>
        public static string MonJobManagementViewModel_NotEditableReason_Customers {
            get {
                return ResourceManager.GetString("MonJobManagementViewModel_NotEditableReason_Customers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Skripte konnten nicht geladen werden. ähnelt.
        /// </summary>
        public static string MonitoringDashboardViewModel_LoadScripts_Failure {
            get {
                return ResourceManager.GetString("MonitoringDashboardViewModel_LoadScripts_Failure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check-Ergebnisse ähnelt.
        /// </summary>
        public static string Monitoring_CheckResultsDashbord_Title {
            get {
                return ResourceManager.GetString("Monitoring_CheckResultsDashbord_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Kontakt vor mehr als einem Tag ähnelt.
        /// </summary>
        public static string Monitoring_RemoteAccessView_LastContactErrorMessage {
            get {
                return ResourceManager.GetString("Monitoring_RemoteAccessView_LastContactErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Kontakt vor weniger als einer Stunde ähnelt.
        /// </summary>
        public static string Monitoring_RemoteAccessView_LastContactSuccessMessage {
            get {
                return ResourceManager.GetString("Monitoring_RemoteAccessView_LastContactSuccessMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Kontakt vor mehr als einer Stunde ähnelt.
        /// </summary>
        public static string Monitoring_RemoteAccessView_LastContactWarningMessage {
            get {
                return ResourceManager.GetString("Monitoring_RemoteAccessView_LastContactWarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  -  ähnelt.
        /// </summary>
        public static string NavigationTreeViewModel_GetCustomerTreeItemViewModel_ {
            get {
                return ResourceManager.GetString("NavigationTreeViewModel_GetCustomerTreeItemViewModel_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string NoticationSettingsErrorView_Fehler {
            get {
                return ResourceManager.GetString("NoticationSettingsErrorView_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Entfernen der globalen Zuweisung ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimEntfernenDerGlobalenZuweisungIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimEntfernenDerGlobalenZuweisungIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Erstellen der globalen Zuweisung ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimErstellenDerGlobalenZuweisungIstEinFehlerAufgetreten0 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimErstellenDerGlobalenZuweisungIstEinFehlerAufgetreten0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der aktuellen globalen Kundenzuweisungen ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimLadenDerAktuellenGlobalenKundenzuweisungenIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AssignDefaultGlobally_BeimLadenDerAktuellenGlobalenKundenzuweisungenIstEinFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string NotificationSettingsConfigurationView_Fehler {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mobile Push ähnelt.
        /// </summary>
        public static string NotificationSettingsConfigurationView_MobilePush {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_MobilePush", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ist aufgetreten bei Ihrer Anfrage. Checken Sie bitte, ob Sie Berechtigungen haben, einen DirectNow Plus Connection zu erstellen. ähnelt.
        /// </summary>
        public static string PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage_Checken_Sie_bitte_ob_Sie_Berechtigungen_haben_einen_DirectNow_Plus_Connection_zu_erstellen {
            get {
                return ResourceManager.GetString("PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage_Checken_Sie_bitte_ob_Sie_Berechtigungen_haben_einen_DirectNow_Plus_Connection_zu_erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parametername ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_AddParameter_ParamName {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_AddParameter_ParamName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skript ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_DeleteScript_Skript {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_DeleteScript_Skript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die der Kategorie ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_DeleteScript_der_Kategorie {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_DeleteScript_der_Kategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wurde gelöscht ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_DeleteScript_wurde_gelöscht {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_DeleteScript_wurde_gelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skripte ähnelt.
        /// </summary>
        public static string ScriptSettingsViewModel_ScriptSettingsViewModel_Skripte {
            get {
                return ResourceManager.GetString("ScriptSettingsViewModel_ScriptSettingsViewModel_Skripte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check-Bericht ähnelt.
        /// </summary>
        public static string SelectMailRecipientViewModel_GenerateMail_CheckBericht {
            get {
                return ResourceManager.GetString("SelectMailRecipientViewModel_GenerateMail_CheckBericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportiere SNMP Einstellungen ähnelt.
        /// </summary>
        public static string SnmpSettingsViewModel_ExportEntrys_Exportiere_SNMP_Einstellungen {
            get {
                return ResourceManager.GetString("SnmpSettingsViewModel_ExportEntrys_Exportiere_SNMP_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die importierte Datei kann nicht gelesen werden (Keine Json Datei). ähnelt.
        /// </summary>
        public static string SnmpSettingsViewModel_ImportEntrys_Die_importierte_Datei_kann_nicht_gelesen_werden__Keine_Json_Datei_ {
            get {
                return ResourceManager.GetString("SnmpSettingsViewModel_ImportEntrys_Die_importierte_Datei_kann_nicht_gelesen_werden__Keine_Json_Datei_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importiere SNMP Einstellungen ähnelt.
        /// </summary>
        public static string SnmpSettingsViewModel_ImportEntrys_Importiere_SNMP_Einstellungen {
            get {
                return ResourceManager.GetString("SnmpSettingsViewModel_ImportEntrys_Importiere_SNMP_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Json Datei (*.json)|*.json|All Files (*.*)|*.* ähnelt.
        /// </summary>
        public static string SnmpSettingsViewModel_ImportEntrys_Json_Datei__json__json_All_Files___ {
            get {
                return ResourceManager.GetString("SnmpSettingsViewModel_ImportEntrys_Json_Datei__json__json_All_Files___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  - Kopie ähnelt.
        /// </summary>
        public static string SnmpSettingsViewModel_ImportEntrys_kopie {
            get {
                return ResourceManager.GetString("SnmpSettingsViewModel_ImportEntrys_kopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tab hinzufügen ähnelt.
        /// </summary>
        public static string TabHinzufügen {
            get {
                return ResourceManager.GetString("TabHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tab-Namen angeben ähnelt.
        /// </summary>
        public static string TabNameAngeben {
            get {
                return ResourceManager.GetString("TabNameAngeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannter Computer ähnelt.
        /// </summary>
        public static string UnknownComputer {
            get {
                return ResourceManager.GetString("UnknownComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device is null! ähnelt.
        /// </summary>
        public static string WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_Device_is_null__ {
            get {
                return ResourceManager.GetString("WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_Device_is_null__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung ähnelt.
        /// </summary>
        public static string warning {
            get {
                return ResourceManager.GetString("warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuweisung ähnelt.
        /// </summary>
        public static string MonEditCheckBundleAssignmentViewModel_Load_Assignement {
            get {
                return ResourceManager.GetString("MonEditCheckBundleAssignmentViewModel_Load_Assignement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungseinstellungen ähnelt.
        /// </summary>
        public static string MonEditCheckBundleAssignmentViewModel_Load_ManagementSettings {
            get {
                return ResourceManager.GetString("MonEditCheckBundleAssignmentViewModel_Load_ManagementSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Admin ähnelt.
        /// </summary>
        public static string MonEventlogDashboardViewModel_Restart_Admin {
            get {
                return ResourceManager.GetString("MonEventlogDashboardViewModel_Restart_Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Loaded asset managment device information has data corruption, some relevant infromation are null ähnelt.
        /// </summary>
        public static string ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null {
            get {
                return ResourceManager.GetString("ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected device information for installing supremo configuration is null ähnelt.
        /// </summary>
        public static string ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null {
            get {
                return ResourceManager.GetString("ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ist aufgetreten bei Ihrer Anfrage:  ähnelt.
        /// </summary>
        public static string PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage {
            get {
                return ResourceManager.GetString("PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage", resourceCulture);
            }
        }
    }
}
