namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        public static string ModulesTreeItemViewModel_OnInitialize_DieAntiRootKitKomponenteIstNichtAufDemSystemInstalliert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_DieAntiRootKitKomponenteIstNichtAufDemSyst" +
                        "eminstalliert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_DieShellExtensionIstAufDemSystemInstalliert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_DieShellExtensionIstAufDemSystemInstalliert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_DieShellExtensionIstNichtAufDemSystemInstalliert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_DieShellExtensionIstNichtAufDemSystemInsta" +
                        "lliert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_DieUSBDeviceProtectionIstGestoppt {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_DieUSBDeviceProtectionIstGestoppt", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_DieUSBDeviceProtectionWurdeNichtInstalliert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_DieUSBDeviceProtectionWurdeNichtInstalliert" +
                        "", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_PermanenteÜberwachungAllerEinUndAusgehendenEmailsPOP3IMPAPSMTPInklusiveIhrerAnhänge {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_PermanenteÜberwachungAllerEinUndAusgehendenEm" +
                        "ailsPOP3IMPAPSMTPInklusiveIhrerAnhänge", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitialize_UnbekannterStatus {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitialize_UnbekannterStatus", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_EchtzeitschutzAktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_EchtzeitschutzAktiviert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_EchtzeitschutzDeaktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_EchtzeitschutzDeaktiviert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenBietetWebbrowsernPermanentenSchutzVorVirenUndMalwareMitDerDalrotiaSuchengine {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenBietetWebbrowsern" +
                        "PermanentenSchutzVorVirenUndMalwareMitDerDalrotiaSuchengine", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenDamitErkennenSieVirenUndMalwareDieSichImSystemVerstecken {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenDamitErkennenSieV" +
                        "irenUndMalwareDieSichImSystemVerstecken", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenDamitÜberprüfenSieDateienUndVerzeichnisseDirektImWindowsExplorerAufVirenUndMalware {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenDamitÜberprüfenS" +
                        "ieDateienUndVerzeichnisseDirektImWindowsExplorerAufVirenUndMalware", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenPermanenteÜberwachungAllerEinUndAusgehendenEmailsPOP3IMPAPSMTPInklusiveIhrerAnhänge {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_InstallierenPermanenteÜberwach" +
                        "ungAllerEinUndAusgehendenEmailsPOP3IMPAPSMTPInklusiveIhrerAnhänge", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenBietetWebbrowsernPermanentenSchutzVorVirenUndMalwareMitDerDalrotiaSuchengine {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenBietetWebbrow" +
                        "sernPermanentenSchutzVorVirenUndMalwareMitDerDalrotiaSuchengine", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenDamitErkennenSieVirenUndMalwareDieSichImSystemVerstecken {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenDamitErkenne" +
                        "nSieVirenUndMalwareDieSichImSystemVerstecken", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenDamitÜberprüfenSieDateienUndVerzeichnisseDirektImWindowsExplorerAufVirenUndMalware {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenDamitÜberprüf" +
                        "enSieDateienUndVerzeichnisseDirektImWindowsExplorerAufVirenUndMalware", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenPermanenteÜberwachungAllerEinUndAusgehendenEmailsPOP3IMPAPSMTPInklusiveIhrerAnhänge {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_NichtInstallierenPermanenteÜb" +
                        "erwachungAllerEinUndAusgehendenEmailsPOP3IMPAPSMTPInklusiveIhrerAnhänge", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_PlanerAktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_PlanerAktiviert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_PlanerDeaktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_PlanerDeaktiviert", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_USBDeviceProtectionAktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_USBDeviceProtectionAktiviert" +
                        "", resourceCulture);
            }
        }
        public static string ModulesTreeItemViewModel_OnInitializeForInstallation_USBDeviceProtectionDeaktiviert {
            get {
                return ResourceManager.GetString("ModulesTreeItemViewModel_OnInitializeForInstallation_USBDeviceProtectionDeaktivier" +
                        "t", resourceCulture);
            }
        }
        public static string MonActivityDateToFancyString_Convert_Gestern_um_ {
            get {
                return ResourceManager.GetString("MonActivityDateToFancyString_Convert_Gestern_um_", resourceCulture);
            }
        }
        public static string MonActivityDateToFancyString_Convert_Heute_um_ {
            get {
                return ResourceManager.GetString("MonActivityDateToFancyString_Convert_Heute_um_", resourceCulture);
            }
        }
        public static string MonActivityFeedTargetTypeToStringConverter_Convert_Check {
            get {
                return ResourceManager.GetString("MonActivityFeedTargetTypeToStringConverter_Convert_Check", resourceCulture);
            }
        }
        public static string MonActivityFeedTargetTypeToStringConverter_Convert_Deployment_Job {
            get {
                return ResourceManager.GetString("MonActivityFeedTargetTypeToStringConverter_Convert_Deployment_Job", resourceCulture);
            }
        }
        public static string MonActivityFeedTargetTypeToStringConverter_Convert_Direct_Now {
            get {
                return ResourceManager.GetString("MonActivityFeedTargetTypeToStringConverter_Convert_Direct_Now", resourceCulture);
            }
        }
        public static string MonActivityKind_CheckEdit {
            get {
                return ResourceManager.GetString("MonActivityKind_CheckEdit", resourceCulture);
            }
        }
        public static string MonActivityKind_CheckExecution {
            get {
                return ResourceManager.GetString("MonActivityKind_CheckExecution", resourceCulture);
            }
        }
        public static string MonActivityKind_Development {
            get {
                return ResourceManager.GetString("MonActivityKind_Development", resourceCulture);
            }
        }
        public static string MonActivityKind_DirectNowSession {
            get {
                return ResourceManager.GetString("MonActivityKind_DirectNowSession", resourceCulture);
            }
        }
        public static string MonActivityKind_Inventory {
            get {
                return ResourceManager.GetString("MonActivityKind_Inventory", resourceCulture);
            }
        }
        public static string MonActivityKind_Monitoring {
            get {
                return ResourceManager.GetString("MonActivityKind_Monitoring", resourceCulture);
            }
        }
        public static string MonActivityKind_Patch_Management {
            get {
                return ResourceManager.GetString("MonActivityKind_Patch_Management", resourceCulture);
            }
        }
        public static string MonActivityKind_Security {
            get {
                return ResourceManager.GetString("MonActivityKind_Security", resourceCulture);
            }
        }
        public static string MonActivityKind_SupRemo {
            get {
                return ResourceManager.GetString("MonActivityKind_SupRemo", resourceCulture);
            }
        }
        public static string MonActivityKindToLocalizedStringConverter_Add_ {
            get {
                return ResourceManager.GetString("MonActivityKindToLocalizedStringConverter_Add_", resourceCulture);
            }
        }
        public static string MonActivityKindToLocalizedStringConverter_Deleted {
            get {
                return ResourceManager.GetString("MonActivityKindToLocalizedStringConverter_Deleted", resourceCulture);
            }
        }
        public static string MonActivityKindToLocalizedStringConverter_Edit {
            get {
                return ResourceManager.GetString("MonActivityKindToLocalizedStringConverter_Edit", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_Convert_Check_ausgeführt {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_Convert_Check_ausgeführt", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_Convert_Check_bearbeitet {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_Convert_Check_bearbeitet", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_Convert_DirectNow_Session_gestartet {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_Convert_DirectNow_Session_gestartet", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_Convert_Inventarisierung {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_Convert_Inventarisierung", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_Convert_SupRemo_Session_gestartet {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_Convert_SupRemo_Session_gestartet", resourceCulture);
            }
        }
        public static string MonActivityKindToStringConverter_SettingsChange {
            get {
                return ResourceManager.GetString("MonActivityKindToStringConverter_SettingsChange", resourceCulture);
            }
        }
        public static string MonAllCustomersTreeItemViewModel_GesamtübersichtAlleKunden {
            get {
                return ResourceManager.GetString("MonAllCustomersTreeItemViewModel_GesamtübersichtAlleKunden", resourceCulture);
            }
        }
        public static string MonAntivirusCheckEditView_CheckName {
            get {
                return ResourceManager.GetString("MonAntivirusCheckEditView_CheckName", resourceCulture);
            }
        }
        public static string MonAntivirusCheckEditView_GDataCheckSignatureViaSecurityCenterOnClients {
            get {
                return ResourceManager.GetString("MonAntivirusCheckEditView_GDataCheckSignatureViaSecurityCenterOnClients", resourceCulture);
            }
        }
        public static string MonAntivirusCheckEditView_OnlyDetectManageableAntivirus {
            get {
                return ResourceManager.GetString("MonAntivirusCheckEditView_OnlyDetectManageableAntivirus", resourceCulture);
            }
        }
        public static string MonAntivirusCheckEditView_WindowsDefenderIgnorieren {
            get {
                return ResourceManager.GetString("MonAntivirusCheckEditView_WindowsDefenderIgnorieren", resourceCulture);
            }
        }
        public static string MonAntivirusCheckEditViewModel_AntivirusCheck {
            get {
                return ResourceManager.GetString("MonAntivirusCheckEditViewModel_AntivirusCheck", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_AbsoluteWerte {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_AbsoluteWerte", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_AnwendungNeustarten {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_AnwendungNeustarten", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_AnwendungStartenWennSieNichtLäuft {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_AnwendungStartenWennSieNichtLäuft", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_Fehler {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_Fehler", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_KompletterPfadDerExeDatei {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_KompletterPfadDerExeDatei", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_OptionaleParameterFürDenStart {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_OptionaleParameterFürDenStart", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditView_Threshold {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditView_Threshold", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditViewModel_CanSave_DerNameDerAnwendungMussBefülltSein {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditViewModel_CanSave_DerNameDerAnwendungMussBefülltSein", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditViewModel_CanSave_DerPfadFürDasSelfHealingDarfNichtLeerSein {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditViewModel_CanSave_DerPfadFürDasSelfHealingDarfNichtLeerSein", resourceCulture);
            }
        }
        public static string MonApplicationCheckEditViewModel_CanSave_DerWertFürFehlerMussÜberDemFürWarnungLiegen {
            get {
                return ResourceManager.GetString("MonApplicationCheckEditViewModel_CanSave_DerWertFürFehlerMussÜberDemFürWarnungLiege" +
                        "n", resourceCulture);
            }
        }
        public static string Monate {
            get {
                return ResourceManager.GetString("Monate", resourceCulture);
            }
        }
        public static string Monatlich {
            get {
                return ResourceManager.GetString("Monatlich", resourceCulture);
            }
        }
        public static string MonBackupCheckEditView_BackupEinstellungen {
            get {
                return ResourceManager.GetString("MonBackupCheckEditView_BackupEinstellungen", resourceCulture);
            }
        }
        public static string MonBackupCheckEditView_JobGUID {
            get {
                return ResourceManager.GetString("MonBackupCheckEditView_JobGUID", resourceCulture);
            }
        }
        public static string MonBackupCheckEditView_SQLBenutzer {
            get {
                return ResourceManager.GetString("MonBackupCheckEditView_SQLBenutzer", resourceCulture);
            }
        }
        public static string MonBackupCheckEditView_SQLPasswort {
            get {
                return ResourceManager.GetString("MonBackupCheckEditView_SQLPasswort", resourceCulture);
            }
        }
        public static string MonBackupCheckEditView_WindowsAuthentifizierungVerwenden {
            get {
                return ResourceManager.GetString("MonBackupCheckEditView_WindowsAuthentifizierungVerwenden", resourceCulture);
            }
        }
        public static string MonBackupCheckEditViewModel_BackupCheck {
            get {
                return ResourceManager.GetString("MonBackupCheckEditViewModel_BackupCheck", resourceCulture);
            }
        }
        public static string MonBackupCheckEditViewModel_CanSave_DasSQLPasswortMussGesetztSein {
            get {
                return ResourceManager.GetString("MonBackupCheckEditViewModel_CanSave_DasSQLPasswortMussGesetztSein", resourceCulture);
            }
        }
        public static string MonBackupCheckEditViewModel_CanSave_DerSQLBenutzerMussAngegebenWerden {
            get {
                return ResourceManager.GetString("MonBackupCheckEditViewModel_CanSave_DerSQLBenutzerMussAngegebenWerden", resourceCulture);
            }
        }
        public static string MonBackupCheckEditViewModel_CanSave_DieJobGUIDMussBefülltSein {
            get {
                return ResourceManager.GetString("MonBackupCheckEditViewModel_CanSave_DieJobGUIDMussBefülltSein", resourceCulture);
            }
        }
        public static string MonBackupCheckEditViewModel_LoadBackupJobs_BeimLadenDerBackupsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonBackupCheckEditViewModel_LoadBackupJobs_BeimLadenDerBackupsIstFolgenderFehlerAu" +
                        "ftreten01", resourceCulture);
            }
        }
        public static string MonBundleToDevicesViewModel_CheckpaketGeräteZuweisen {
            get {
                return ResourceManager.GetString("MonBundleToDevicesViewModel_CheckpaketGeräteZuweisen", resourceCulture);
            }
        }
        public static string MonBundleToDevicesViewModel_LoadAssignedDevices_BeimLadenDerZugewiesenenGeräteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonBundleToDevicesViewModel_LoadAssignedDevices_BeimLadenDerZugewiesenenGeräteIst" +
                        "FolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        public static string MonBundleToDevicesViewModel_Save_BeimLöschenDerAltenZuweisungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonBundleToDevicesViewModel_Save_BeimLöschenDerAltenZuweisungenIstFolgenderFehlerA" +
                        "ufgetreten01", resourceCulture);
            }
        }
        public static string MonBundleToDevicesViewModel_Save_BeimSpeichernDerZuweisungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonBundleToDevicesViewModel_Save_BeimSpeichernDerZuweisungenIstFolgenderFehlerAufg" +
                        "etreten01", resourceCulture);
            }
        }
        public static string MonBundleToDevicesViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonBundleToDevicesViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagen" +
                        "IstEinFehlerAufgetreten01", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Das_Modell {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Das_Modell", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Hersteller {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Hersteller", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Standortname {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Der_Standortname", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Gerätenummer {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Gerätenummer", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Kundennummer {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Kundennummer", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Nummer {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Nummer", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Rolle {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_Die_Standort_Rolle", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_UnbekanntesFilterZiel {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTargetConverter_Convert_UnbekanntesFilterZiel", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_BeginntNichtMit {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_BeginntNichtMit", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EndetNichtMit {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EndetNichtMit", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EnthältNicht {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_EnthältNicht", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstGleich {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstGleich", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstNicht {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_IstNicht", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_UnbekannterFilterTyp {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterConditionTypeConverter_Convert_UnbekannterFilterTyp", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_EntwederOder {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_EntwederOder", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Oder {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Oder", resourceCulture);
            }
        }
        public static string MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Und {
            get {
                return ResourceManager.GetString("MonCheckBundleAssignmentFilterGroupLabelConverter_Convert_Und", resourceCulture);
            }
        }
        public static string MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_Initialize_BeimLadenDerGerät" +
                        "eIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        public static string MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_OhneStandort {
            get {
                return ResourceManager.GetString("MonCheckBundleToDeviceCustomerNoSiteTreeItemViewModel_OhneStandort", resourceCulture);
            }
        }
        public static string MonCheckBundleToDeviceCustomerSiteTreeItemViewModel_Initialize_BeimLadenDerGeräteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonCheckBundleToDeviceCustomerSiteTreeItemViewModel_Initialize_BeimLadenDerGerätei" +
                        "stFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        public static string MonCheckEditBaseViewModel_InitializeEdit_EsIstEinFehlerBeimBearbeitenDesChecksAufgetreten0BitteLöschenSieDenCheckUndErstellenIhnNeu {
            get {
                return ResourceManager.GetString("MonCheckEditBaseViewModel_InitializeEdit_EsIstEinFehlerBeimBearbeitenDesCheckAufge" +
                        "treten0BitteLöschenSieDenCheckUndErstellenIhnNeu", resourceCulture);
            }
        }
        public static string MonCheckEditBaseViewModel_Save_BeimSpeichernDerZuweisungDesChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonCheckEditBaseViewModel_Save_BeimSpeichernDerZuweisungDesChecksIstFolgenderFehle" +
                        "rAufgetreten01", resourceCulture);
            }
        }
        public static string MonCheckEditBaseViewModel_Save_BeimSpeichernDesChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonCheckEditBaseViewModel_Save_BeimSpeichernDesChecksIstFolgenderFehlerAufgetreten0" +
                        "1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke_Duplicate_1_ {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke_Duplicate_1_", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Alle_Laufwerke_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Andwendung1CheckSchlägt2FehlWennDieAnwendungNichtLäuft0 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Andwendung1CheckSchlägt2FehlWennDieAnwendun" +
                        "gNichtLäuft0", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_AnzahlAusstehendePatchesFürWarnung0FürFehler1 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_AnzahlAusstehendePatchesFürWarnung0FürFehle" +
                        "r1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_AnzahlFehlversucheFürWarnung0FürFehler1 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_AnzahlFehlversucheFürWarnung0FürFehler1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_AnzahlÜberwachterDienste01 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_AnzahlÜberwachterDienste01", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_CLI_Pfad___0_ {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_CLI_Pfad___0_", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_CPUWarnungAb {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_CPUWarnungAb", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_EswerdenAlleJobsÜberwacht {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_EswerdenAlleJobsÜberwacht", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_FehlerAb {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_FehlerAb", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_FührtEinPowershellSkriptAus {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_FührtEinPowershellSkriptAus", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_FührtEinSQLSkriptAufDemServer0AufDerDatenbank1Aus {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_FührtEinSQLSkriptAufDemServer0AufDerDatenba" +
                        "nk1Aus", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Laufwerk0 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Laufwerk0", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_LogName0EventID1Quelle2Typ3 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_LogName0EventID1Quelle2Typ3", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Nicht {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Nicht", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Nicht2 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Nicht2", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_RAMWarnungAb {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_RAMWarnungAb", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ÜberprüftObEinAntivirenprogrammInstalliertIstWindowsDefenderWird0Ignoriert {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ÜberprüftObEinAntivirenprogrammInstalliertI" +
                        "stWindowsDefenderWird0Ignoriert", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Überwacht_den_Zustand_des_Securepoint_Systems_ {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Überwacht_den_Zustand_des_Securepoint_System" +
                        "s.", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Überwacht01MaschineNUnd2LUNsAufDiesemRechner {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Überwacht01MaschineNUnd2LUNsAufDiesemRechn" +
                        "er", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Überwacht0Und1MaschineNAufDiesemRechner {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Überwacht0Und1MaschineNAufDiesemRechner", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ÜberwachtAlleFestplattenAufAnzeichenFürZukünftigeProbleme {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ÜberwachtAlleFestplattenAufAnzeichenFürZuk" +
                        "ünftigeProbleme", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ÜberwachtDenJobMitDerID0 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ÜberwachtDenJobMitDerID0", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ÜberwachtDieSNMPVerbindungZuVerschiedenenGeräten {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ÜberwachtDieSNMPVerbindungZuVerschiedenenGe" +
                        "räten", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ueberwacht_alle_geschuetzten_Elemente_des_Geraets {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ueberwacht_alle_geschuetzten_Elemente_des_Ge" +
                        "raets", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_ueberwacht_das_ausgewaehlte_geschuetztes_Element {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_ueberwacht_das_ausgewaehlte_geschuetztes_El" +
                        "ement", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_UnbekannterSensor {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_UnbekannterSensor", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_VerbleibendeTageFürWarnung0FürFehler1 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_VerbleibendeTageFürWarnung0FürFehler1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_VerstricheneTageFürWarnung0FürFehler1 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_VerstricheneTageFürWarnung0FürFehler1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Webseite0VerbleibendeTageFürWarnung1FürFehler2 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Webseite0VerbleibendeTageFürWarnung1FürFehl" +
                        "er2", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Ziel0 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Ziel0", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetCheckDescription_Ziel0TimeoutInSekunden1 {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetCheckDescription_Ziel0TimeoutInSekunden1", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_GetViewModel_FehlerUnbekannterCheckTyp {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_GetViewModel_FehlerUnbekannterCheckTyp", resourceCulture);
            }
        }
        public static string MonCheckEditHelper_Überwacht_FalconSecure_Sicherheitsmetriken_für_Geräte_und_Kunden {
            get {
                return ResourceManager.GetString("MonCheckEditHelper_Überwacht_FalconSecure_Sicherheitsmetriken_für_Geräte_und_Kunden", resourceCulture);
            }
        }
        public static string MonCheckEditHelperStarttypautomatisch {
            get {
                return ResourceManager.GetString("MonCheckEditHelperStarttypautomatisch", resourceCulture);
            }
        }
        public static string MonCheckGlobalCustomerTreeItemViewModel_GlobaleEinstellungen {
            get {
                return ResourceManager.GetString("MonCheckGlobalCustomerTreeItemViewModel_GlobaleEinstellungen", resourceCulture);
            }
        }
        public static string MonCheckInputToDescriptionConverter_Convert_SensorUnbekannt {
            get {
                return ResourceManager.GetString("MonCheckInputToDescriptionConverter_Convert_SensorUnbekannt", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Alle10Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Alle10Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Alle30Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Alle30Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Alle3Stunden {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Alle3Stunden", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Alle5Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Alle5Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Alle6Stunden {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Alle6Stunden", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_Jede_Minute {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_Jede_Minute", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_JedeStunde {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_JedeStunde", resourceCulture);
            }
        }
        public static string MonCheckIntervalConverter_Convert_UnbekanntesIntervall {
            get {
                return ResourceManager.GetString("MonCheckIntervalConverter_Convert_UnbekanntesIntervall", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_Alle10Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_Alle10Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_Alle30Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_Alle30Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_Alle3Stunden {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_Alle3Stunden", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_Alle5Minuten {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_Alle5Minuten", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_Alle6Stunden {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_Alle6Stunden", resourceCulture);
            }
        }
        public static string MonCheckIntervalView_JedeStunde {
            get {
                return ResourceManager.GetString("MonCheckIntervalView_JedeStunde", resourceCulture);
            }
        }
        public static string MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort {
            get {
                return ResourceManager.GetString("MonCheckNoCustomerSiteTreeItemViewModel_OhneStandort", resourceCulture);
            }
        }
        public static string MonCheckTypeConverter_Convert_Letzter_Kontakt_Check {
            get {
                return ResourceManager.GetString("MonCheckTypeConverter_Convert_Letzter_Kontakt_Check", resourceCulture);
            }
        }
        public static string MonCheckTypeConverter_Convert_UnbekannterCheck {
            get {
                return ResourceManager.GetString("MonCheckTypeConverter_Convert_UnbekannterCheck", resourceCulture);
            }
        }
        public static string MonCheckTypeToLocalizedStringConverter_Convert_AnbieterGarantie {
            get {
                return ResourceManager.GetString("MonCheckTypeToLocalizedStringConverter_Convert_AnbieterGarantie", resourceCulture);
            }
        }
    }
}
