namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string MonHardDriveCheckEditViewModel_LoadHardDrives_BeimLadenDerLaufwerkeIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHardDriveCheckEditViewModel_LoadHardDrives_BeimLadenDerLaufwerkeIstFolgenderFehlerAufgetreten01(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditViewModel_Save_BeimSpeichernDerChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHardDriveCheckEditViewModel_Save_BeimSpeichernDerChecksIstFolgenderFehlerAufgetreten01(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditViewModel_Save_BeimSpeichernDerZuweisungenDerChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHardDriveCheckEditViewModel_Save_BeimSpeichernDerZuweisungenDerChecksIstFolgenderFehlerAufgetreten01(), resourceCulture);
            }
        }
        
        public static string MonHttpCheckEditView_TimeoutInSekunden {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHttpCheckEditView_TimeoutInSekunden(), resourceCulture);
            }
        }
        
        public static string MonHttpCheckEditViewModel_WebseitenCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHttpCheckEditViewModel_WebseitenCheck(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_Benutzer {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_Benutzer(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_BitteAchtenSieDaraufDassDieHyperVÜberprüfung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_BitteAchtenSieDaraufDassDieHyperVÜberprüfung(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_FestspeicherGrenzwerte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_FestspeicherGrenzwerte(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_Hinweis {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_Hinweis(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_Hostname {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_Hostname(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_NichtVomZuÜberprüfendenHostOderEinerSeinerVirtuellenMaschinen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_NichtVomZuÜberprüfendenHostOderEinerSeinerVirtuellenMaschinen(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_Passwort {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_Passwort(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_ProzessorGrenzwerte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_ProzessorGrenzwerte(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_RAMGrenzwerte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_RAMGrenzwerte(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_SondernVonEinemUnabhängigenGerätAusgeführtWird {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_SondernVonEinemUnabhängigenGerätAusgeführtWird(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditView_VirtuelleMaschinen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditView_VirtuelleMaschinen(), resourceCulture);
            }
        }
        
        public static string MonHyperVCheckEditViewModel_HyperVCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVCheckEditViewModel_HyperVCheck(), resourceCulture);
            }
        }
        
        public static string MonHyperVMachineEditView_WMwareMaschine {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVMachineEditView_WMwareMaschine(), resourceCulture);
            }
        }
        
        public static string MonHyperVMachineEditViewModel_MonHyperVMachineEditViewModel_HyperVCheckVirtuelleMaschineEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVMachineEditViewModel_MonHyperVMachineEditViewModel_HyperVCheckVirtuelleMaschineEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineView_HyperVHost {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineView_HyperVHost(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineView_HyperVVMs {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineView_HyperVVMs(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineView_LadeVirtuelleMaschinen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineView_LadeVirtuelleMaschinen(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineView_RAMStandardGrenzwerteFürVMs {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineView_RAMStandardGrenzwerteFürVMs(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineViewModel_Initialize_BeimLadenDerHyperVHostsIstFolgenderFehlerAufgetrteten0102 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineViewModel_Initialize_BeimLadenDerHyperVHostsIstFolgenderFehlerAufgetrteten0102(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerEinstellungenDesHyperVHostsIstFolgenderFehlerAufgetrteten0102 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerEinstellungenDesHyperVHostsIstFolgenderFehlerAufgetrteten0102(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerHyperVVMsIstFolgenderFehlerAufgetrteten0102 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineViewModel_LoadMachines_BeimLadenDerHyperVVMsIstFolgenderFehlerAufgetrteten0102(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineViewModel_LoadMachines_EsKonntenKeineEinstellungenZumHyperVHostGeladenWerden {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineViewModel_LoadMachines_EsKonntenKeineEinstellungenZumHyperVHostGeladenWerden(), resourceCulture);
            }
        }
        
        public static string MonHyperVSelectMachineViewModel_MonHyperVSelectMachineViewModel_HyperVHostUndMaschinenAuswählen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonHyperVSelectMachineViewModel_MonHyperVSelectMachineViewModel_HyperVHostUndMaschinenAuswählen(), resourceCulture);
            }
        }
        
        public static string Monitoring {
            get {
                return ResourceManager.GetString(ResourceKeys.Monitoring(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_AllesSpeichern {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_AllesSpeichern(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_Checkpaket {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_Checkpaket(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_CheckpaketErstellen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_CheckpaketErstellen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_CheckpaketLöschen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_CheckpaketLöschen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_DirektZugewieseneGeräte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_DirektZugewieseneGeräte(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_Duplizieren {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_Duplizieren(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_LadeCheckpakete {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_LadeCheckpakete(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_NeueRegelbasierteZuweisung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_NeueRegelbasierteZuweisung(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_RegelbasierteZuweisungBearbeiten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_RegelbasierteZuweisungBearbeiten(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_RegelbasierteZuweisungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_RegelbasierteZuweisungen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_RegelbasierteZuweisungEntfernen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_RegelbasierteZuweisungEntfernen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_VerknüpfteChecksVerwalten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_VerknüpfteChecksVerwalten(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_ZugewieseneGeräte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_ZugewieseneGeräte(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_ZugewieseneGeräteBearbeiten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_ZugewieseneGeräteBearbeiten(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementView_ZugewiesenesGerätEntfernen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementView_ZugewiesenesGerätEntfernen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_AddBundleAssignment_Kopie(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_AddCheckBundle_NeuesCheckpaket {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_AddCheckBundle_NeuesCheckpaket(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_CopyBundleAssignment_Beim_Kopieren {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_CopyBundleAssignment_Beim_Kopieren(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Regelbasierte_Zuweisung_löschen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_DeleteBundleAssignment_Wollen_Sie(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Checkpaket_löschen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Checkpaket_löschen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Wollen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_DeleteCheckBundle_Wollen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerCheckpakete01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerCheckpakete01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerChecks01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerChecks01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerDynamischenZuweisungen01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerDynamischenZuweisungen01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZugewiesenenGeräte01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZugewiesenenGeräte01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungen01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungen01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungenZuDenGeräten01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_Initialize_FehlerBeimLadenDerZuweisungenZuDenGeräten01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckBundleManagementViewModel_MonitoringCheckBundleManagementViewModel_Checkpaketeverwaltung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckBundleManagementViewModel_MonitoringCheckBundleManagementViewModel_Checkpaketeverwaltung(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_AusgewählteVorlagenÜbernehmen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_AusgewählteVorlagenÜbernehmen(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_Auswahl {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_Auswahl(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_Festplatten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_Festplatten(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_Intervall {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_Intervall(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_Login {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_Login(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementView_Systeme {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementView_Systeme(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementViewModel_DeleteCheckTemplate_WollenSieDieAusgewählteCheckVorlageWirklichLöschen0DieseWirdDannAuchVonJedemGerätEntfernt {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementViewModel_DeleteCheckTemplate_WollenSieDieAusgewählteCheckVorlageWirklichLöschen0DieseWirdDannAuchVonJedemGerätEntfernt(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementViewModel_Initialize_FehlerBeimLadenDerCheckVorlagen01 {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementViewModel_Initialize_FehlerBeimLadenDerCheckVorlagen01(), resourceCulture);
            }
        }
        
        public static string MonitoringCheckTemplateManagementViewModel_KonfigurierteChecks {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringCheckTemplateManagementViewModel_KonfigurierteChecks(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_AlleServer {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_AlleServer(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_AlleSNMPGeräte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_AlleSNMPGeräte(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_KeineBackups {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_KeineBackups(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_ÜberwachteServer {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_ÜberwachteServer(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_ÜberwachteSNMPGeräte {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_ÜberwachteSNMPGeräte(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_VeralteteBackups {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_VeralteteBackups(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardView_VeralteteDBFullBackups {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardView_VeralteteDBFullBackups(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_Aktuell {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_Aktuell(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_LoadBackupState_BeimLadenDerBackupJobsIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_LoadBackupState_BeimLadenDerBackupJobsIstFolgenderFehlerAufgetreten(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_LoadSqlBackups_BeimLadenDerSQLBackupsIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_LoadSqlBackups_BeimLadenDerSQLBackupsIstFolgenderFehlerAufgetreten(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_LoadSqlDatabases_BeimLadenDerSQLDatenbankenIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_LoadSqlDatabases_BeimLadenDerSQLDatenbankenIstFolgenderFehlerAufgetreten(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_SetSnmp_NichtÜberwacht {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_SetSnmp_NichtÜberwacht(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_SetSnmp_Überwacht {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_SetSnmp_Überwacht(), resourceCulture);
            }
        }
        
        public static string MonitoringDashboardViewModel_Veraltet {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringDashboardViewModel_Veraltet(), resourceCulture);
            }
        }
        
        public static string MonitoringEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonitoringSetingsView__Min_60_Sekunden_ {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringSetingsView__Min_60_Sekunden_(), resourceCulture);
            }
        }
        
        public static string MonitoringSetingsView_Checkergebnisaufbewahrung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringSetingsView_Checkergebnisaufbewahrung(), resourceCulture);
            }
        }
        
        public static string MonitoringSettingspage_MonitoringSettingspage_MONITORING {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringSettingspage_MonitoringSettingspage_MONITORING(), resourceCulture);
            }
        }
        
        public static string MonitoringSettingsView_DeviceLastContactSettingDescription {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringSettingsView_DeviceLastContactSettingDescription(), resourceCulture);
            }
        }
        
        public static string MonitoringSettingsView_BrimeVanAutomatischImDashboardModusStarten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringSettingsView_BrimeVanAutomatischImDashboardModusStarten(), resourceCulture);
            }
        }
        
        public static string MonitoringShellPopupView_BitteBeachtenSieDassSichDasNeueMonitoringSystemMomentanNochInDerTestphaseBefindet {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellPopupView_BitteBeachtenSieDassSichDasNeueMonitoringSystemMomentanNochInDerTestphaseBefindet(), resourceCulture);
            }
        }
        
        public static string MonitoringShellPopupView_EsGibtKeineSchnittpunkteZumBisherigenMonitoringSystemcrawlerUndCo {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellPopupView_EsGibtKeineSchnittpunkteZumBisherigenMonitoringSystemcrawlerUndCo(), resourceCulture);
            }
        }
        
        public static string MonitoringShellPopupView_KennenSieSchonUnsereFacebookGruppe {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellPopupView_KennenSieSchonUnsereFacebookGruppe(), resourceCulture);
            }
        }
        
        public static string MonitoringShellPopupView_SieKönnenAlsoBeideSystemeAlsoUneingeschränktParallelNutzen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellPopupView_SieKönnenAlsoBeideSystemeAlsoUneingeschränktParallelNutzen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_BenachrichtigungsEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_BenachrichtigungsEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_CheckpaketeVerwalten {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_CheckpaketeVerwalten(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_ChecksVorkonfigurieren {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_ChecksVorkonfigurieren(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_CreateJob {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_CreateJob(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_Dashboard {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_Dashboard(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_Einstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_Einstellungen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_Home {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_Home(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_HyperV {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_HyperV(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_ImportAusAlterStruktur {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_ImportAusAlterStruktur(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_KonfigurierteChecksZuGerätVerknüpfen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_KonfigurierteChecksZuGerätVerknüpfen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_RMMAgentDashboard {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_RMMAgentDashboard(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_Sicherheit {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_Sicherheit(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_SkriptEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_SkriptEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_SQL {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_SQL(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_EvteTo {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_EvteTo(), resourceCulture);
            }
        }
        
        public static string MonitoringShellView_Vorlagen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellView_Vorlagen(), resourceCulture);
            }
        }
        
        public static string MonitoringShellViewModel_GetSelectedDeviceI3DWithCustomerI3D_Bitte_wählen_Sie_zuerst_ein_Gerät_aus {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellViewModel_GetSelectedDeviceI3DWithCustomerI3D_Bitte_wählen_Sie_zuerst_ein_Gerät_aus(), resourceCulture);
            }
        }
        
        public static string MonitoringShellViewModel_GetSelectedDeviceI3DWithCustomerI3D_BitteWählenSieEinGerätImBaumAus {
            get {
                return ResourceManager.GetString(ResourceKeys.MonitoringShellViewModel_GetSelectedDeviceI3DWithCustomerI3D_BitteWählenSieEinGerätImBaumAus(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_Abfrageintervall {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_Abfrageintervall(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_ClearList {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_ClearList(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_CustomNotification {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_CustomNotification(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_DisableJob {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_DisableJob(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_NotifyTheUserBeforeExecution {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_NotifyTheUserBeforeExecution(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_Parameters {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_Parameters(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_RemoveSelectedDevice {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_RemoveSelectedDevice(), resourceCulture);
            }
        }
        
        public static string MonJobEditView_SilentUninstallParameter {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEditView_SilentUninstallParameter(), resourceCulture);
            }
        }
        
        public static string MonJobEdtiView_SilentUninstallParameters {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobEdtiView_SilentUninstallParameters(), resourceCulture);
            }
        }
        
        public static string MonJobManagementView_SelectedJob {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementView_SelectedJob(), resourceCulture);
            }
        }
        
        public static string MonJobManagementViewModel_Delete_Sind_Sie_sicher__dass_Sie_den_ausgewählten_Job_löschen_wollen_ {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementViewModel_Delete_Sind_Sie_sicher__dass_Sie_den_ausgewählten_Job_löschen_wollen_(), resourceCulture);
            }
        }
        
        public static string MonJobManagementViewModel_NotEditableReason {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementViewModel_NotEditableReason(), resourceCulture);
            }
        }
        
        public static string MonJobManagementViewModel_NotEditableReason_MissingRight {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementViewModel_NotEditableReason_MissingRight(), resourceCulture);
            }
        }
        
        public static string MonJobManagementViewModel_NotEditableReason_NoCustomerAccess {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementViewModel_NotEditableReason_NoCustomerAccess(), resourceCulture);
            }
        }
        
        public static string MonJobManagementViewModel_NotEditableReason_Separator {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobManagementViewModel_NotEditableReason_Separator(), resourceCulture);
            }
        }
        
        public static string MonJobTypeTextConverter_Convert_Neustarten_Herunterfahren {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobTypeTextConverter_Convert_Neustarten_Herunterfahren(), resourceCulture);
            }
        }
        
        public static string MonJobTypeTextConverter_Convert_SupRemo_installieren_prüfen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobTypeTextConverter_Convert_SupRemo_installieren_prüfen(), resourceCulture);
            }
        }
        
        public static string MonJobTypeTextConverter_Convert_WakeOnLan_Paket_senden {
            get {
                return ResourceManager.GetString(ResourceKeys.MonJobTypeTextConverter_Convert_WakeOnLan_Paket_senden(), resourceCulture);
            }
        }
        
        public static string MonLoginFailedCheckEditView_AnzahlFehlversucheFürEinenFehler {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLoginFailedCheckEditView_AnzahlFehlversucheFürEinenFehler(), resourceCulture);
            }
        }
        
        public static string MonLoginFailedCheckEditView_AnzahlFehlversucheFürEineWarnung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLoginFailedCheckEditView_AnzahlFehlversucheFürEineWarnung(), resourceCulture);
            }
        }
        
        public static string MonLoginFailedCheckEditView_LoginCheckEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLoginFailedCheckEditView_LoginCheckEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonLoginFailedCheckEditViewModel_CanSave_DieAnzahlDerVersucheFürFehlerMüssenHöherLiegenAlsBeiWarnung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLoginFailedCheckEditViewModel_CanSave_DieAnzahlDerVersucheFürFehlerMüssenHöherLiegenAlsBeiWarnung(), resourceCulture);
            }
        }
        
        public static string MonLoginFailedCheckEditViewModel_FehlgeschlageneLoginversucheCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLoginFailedCheckEditViewModel_FehlgeschlageneLoginversucheCheck(), resourceCulture);
            }
        }
        
        public static string MonLostAndFoundTreeItemViewModel_Fundbüro {
            get {
                return ResourceManager.GetString(ResourceKeys.MonLostAndFoundTreeItemViewModel_Fundbüro(), resourceCulture);
            }
        }
        
        public static string MonMsBackupCheckEditView_AlterInTagenFürFehler {
            get {
                return ResourceManager.GetString(ResourceKeys.MonMsBackupCheckEditView_AlterInTagenFürFehler(), resourceCulture);
            }
        }
        
        public static string MonMsBackupCheckEditView_AlterInTagenFürWarnung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonMsBackupCheckEditView_AlterInTagenFürWarnung(), resourceCulture);
            }
        }
        
        public static string MonMsBackupCheckEditView_MSBackupEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonMsBackupCheckEditView_MSBackupEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonMsBackupCheckEditViewModel_MSBackupCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonMsBackupCheckEditViewModel_MSBackupCheck(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditView_OptionaleUpdatesBerücksichtigen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditView_OptionaleUpdatesBerücksichtigen(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditView_PatchesEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditView_PatchesEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditView_SchwellwertFehler {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditView_SchwellwertFehler(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditView_SchwellwertWarnung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditView_SchwellwertWarnung(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditView_TreiberupdatesBerücksichtigen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditView_TreiberupdatesBerücksichtigen(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditViewModel_AusstehendePatchesCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditViewModel_AusstehendePatchesCheck(), resourceCulture);
            }
        }
        
        public static string MonPatchesCheckEditViewModel_CanSave_DerSchwellwertFürWarnungMussUnterDemVonFehlerLiegen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPatchesCheckEditViewModel_CanSave_DerSchwellwertFürWarnungMussUnterDemVonFehlerLiegen(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditView_ActivateCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditView_ActivateCheck(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditView_SchwellwerteFürZuHoheAuslastung {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditView_SchwellwerteFürZuHoheAuslastung(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditViewModel_CanSave_DerCPUSchwellwertFürWarnungMussUnterDemVonFehlerLiegen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditViewModel_CanSave_DerCPUSchwellwertFürWarnungMussUnterDemVonFehlerLiegen(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditViewModel_CanSave_DerRAMSchwellwertFürWarnungMussUnterDemVonFehlerLiegen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditViewModel_CanSave_DerRAMSchwellwertFürWarnungMussUnterDemVonFehlerLiegen(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditViewModel_CanSave_Es_muss_mindestens_eine_Performanceprüfung_aktiviert_sein_ {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditViewModel_CanSave_Es_muss_mindestens_eine_Performanceprüfung_aktiviert_sein_(), resourceCulture);
            }
        }
        
        public static string MonPerformanceCheckEditViewModel_PerformanceCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPerformanceCheckEditViewModel_PerformanceCheck(), resourceCulture);
            }
        }
        
        public static string MonPingCheckEditView_PingEinstellungen {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPingCheckEditView_PingEinstellungen(), resourceCulture);
            }
        }
        
        public static string MonPingCheckEditViewModel_CanSave_Erfolgreich_ab_muss_kleiner_als_die_Zahl_der_Versuche_sein {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPingCheckEditViewModel_CanSave_Erfolgreich_ab_muss_kleiner_als_die_Zahl_der_Versuche_sein(), resourceCulture);
            }
        }
        
        public static string MonPingCheckEditViewModel_CanSave_Versuche_müssen_größer_0_sein_ {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPingCheckEditViewModel_CanSave_Versuche_müssen_größer_0_sein_(), resourceCulture);
            }
        }
        
        public static string MonPingCheckEditViewModel_CanSave_Warnung_ab_muss_kleiner_als_Erfolgreich_ab_sein {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPingCheckEditViewModel_CanSave_Warnung_ab_muss_kleiner_als_Erfolgreich_ab_sein(), resourceCulture);
            }
        }
        
        public static string MonPingCheckEditViewModel_PingCheck {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPingCheckEditViewModel_PingCheck(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_Aktiv {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_Aktiv(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_CheckKonfiguration {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_CheckKonfiguration(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_DisplayName {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_DisplayName(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_EigenesFeld {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_EigenesFeld(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_ExitCodeError {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_ExitCodeError(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_ExitCodeSuccess {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_ExitCodeSuccess(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_ExitCodeWarning {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_ExitCodeWarning(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_LinuxExitHinweis {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_LinuxExitHinweis(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_SelectScriptFromScriptLibrary {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_SelectScriptFromScriptLibrary(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_Skript {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_Skript(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_Value {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_Value(), resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditView_ValueType {
            get {
                return ResourceManager.GetString(ResourceKeys.MonPowershellCheckEditView_ValueType(), resourceCulture);
            }
        }
    }
}
