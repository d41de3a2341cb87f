namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option erstellt der Browserschutz kein Protokoll. Verzichten Sie nur in Ausnahmefällen auf die Protokollierung (beispielsweise nur dann, wenn Sie Testläufe mit vielen Viren oder unerwünschten Programmen durchführen)..
        /// </summary>
        public static string ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionErstelltDerBrowserSchutzKeinProtokollVerzichtenSieNurInAusnahmefällenAufDieProtokollierungBeispielsweiseNurDannWennSieTestläufeMitVielenVirenOderUnerwünschtenProgrammenDurchführen {
            get {
                return ResourceManager.GetString("ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionErstelltDerBrowserSchutzKeinP" +
                        "rotokollVerzichtenSieNurInAusnahmefällenAufDieProtokollierungBeispielsweiseNurD" +
                        "annWennSieTestläufeMitVielenVirenOderUnerwünschtenProgrammenDurchführen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option erstellt der Echtzeit-Scanner kein Protokoll. Verzichten Sie nur in Ausnahmefällen auf die Protokollierung (beispielsweise nur dann, wenn Sie Testläufe mit vielen Viren oder unerwünschten Programmen durchführen)..
        /// </summary>
        public static string ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionErstelltDerEchtzeitScannerKeinProtokollVerzichtenSieNurInAusnahmefällenAufDieProtokollierungBeispielsweiseNurDannWennSieTestläufeMitVielenVirenOderUnerwünschtenProgrammenDurchführen {
            get {
                return ResourceManager.GetString("ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionErstelltDerEchtzeitScannerKein" +
                        "Protokoll_VerzichtenSieNurInAusnahmefällenAufDieProtokollierung_BeispielsweiseN" +
                        "urDannWennSieTestläufeMitVielenVirenOderUnerwünschtenProgrammenDurchführen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option protokolliert der System-Scanner die Aktionen und Ergebnisse der Direktsuche nicht..
        /// </summary>
        public static string ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionProtokolliertDerSystemScannerDieAktionenUndErgebnisseDerDirektsucheNicht {
            get {
                return ResourceManager.GetString("ReportTreeItemView_Off_OnMouseEnter_BeiAktivierterOptionProtokolliertDerSystemScannerD" +
                        "ieAktionenUndErgebnisseDerDirektsucheNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reportdatei beschränken.
        /// </summary>
        public static string ReportTreeItemView_ReportdateiBeschränken {
            get {
                return ResourceManager.GetString("ReportTreeItemView_ReportdateiBeschränken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reportdatei vor dem kürzen sichern.
        /// </summary>
        public static string ReportTreeItemView_ReportdateiVorDemKürzenSichern {
            get {
                return ResourceManager.GetString("ReportTreeItemView_ReportdateiVorDemKürzenSichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vollständig.
        /// </summary>
        public static string ReportTreeItemView_Vollständig {
            get {
                return ResourceManager.GetString("ReportTreeItemView_Vollständig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option wird die Konfiguration der Echtzeitsuche in die Reportdatei geschrieben..
        /// </summary>
        public static string ReportTreeItemView_WriteConfig_OnMouseEnter_BeiAktivierterOptionWirdDieKonfigurationDerEchtzeitsucheInDieReportdateiGeschrieben {
            get {
                return ResourceManager.GetString("ReportTreeItemView_WriteConfig_OnMouseEnter_BeiAktivierterOptionWirdDieKonfigurationDe" +
                        "rEchtzeitsucheInDieReportdateiGeschrieben", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bericht.
        /// </summary>
        public static string ReportTreeItemViewModel_Bericht {
            get {
                return ResourceManager.GetString("ReportTreeItemViewModel_Bericht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ressourcen.
        /// </summary>
        public static string ResourceRootTreeItemViewModel_Ressourcen {
            get {
                return ResourceManager.GetString("ResourceRootTreeItemViewModel_Ressourcen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Ressourcen....
        /// </summary>
        public static string RessourceManagementView_LadeRessourcen {
            get {
                return ResourceManager.GetString("RessourceManagementView_LadeRessourcen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mitarbeiter.
        /// </summary>
        public static string RessourceManagementView_Mitarbeiter {
            get {
                return ResourceManager.GetString("RessourceManagementView_Mitarbeiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ressourcenverwaltung.
        /// </summary>
        public static string RessourceManagementView_Resourcenverwaltung {
            get {
                return ResourceManager.GetString("RessourceManagementView_Resourcenverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ressource-Daten.
        /// </summary>
        public static string RessourceManagementView_RessourceDaten {
            get {
                return ResourceManager.GetString("RessourceManagementView_RessourceDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neue Ressource.
        /// </summary>
        public static string RessourceManagementViewModel_AddRessource_NeueRessource {
            get {
                return ResourceManager.GetString("RessourceManagementViewModel_AddRessource_NeueRessource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ressourcen-Verwaltung.
        /// </summary>
        public static string RessourceManagementViewModel_RessourceManagementViewModel_RessourcenVerwaltung {
            get {
                return ResourceManager.GetString("RessourceManagementViewModel_RessourceManagementViewModel_RessourcenVerwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nach der Ausführung neu starten.
        /// </summary>
        public static string RestartAfterExecution {
            get {
                return ResourceManager.GetString("RestartAfterExecution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verzögerung.
        /// </summary>
        public static string RestartDelay {
            get {
                return ResourceManager.GetString("RestartDelay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 12 Stunden.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__12_Stunden {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__12_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 15 Minuten.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__15_Minuten {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__15_Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 Stunden.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__2_Stunden {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__2_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 24 Stunden.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__24_Stunden {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__24_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30 Minuten.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__30_Minuten {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__30_Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 4 Stunden.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__4_Stunden {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__4_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 8 Stunden.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert__8_Stunden {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert__8_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 Stunde.
        /// </summary>
        public static string RestartDelayOptionsToLocalizedStringsConverter_Convert_1_Stunde {
            get {
                return ResourceManager.GetString("RestartDelayOptionsToLocalizedStringsConverter_Convert_1_Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart Abbrechen.
        /// </summary>
        public static string RestartDevicesOverviewView_Cancel_Restart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Cancel_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Klasse.
        /// </summary>
        public static string RestartDevicesOverviewView_Class {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Class", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kunde.
        /// </summary>
        public static string RestartDevicesOverviewView_Customer {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tage.
        /// </summary>
        public static string RestartDevicesOverviewView_Days {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tage ohne Neustart.
        /// </summary>
        public static string RestartDevicesOverviewView_DaysWithoutARestart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_DaysWithoutARestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte.
        /// </summary>
        public static string RestartDevicesOverviewView_Devices {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerätetyp.
        /// </summary>
        public static string RestartDevicesOverviewView_DeviceType {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_DeviceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entfernen.
        /// </summary>
        public static string RestartDevicesOverviewView_Entfernen {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte entfernen.
        /// </summary>
        public static string RestartDevicesOverviewView_Geräte_entfernen {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Geräte_entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letzter Kontakt.
        /// </summary>
        public static string RestartDevicesOverviewView_LastContact {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_LastContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standort.
        /// </summary>
        public static string RestartDevicesOverviewView_Location {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string RestartDevicesOverviewView_Name {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart notwendig.
        /// </summary>
        public static string RestartDevicesOverviewView_NeedRestart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_NeedRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerät benötigt Neustart.
        /// </summary>
        public static string RestartDevicesOverviewView_NeedsRestart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_NeedsRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerät startet nicht&lt;&gt; automatisch neu.
        /// </summary>
        public static string RestartDevicesOverviewView_NoStarttime {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_NoStarttime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anmerkung.
        /// </summary>
        public static string RestartDevicesOverviewView_Note {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Andere Geräte.
        /// </summary>
        public static string RestartDevicesOverviewView_OtherDevices {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_OtherDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geplanter Neustart.
        /// </summary>
        public static string RestartDevicesOverviewView_PlanedRestart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_PlanedRestart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart.
        /// </summary>
        public static string RestartDevicesOverviewView_Restart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart geplant.
        /// </summary>
        public static string RestartDevicesOverviewView_ScheduledRebootDateTime {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_ScheduledRebootDateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Server.
        /// </summary>
        public static string RestartDevicesOverviewView_Server {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laufzeit.
        /// </summary>
        public static string RestartDevicesOverviewView_Uptime {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Uptime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arbeitsstationen.
        /// </summary>
        public static string RestartDevicesOverviewView_Workstations {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewView_Workstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnte kein Neustart-Job unter den ausgewählten Geräten gefunden werden.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_CancelRestart_Es_konnte_kein_Neustart_Job_unter_den_ausgewählten_Geräten_gefunden_werden {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_CancelRestart_Es_konnte_kein_Neustart_Job_unter_den_ausgewählten_Geräten_gefunden_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sind Sie sicher, dass die Neustart-Konfigurationen der gewählten Geräte gelöscht werden sollen?.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_CancelRestart_Sind_Sie_sicher__dass_die_Neustart_Konfigurationen_der_gewählten_Geräte_gelöscht_werden_sollen {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_CancelRestart_Sind_Sie_sicher__dass_die_Neustart_Konfi" +
                        "gurationen_der_gewählten_Geräte_gelöscht_werden_sollen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gerät erfolgreich entfernt.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_Gerät_erfolgreich_entfernt {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_Gerät_erfolgreich_entfernt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte konnten nicht entfernt werden.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_Geräte_konnten_nicht_entfernt_werden {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_Geräte_konnten_nicht_entfernt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Geräte....
        /// </summary>
        public static string RestartDevicesOverviewViewModel_LoadingDevices {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_LoadingDevices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es wurden keine Geräte ausgewählt.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_NoDeviceSelected {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_NoDeviceSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_Restart {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System Care Center.
        /// </summary>
        public static string RestartDevicesOverviewViewModel_RestartDevicesOverviewViewModel_System_Care_Center {
            get {
                return ResourceManager.GetString("RestartDevicesOverviewViewModel_RestartDevicesOverviewViewModel_System_Care_Center", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 15 Minuten.
        /// </summary>
        public static string RestartRequestDelaySettingsToLocalizableStringConverter_Convert__15_Minuten {
            get {
                return ResourceManager.GetString("RestartRequestDelaySettingsToLocalizableStringConverter_Convert__15_Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 30 Minuten.
        /// </summary>
        public static string RestartRequestDelaySettingsToLocalizableStringConverter_Convert__30_Minuten {
            get {
                return ResourceManager.GetString("RestartRequestDelaySettingsToLocalizableStringConverter_Convert__30_Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to einer Stunde.
        /// </summary>
        public static string RestartRequestDelaySettingsToLocalizableStringConverter_Convert_einer_Stunde {
            get {
                return ResourceManager.GetString("RestartRequestDelaySettingsToLocalizableStringConverter_Convert_einer_Stunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to vier Stunden.
        /// </summary>
        public static string RestartRequestDelaySettingsToLocalizableStringConverter_Convert_vier_Stunden {
            get {
                return ResourceManager.GetString("RestartRequestDelaySettingsToLocalizableStringConverter_Convert_vier_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to zwei Stunden.
        /// </summary>
        public static string RestartRequestDelaySettingsToLocalizableStringConverter_Convert_zwei_Stunden {
            get {
                return ResourceManager.GetString("RestartRequestDelaySettingsToLocalizableStringConverter_Convert_zwei_Stunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart.
        /// </summary>
        public static string RestartSetting {
            get {
                return ResourceManager.GetString("RestartSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neustart-Einstellungen.
        /// </summary>
        public static string RestartSettings {
            get {
                return ResourceManager.GetString("RestartSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Job(s).
        /// </summary>
        public static string RetentionDescriptionConverter_Convert__Backup_Job_s {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert__Backup_Job_s", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Backup Jobs seit {0:dd.MM.yyyy}.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Backup_Jobs_seit__0_dd_MM_yyyy_ {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Backup_Jobs_seit__0_dd_MM_yyyy_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Backup pro Monat, jeden {0}. der letzten {1} Monate.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Ein_Backup_pro_Monat__jeden__0___der_letzten__1__Monate {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Ein_Backup_pro_Monat__jeden__0___der_letzten__1__" +
                        "Monate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Backup pro Tag, der letzten {0} Tage.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Ein_Backup_pro_Tag__der_letzten__0__Tage {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Ein_Backup_pro_Tag__der_letzten__0__Tage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ein Backup pro Woche, jeden {0}. Tag der letzten {1} Tagen.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Ein_Backup_pro_Woche__jeden__0__der_letzten__1__Tagen {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Ein_Backup_pro_Woche__jeden__0__der_letzten__1__T" +
                        "agen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letze {0} Backup Job(s), höchstens einen pro Monat.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Monat {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Mon" +
                        "at", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letze {0} Backup Job(s), höchstens einen pro Tag.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Tag {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letze {0} Backup Job(s), höchstens einen pro Woche.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Woche {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Letzte__0__Backup_Job_s__höchstens_einen_pro_Woc" +
                        "he", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtlinien.
        /// </summary>
        public static string Richtlinien {
            get {
                return ResourceManager.GetString("Richtlinien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Richtlinien: .
        /// </summary>
        public static string RichtlinienMitDoppelpunktUndLeerzeichen {
            get {
                return ResourceManager.GetString("RichtlinienMitDoppelpunktUndLeerzeichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Abweichender Installationspfad.
        /// </summary>
        public static string ZenvirixAgentConfigurationView_AbweichenderInstallationspfad {
            get {
                return ResourceManager.GetString("ZenvirixAgentConfigurationView_AbweichenderInstallationspfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nstallationseinstellungen.
        /// </summary>
        public static string ZenvirixAgentConfigurationView_Nstallationseinstellungen {
            get {
                return ResourceManager.GetString("ZenvirixAgentConfigurationView_Nstallationseinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zenvirix Agent Konfiguration.
        /// </summary>
        public static string ZenvirixAgentConfigurationView_ZenvirixAgentKonfiguration {
            get {
                return ResourceManager.GetString("ZenvirixAgentConfigurationView_ZenvirixAgentKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräteauswahl.
        /// </summary>
        public static string ZenvirixAgentDeviceSelectionView_Geräteauswahl {
            get {
                return ResourceManager.GetString("ZenvirixAgentDeviceSelectionView_Geräteauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security-Center.
        /// </summary>
        public static string ZenvirixSecurityCenter {
            get {
                return ResourceManager.GetString("ZenvirixSecurityCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cevisio Einstellungen.
        /// </summary>
        public static string BrimeVanApisSettingsView_Cevisio_Einstellungen {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_Cevisio_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manufacturer warranty Einstellungen.
        /// </summary>
        public static string BrimeVanApisSettingsView_ManufacturerWarrantySettings {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_ManufacturerWarrantySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remote connectivity Einstellungen.
        /// </summary>
        public static string BrimeVanApisSettingsView_RemoteConectivity {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_RemoteConectivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Woasi Einstellungen.
        /// </summary>
        public static string BrimeVanApisSettingsView_Woasi_Einstellungen {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsView_Woasi_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schnittstellen.
        /// </summary>
        public static string BrimeVanApisSettingsViewModel_BrimeVanApisSettingsViewModel_Schnittstellen {
            get {
                return ResourceManager.GetString("BrimeVanApisSettingsViewModel_BrimeVanApisSettingsViewModel_Schnittstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BrimeVan automatisch im Dashboard-Modus starten.
        /// </summary>
        public static string BrimeVanAutomatischImDashboardModusStarten {
            get {
                return ResourceManager.GetString("BrimeVanAutomatischImDashboardModusStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BrimeVanOU hinzufügen.
        /// </summary>
        public static string BrimevanOUHinzufügen {
            get {
                return ResourceManager.GetString("BrimevanOUHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;RMM-Ticket Einstellungen&quot;.
        /// </summary>
        public static string RMM_Ticket_Einstellungen {
            get {
                return ResourceManager.GetString("RMM_Ticket_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RMM-Agent-Installer für den ausgewählten Kunden exportieren.
        /// </summary>
        public static string RMMAgentInstallerFürDenAusgewähltenKundenExportieren {
            get {
                return ResourceManager.GetString("RMMAgentInstallerFürDenAusgewähltenKundenExportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RMM-Agent Updategruppen.
        /// </summary>
        public static string RMMAgentUpdateGroups {
            get {
                return ResourceManager.GetString("RMMAgentUpdateGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nach Kunde gruppieren.
        /// </summary>
        public static string RmmBackupCustomerStatisticViewModel_Nach_Kunde_gruppieren {
            get {
                return ResourceManager.GetString("RmmBackupCustomerStatisticViewModel_Nach_Kunde_gruppieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rootkits prüfen.
        /// </summary>
        public static string Rootkits_pruefen {
            get {
                return ResourceManager.GetString("Rootkits_pruefen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rootkit-Suche beim Suchstart.
        /// </summary>
        public static string RootkitSucheBeiSuchstart {
            get {
                return ResourceManager.GetString("RootkitSucheBeiSuchstart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zählerstännde.
        /// </summary>
        public static string RootPrinterCountTreeItemViewModel_Zählerstännde {
            get {
                return ResourceManager.GetString("RootPrinterCountTreeItemViewModel_Zählerstännde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rückgabewerte.
        /// </summary>
        public static string Rückgabewerte {
            get {
                return ResourceManager.GetString("Rückgabewerte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rückgabewert hinzufügen.
        /// </summary>
        public static string RückgabewertHinzufügen {
            get {
                return ResourceManager.GetString("RückgabewertHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für diesen Standort sind keine Anmeldungen hinterlegt.
        /// </summary>
        public static string RuleViewModel_UpdateWarningMessage_FürDiesenStandortSindKeineAnmeldungenHinterlegt {
            get {
                return ResourceManager.GetString("RuleViewModel_UpdateWarningMessage_FürDiesenStandortSindKeineAnmeldungenHinterlegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für diesen Standort wurde eine Domain-Anmeldung hinterlegt.
        ///
        ///Wir empfehlen eine Verteilungsregel anhand des Active Directory.
        /// </summary>
        public static string RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineDomainAnmeldungHinterlegt0WirEmpfehlenEineVerteilungsregelAnhandDesActiveDirectory {
            get {
                return ResourceManager.GetString("RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineDomainAnmeldungHinterlegt0" +
                        "WirEmpfehlenEineVerteilungsregelAnhandDesActiveDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Für diesen Standort wurde eine Workgroup-Anmeldung hinterlegt.
        ///
        ///Vermutlich gibt es in dem Netzwerk keine Domäne, weshalb eine Verteilungsregel anhand des Active Directory nicht funktionieren wird.
        ///
        ///Wir empfehlen eine Verteilungsregel anhand eines IP-Bereichs oder ausgewählter Geräte..
        /// </summary>
        public static string RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineWorkgroupAnmeldungHinterlegt0VermutlichGibtEsInDemNetzwerkKeineDomäneWeshalbEineVerteilungsregelAnhandDesActiveDirectoryNichtFunktionierenWird0WirEmpfehlenEineVerteilungsregelAnhandEinesIPBereichsOderAusgewählterGeräte {
            get {
                return ResourceManager.GetString("RuleViewModel_UpdateWarningMessage_FürDiesenStandortWurdeEineWorkgroupAnmeldungHinterlegt0" +
                        "VermutlichGibtEsInDemNetzwerkKeineDomäneWeshalbEineVerteilungsregelAnhandDesAct" +
                        "iveDirectoryNichtFunktionierenWird0WirEmpfehlenEineVerteilungsregelAnhandEinesIP" +
                        "BereichsOderAusgewählterGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download erfolgreich.
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadErfolgreich {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Download fehlgeschlagen .
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadFehlgeschlagen {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation erfolgreich.
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationErfolgreich {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationErfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation fehlgeschlagen .
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationFehlgeschlagen {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationFehlgeschla" +
                        "gen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Bezeichnung.
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_KeineBezeichnung {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_KeineBezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht gestartet.
        /// </summary>
        public static string RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_NichtGestartet {
            get {
                return ResourceManager.GetString("RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_NichtGestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folgender Fehler ist beim Löschen der Container aufgetreten: {0}{1}.
        /// </summary>
        public static string Save_FolgenderFehlerIstBeimLöschenDerContainerAufgetreten01 {
            get {
                return ResourceManager.GetString("Save_FolgenderFehlerIstBeimLöschenDerContainerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folgender Fehler ist beim Löschen der Produkte aufgetreten: {0}{1}.
        /// </summary>
        public static string Save_FolgenderFehlerIstBeimLöschenDerProdukteAufgetreten01 {
            get {
                return ResourceManager.GetString("Save_FolgenderFehlerIstBeimLöschenDerProdukteAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichere Daten....
        /// </summary>
        public static string Save_SpeichereDaten {
            get {
                return ResourceManager.GetString("Save_SpeichereDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern.
        /// </summary>
        public static string SaveDecision {
            get {
                return ResourceManager.GetString("SaveDecision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausnahmeregeln speichern.
        /// </summary>
        public static string SaveExeptionRules {
            get {
                return ResourceManager.GetString("SaveExeptionRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das LogPaket wurde erfolgreich gespeichert.&lt;br&gt;Soll direkt eine E-Mail erstellt werden?.
        /// </summary>
        public static string SaveLogPackageAsync_DasLogPaketWurdeErfolgreichGespeichert0SollDirektEineEMailErstelltWerden {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_DasLogPaketWurdeErfolgreichGespeichert0SollDirektEineEMailErstelltW" +
                        "erden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogPaket.
        /// </summary>
        public static string SaveLogPackageAsync_LogPaket {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_LogPaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LogPaket Erstellt.
        /// </summary>
        public static string SaveLogPackageAsync_LogPaketErstellt {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_LogPaketErstellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sehr geehrte Damen und Herren,&lt;br&gt;&lt;br&gt;anbei mein LogPaket.&lt;br&gt;Ich nutze .
        /// </summary>
        public static string SaveLogPackageAsync_SehrGeehrteDamenUndHerren00AnbeiMeinLogPaket0IchNutze {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_SehrGeehrteDamenUndHerren00AnbeiMeinLogPaket0IchNutze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to und meine Webservice-Version ist die: .
        /// </summary>
        public static string SaveLogPackageAsync_UndMeineWebserviceVersionIstDie {
            get {
                return ResourceManager.GetString("SaveLogPackageAsync_UndMeineWebserviceVersionIstDie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan-Einstellungen.
        /// </summary>
        public static string Scan_Einstellungen {
            get {
                return ResourceManager.GetString("Scan_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan hinzufuegen.
        /// </summary>
        public static string Scan_hinzufuegen {
            get {
                return ResourceManager.GetString("Scan_hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan-Fortschritt regelmäßig an den Server übermitteln.
        /// </summary>
        public static string Scanfortschritt_regelmaessig_uebermitteln {
            get {
                return ResourceManager.GetString("Scanfortschritt_regelmaessig_uebermitteln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanner-Konfiguration.
        /// </summary>
        public static string Scanner_Konfiguration {
            get {
                return ResourceManager.GetString("Scanner_Konfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scanner-Priorität.
        /// </summary>
        public static string ScannerPriorität {
            get {
                return ResourceManager.GetString("ScannerPriorität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Alle Dateien.
        /// </summary>
        public static string ScanTreeItemView_AlleDateien {
            get {
                return ResourceManager.GetString("ScanTreeItemView_AlleDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option werden alle Dateien unabhängig von ihrem Inhalt und ihrer Dateierweiterung nach Viren bzw. unerwünschten Programmen durchsucht.
        ///Bitte beachten Sie, dass die Dateien &quot;Testarchiv.zip&quot; und &quot;EICAR.com&quot; im normalen Suchmodus nicht gefan [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ScanTreeItemView_AllFiles_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateienUnabhängigVonIhremInhaltUndIhrerDateierweiterungNachVirenBzwUnerwünschtenProgrammenDurchsucht {
            get {
                return ResourceManager.GetString("ScanTreeItemView_AllFiles_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateienUnabhängigVo" +
                        "nIhremInhaltUndIhrerDateierweiterungNachVirenBzwUnerwünschtenProgrammenDurchsuc" +
                        "ht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Archive.
        /// </summary>
        public static string ScanTreeItemView_Archive {
            get {
                return ResourceManager.GetString("ScanTreeItemView_Archive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Archive durchsuchen.
        /// </summary>
        public static string ScanTreeItemView_ArchiveDurchsuchen {
            get {
                return ResourceManager.GetString("ScanTreeItemView_ArchiveDurchsuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Caching aktivieren.
        /// </summary>
        public static string ScanTreeItemView_CachingAktivieren {
            get {
                return ResourceManager.GetString("ScanTreeItemView_CachingAktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dateien.
        /// </summary>
        public static string ScanTreeItemView_Dateien {
            get {
                return ResourceManager.GetString("ScanTreeItemView_Dateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dateierweiterungsliste verwenden.
        /// </summary>
        public static string ScanTreeItemView_DateierweiterungslisteVerwenden {
            get {
                return ResourceManager.GetString("ScanTreeItemView_DateierweiterungslisteVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mit Hilfe dieser Schaltfläche wird ein Dialogfenster aufgerufen, in dem alle Dateiendungen angezeigt werden, die bei einem Suchlauf im Modus &quot;Dateierweiterungsliste verwenden&quot; untersucht werden. Bei den Endungen sind Standardeinträge vorgegeben. Es lassen sich aber auch Einträge hinzufügen oder [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ScanTreeItemView_FileExtensions_OnMouseEnter_MitHilfeDieserSchaltflächeWirdEinDialogfensterAufgerufenInDemAlleDateiendungenAngezeigtWerdenDieBeiEinemSuchlaufImModusDateierweiterungslisteVerwendenUntersuchtWerdenBeiDenEndungenSindStandardeinträgeVorgegebenEsLassenSichAberAuchEinträgeHinzufügenOderEntfernen {
            get {
                return ResourceManager.GetString("ScanTreeItemView_FileExtensions_OnMouseEnter_MitHilfeDieserSchaltflächeWirdEinDialogfen" +
                        "sterAufgerufenInDemAlleDateiendungenAngezeigtWerdenDieBeiEinemSuchlaufImModusDa" +
                        "teierweiterungslisteVerwendenUntersuchtWerdenBeiDenEndungenSindStandardeinträgeV" +
                        "orgegebenEsLassenSichAberAuchEinträgeHinzufügenOderEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Intelligente Dateiauswahl.
        /// </summary>
        public static string ScanTreeItemView_IntelligenteDateiauswahl {
            get {
                return ResourceManager.GetString("ScanTreeItemView_IntelligenteDateiauswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. Anzahl Dateien:.
        /// </summary>
        public static string ScanTreeItemView_MaxAnzahlDateien {
            get {
                return ResourceManager.GetString("ScanTreeItemView_MaxAnzahlDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to max. Grösse (KB):.
        /// </summary>
        public static string ScanTreeItemView_MaxGrößeKB {
            get {
                return ResourceManager.GetString("ScanTreeItemView_MaxGrößeKB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max. Rekursionstiefe:.
        /// </summary>
        public static string ScanTreeItemView_MaxRekursionstiefe {
            get {
                return ResourceManager.GetString("ScanTreeItemView_MaxRekursionstiefe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option werden alle Dateien auf Netzalufwerken (gemappte Laufwerke) (wie z.B. Server-Volumes, Peer-Laufwerke etc.) überwacht..
        /// </summary>
        public static string ScanTreeItemView_MonitorNetworkDrives_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateienAufNetzalufwerkenGemappteLaufwerkeWieZBServerVolumesPeerLaufwerkeEtcÜberwacht {
            get {
                return ResourceManager.GetString("ScanTreeItemView_MonitorNetworkDrives_OnMouseEnter_BeiAktivierterOptionWerdenAlleDateien" +
                        "AufNetzalufwerkenGemappteLaufwerkeWieZBServerVolumesPeerLaufwerkeEtcÜberwacht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netzwerklaufwerke überwachen.
        /// </summary>
        public static string ScanTreeItemView_NetzwerklaufwerkeÜberwachen {
            get {
                return ResourceManager.GetString("ScanTreeItemView_NetzwerklaufwerkeÜberwachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option werden Archive durchsucht. Die komprimierten Dateien werden durchsucht, dekomprimiert und noch einmal durchsucht. Standardmäßig ist die Option deaktiviert. Die Archivsuche wird über die Rekursionstiefe, die Anzahl der zu durchsuchenden Dateien und die Archivgröße eingeschränkt. Sie können die maximale Re [rest of string was truncated]&quot;;.
        /// </summary>
        public static string ScanTreeItemView_ScanArchives_OnMouseEnter_BeiAktivierterOptionWerdenArchiveDurchsuchtDieKomprimiertenDateienWerdenDurchsuchtDekomprimiertUndNochEinmalDurchsuchtStandardmäßigIstDieOptionDeaktiviertDieArchivsucheWirdÜverDieRekursionstiefeDieAnzahlDerZuDurchsuchendenDateienUndDieArchivgrößeEingeschränktSieKönnenDieMaximaleRekursionstifeDieAnzahlDerZuScannendenDateienUndDieMaximaleArchivgrößeBestimmen {
            get {
                return ResourceManager.GetString("ScanTreeItemView_ScanArchives_OnMouseEnter_BeiAktivierterOptionWerdenArchiveDurchsuchtD" +
                        "ieKomprimiertenDateienWerdenDurchsuchtDekomprimiertUndNochEinmalDurchsuchtStand" +
                        "ardmäßigIstDieOptionDeaktiviertDieArchivsucheWirdÜverDieRekursionstiefeDieAnzah" +
                        "lDerZuDurchsuchendenDateienUndDieArchivgrößeEingeschränktSieKönnenDieMaximaleRe" +
                        "kursionstifeDieAnzahlDerZuScannendenDateienUndDieMaximaleArchivgrößeBestimmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option wird die Auswahl der zu prüfenden Dateien vollautomatisch vom Programm übernommen. Dies bedeutet, dass das Programm anhand des Inhalts einer Datei entscheidet, ob diese auf Viren und Unerwünschte Programme geprüft werden sollt oder nicht..
        /// </summary>
        public static string ScanTreeItemView_SmartExtensions_OnMouseEnter_BeiAktivierterOptionWirdDieAuswahlDerZuPrüfendenDateienVollautomatischVomProgrammÜbernommenDiesBedeutetDassDasProgrammAnhandDesInhaltsEinerDateiEntscheidetObDieseAufVirenUndUnerwünschteProgrammeGeprüftWerdenSollOderNicht {
            get {
                return ResourceManager.GetString("ScanTreeItemView_SmartExtensions_OnMouseEnter_BeiAktivierterOptionWirdDieAuswahlDerZuPr" +
                        "üfendenDateienVollautomatischVomProgrammÜbernommenDiesBedeutetDassDasProgrammAnh" +
                        "andDesInhaltsEinerDateiEntscheidetObDieseAufVirenUndUnerwünschteProgrammeGeprüf" +
                        "tWerdenSollOderNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei aktivierter Option werden nur Dateien mit einer vorgegebenen Endung durchsucht. Voreingestellt sind alle Dateitypen, die Viren und erwünschte Programme enthalten können. Die Liste lässt sich über die Schaltfläche &quot;Dateierweiterung&quot; manuell editieren..
        /// </summary>
        public static string ScanTreeItemView_UseFileExtensions_OnMouseEnter_BeiAktivierterOptionWerdenNurDateienMitEinerVorgegebenenEndungDurchsuchtVoreingestelltSindAlleDateitypenDieVirenUndErwünschteProgrammeEnthaltenKönnenDieListeLässtSichÜberDieSchaltflächeDateierweiterungManuellEditieren {
            get {
                return ResourceManager.GetString("ScanTreeItemView_UseFileExtensions_OnMouseEnter_BeiAktivierterOptionWerdenNurDateienMi" +
                        "tEinerVorgegebenenEndungDurchsuchtVoreingestelltSindAlleDateitypenDieVirenUndEr" +
                        "wünschteProgrammeEnthaltenKönnenDieListeLässtSichÜberDieSchaltflächeDateierweit" +
                        "erungManuellEditieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan.
        /// </summary>
        public static string ScanTreeItemViewModel_Scan {
            get {
                return ResourceManager.GetString("ScanTreeItemViewModel_Scan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausführungszeit.
        /// </summary>
        public static string ScheduledExecutionTime {
            get {
                return ResourceManager.GetString("ScheduledExecutionTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bei ausgeschalteten Geräten später erneut versuchen.
        /// </summary>
        public static string ScheduledInventoryView_BeiAusgeschaltetenGerätenSpäterErneutVersuchen {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_BeiAusgeschaltetenGerätenSpäterErneutVersuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Durchgeführt an folgenden Tagen.
        /// </summary>
        public static string ScheduledInventoryView_DurchgeführtAnFolgendenTagen {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_DurchgeführtAnFolgendenTagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einmal am Tag um.
        /// </summary>
        public static string ScheduledInventoryView_EinmalAmTag {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_EinmalAmTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enddatum.
        /// </summary>
        public static string ScheduledInventoryView_Enddatum {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_Enddatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Häufigkeit (am Tag).
        /// </summary>
        public static string ScheduledInventoryView_HäufigkeitAmTag {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_HäufigkeitAmTag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Startdatum.
        /// </summary>
        public static string ScheduledInventoryView_Startdatum {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_Startdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stunde(n).
        /// </summary>
        public static string ScheduledInventoryView_StundeN {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_StundeN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task anlegen.
        /// </summary>
        public static string ScheduledInventoryView_TaskAnlegen {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_TaskAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Typ der Inventarisierung.
        /// </summary>
        public static string ScheduledInventoryView_TypDerInventarisierung {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_TypDerInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wiederholt alle.
        /// </summary>
        public static string ScheduledInventoryView_WiederholtAlle {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_WiederholtAlle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wocheninventarisierung am Tag um.
        /// </summary>
        public static string ScheduledInventoryView_Wochen {
            get {
                return ResourceManager.GetString("ScheduledInventoryView_Wochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim erstellen der Aufgabe ist folgender Fehler aufgetreten: {0}{1}.
        /// </summary>
        public static string ScheduledInventoryViewModel_BeforeNextPage_BeimErstellenDerAufgabeIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_BeforeNextPage_BeimErstellenDerAufgabeIstFolgenderFehlerAuf" +
                        "getreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitplanung.
        /// </summary>
        public static string ScheduledInventoryViewModel_ScheduledInventoryViewModel_Zeitplanung {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ScheduledInventoryViewModel_Zeitplanung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einmalig.
        /// </summary>
        public static string ScheduledTaskFrequencyExtensions_GetReadableString_Einmalig {
            get {
                return ResourceManager.GetString("ScheduledTaskFrequencyExtensions_GetReadableString_Einmalig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Regelmäßig.
        /// </summary>
        public static string ScheduledTaskFrequencyExtensions_GetReadableString_Regelmäßig {
            get {
                return ResourceManager.GetString("ScheduledTaskFrequencyExtensions_GetReadableString_Regelmäßig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Häufigkeit.
        /// </summary>
        public static string ScheduledTaskListView_Häufigkeit {
            get {
                return ResourceManager.GetString("ScheduledTaskListView_Häufigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Host.
        /// </summary>
        public static string ScheduledTaskListView_Host {
            get {
                return ResourceManager.GetString("ScheduledTaskListView_Host", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kundennr.
        /// </summary>
        public static string ScheduledTaskListView_Kundennr {
            get {
                return ResourceManager.GetString("ScheduledTaskListView_Kundennr", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Letztes Ausführungsdatum.
        /// </summary>
        public static string ScheduledTaskListView_LetztesAusführungsdatum {
            get {
                return ResourceManager.GetString("ScheduledTaskListView_LetztesAusführungsdatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folgender Fehler ist beim Laden der Aufgaben aufgetreten: {0}{1}.
        /// </summary>
        public static string ScheduledTaskListViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAufgabenAufgetreten01 {
            get {
                return ResourceManager.GetString("ScheduledTaskListViewModel_Initialize_FolgenderFehlerIstBeimLadenDerAufgabenAufgetreten" +
                        "01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim löschen der ausgewählten Aufgabe ist folgender Fehler aufgetreten: &lt;br&gt;{0}&lt;br&gt;.
        /// </summary>
        public static string ScheduledTaskListViewModel_Remove_BeimLöschenDerAusgewähltenAufgabeIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("ScheduledTaskListViewModel_Remove_BeimLöschenDerAusgewähltenAufgabeIstFolgenderFehlerAu" +
                        "fgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wollen Sie die Aufgabe wirklich entfernen?.
        /// </summary>
        public static string ScheduledTaskListViewModel_Remove_WollenSieDieAufgabeWirklichEntfernen {
            get {
                return ResourceManager.GetString("ScheduledTaskListViewModel_Remove_WollenSieDieAufgabeWirklichEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zeitverzögerte Aufgabe entfernen.
        /// </summary>
        public static string ScheduledTaskListViewModel_Remove_ZeitverzögerteAufgabeEntfernen {
            get {
                return ResourceManager.GetString("ScheduledTaskListViewModel_Remove_ZeitverzögerteAufgabeEntfernen", resourceCulture);
            }
        }
    }
}
