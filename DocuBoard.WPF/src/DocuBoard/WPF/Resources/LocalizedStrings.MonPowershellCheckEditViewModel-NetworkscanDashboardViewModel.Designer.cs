namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string MonPowershellCheckEditViewModel_CanSave_Alle_Pflichtfelder_müssen_befüllt_sein_ {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_CanSave_Alle Pflichtfelder müssen befüllt" +
                        " sein.", resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditViewModel_CanSave_DasSelfHealingSkriptMussBefülltSein {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_CanSave_DasSelfHealingSkriptMussBefülltS" +
                        "ein", resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditViewModel_CanSave_DasSkriptMussBefülltSein {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_CanSave_DasSkriptMussBefülltSein", resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditViewModel_CanSave_DieExitCodesMüssenSichUnterscheiden {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_CanSave_DieExitCodesMüssenSichUnterscheid" +
                        "en", resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditViewModel_CanSave_DieSelfHealingExitCodesMüssenSichUnterscheiden {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_CanSave_DieSelfHealingExitCodesMüssenSich" +
                        "Unterscheiden", resourceCulture);
            }
        }
        
        public static string MonPowershellCheckEditViewModel_PowershellCheck {
            get {
                return ResourceManager.GetString("MonPowershellCheckEditViewModel_PowershellCheck", resourceCulture);
            }
        }
        
        public static string MonScriptParameterUsageToTooltipConverter_NichtInSkriptGefunden {
            get {
                return ResourceManager.GetString("MonScriptParameterUsageToTooltipConverter_NichtInSkriptGefunden", resourceCulture);
            }
        }
        
        public static string MonScriptViewModel_AllReturnParameters {
            get {
                return ResourceManager.GetString("MonScriptViewModel_AllReturnParameters", resourceCulture);
            }
        }
        
        public static string MonScriptViewModel_ExitMissingHint {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ExitMissingHint", resourceCulture);
            }
        }
        
        public static string MonScriptViewModel_ScriptTypeChangeConfirmation {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ScriptTypeChangeConfirmation", resourceCulture);
            }
        }
        
        public static string MonScriptViewModel_ScriptTypeChangeWarningMessage {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ScriptTypeChangeWarningMessage", resourceCulture);
            }
        }
        
        public static string MonScriptViewModel_ScriptTypeChangeWarningTitle {
            get {
                return ResourceManager.GetString("MonScriptViewModel_ScriptTypeChangeWarningTitle", resourceCulture);
            }
        }
        
        public static string MonSmartCheckEditView_InfoText {
            get {
                return ResourceManager.GetString("MonSmartCheckEditView_InfoText", resourceCulture);
            }
        }
        
        public static string MonSNMPCheckEditView_CommunityString {
            get {
                return ResourceManager.GetString("MonSNMPCheckEditView_CommunityString", resourceCulture);
            }
        }
        
        public static string MonSNMPCheckEditView_IPAdresse {
            get {
                return ResourceManager.GetString("MonSNMPCheckEditView_IPAdresse", resourceCulture);
            }
        }
        
        public static string MonSNMPCheckEditView_Zugänge {
            get {
                return ResourceManager.GetString("MonSNMPCheckEditView_Zugänge", resourceCulture);
            }
        }
        
        public static string MonSourceKindToStringConverter_Convert_Monitoring {
            get {
                return ResourceManager.GetString("MonSourceKindToStringConverter_Convert_Monitoring", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_AusZwischenablageEinfuegen {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_AusZwischenablageEinfuegen", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_ConnectionStringAngeben {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_ConnectionStringAngeben", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_Datenbank {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_Datenbank", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_Query {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_Query", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_Server {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_Server", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_SQLCheck {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_SQLCheck", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_SQLZugangsdaten {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_SQLZugangsdaten", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_StandardportVerwenden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_StandardportVerwenden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_TimeoutInSekunden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_TimeoutInSekunden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_Verbindungsdaten {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_Verbindungsdaten", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_VerbindungsdatenEinzelnAngeben {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_VerbindungsdatenEinzelnAngeben", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditView_WindowsAuthentifizierung {
            get {
                return ResourceManager.GetString("MonSqlCheckEditView_WindowsAuthentifizierung", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_BitteGebenSieDieSQLQueryEin {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_BitteGebenSieDieSQLQueryEin", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_DasPasswortMussAngegebenWerden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_DasPasswortMussAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_DerConnectionStringMussBefülltWerden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_DerConnectionStringMussBefülltWerden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_DerServerMussAngegebenWerden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_DerServerMussAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_DerUsernameMussAngegebenWerden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_DerUsernameMussAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_CanSave_DieDatenbankMussAngegebenWerden {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_CanSave_DieDatenbankMussAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_LoadDatabases_BeimLadenDerSQLDatenbankenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_LoadDatabases_BeimLadenDerSQLDatenbankenIstFolg" +
                        "enderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_LoadDatabases_Lade_SQL_Datenbanken___ {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_LoadDatabases_Lade_SQL_Datenbanken___", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_LoadInstances_BeimLadenDerSQLServerIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_LoadInstances_BeimLadenDerSQLServerIstFolgende" +
                        "rFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonSqlCheckEditViewModel_LoadInstances_Lade_SQL_Instanzen___ {
            get {
                return ResourceManager.GetString("MonSqlCheckEditViewModel_LoadInstances_Lade_SQL_Instanzen___", resourceCulture);
            }
        }
        
        public static string MonSslCheckEditView_AnzahlRestlicheTageFürFehler {
            get {
                return ResourceManager.GetString("MonSslCheckEditView_AnzahlRestlicheTageFürFehler", resourceCulture);
            }
        }
        
        public static string MonSslCheckEditView_AnzahlRestlicheTageFürWarnung {
            get {
                return ResourceManager.GetString("MonSslCheckEditView_AnzahlRestlicheTageFürWarnung", resourceCulture);
            }
        }
        
        public static string MonSslCheckEditView_SSLCheckEinstellungen {
            get {
                return ResourceManager.GetString("MonSslCheckEditView_SSLCheckEinstellungen", resourceCulture);
            }
        }
        
        public static string MonSslCheckEditViewModel_SSLCheck {
            get {
                return ResourceManager.GetString("MonSslCheckEditViewModel_SSLCheck", resourceCulture);
            }
        }
        
        public static string MontatE {
            get {
                return ResourceManager.GetString("MontatE", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Dienstag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Dienstag", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Donnerstag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Donnerstag", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Freitag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Freitag", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Mittwoch {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Mittwoch", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Montag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Montag", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Samstag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Samstag", resourceCulture);
            }
        }
        
        public static string MonthlyDayOptionsToLocalizableStringConverter_Convert_Sonntag {
            get {
                return ResourceManager.GetString("MonthlyDayOptionsToLocalizableStringConverter_Convert_Sonntag", resourceCulture);
            }
        }
        
        public static string MonthlyRecurrenceView_Monat {
            get {
                return ResourceManager.GetString("MonthlyRecurrenceView_Monat", resourceCulture);
            }
        }
        
        public static string MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_dritten {
            get {
                return ResourceManager.GetString("MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_dritten", resourceCulture);
            }
        }
        
        public static string MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_ersten {
            get {
                return ResourceManager.GetString("MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_ersten", resourceCulture);
            }
        }
        
        public static string MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_letzten {
            get {
                return ResourceManager.GetString("MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_letzten", resourceCulture);
            }
        }
        
        public static string MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_vierten {
            get {
                return ResourceManager.GetString("MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_vierten", resourceCulture);
            }
        }
        
        public static string MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_zweiten {
            get {
                return ResourceManager.GetString("MonthlyTimePlanSettingsToLocalizableStringConverter_Convert_zweiten", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_GarantieCheckEinstellungen {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_GarantieCheckEinstellungen", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_SerialNumber {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_SerialNumber", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_SerialNumberToolTip {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_SerialNumberToolTip", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_ValueAutomaticallyReadable {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_ValueAutomaticallyReadable", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_VendorSelection {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_VendorSelection", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditView_VendorSelectionToolTip {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditView_VendorSelectionToolTip", resourceCulture);
            }
        }
        
        public static string MonVendorWarrantyCheckEditViewModel_GarantieCheck {
            get {
                return ResourceManager.GetString("MonVendorWarrantyCheckEditViewModel_GarantieCheck", resourceCulture);
            }
        }
        
        public static string MonEvteToCheckEditView_LUNs {
            get {
                return ResourceManager.GetString("MonEvteToCheckEditView_LUNs", resourceCulture);
            }
        }
        
        public static string MonEvteToCheckEditView_Seriennummer {
            get {
                return ResourceManager.GetString("MonEvteToCheckEditView_Seriennummer", resourceCulture);
            }
        }
        
        public static string MonEvteToCheckEditView_EvteToHost {
            get {
                return ResourceManager.GetString("MonEvteToCheckEditView_EvteToHost", resourceCulture);
            }
        }
        
        public static string MonEvteToCheckEditViewModel_EvteToCheck {
            get {
                return ResourceManager.GetString("MonEvteToCheckEditViewModel_EvteToCheck", resourceCulture);
            }
        }
        
        public static string MonEvteToDatastoreEditView_AbsoluteWerte {
            get {
                return ResourceManager.GetString("MonEvteToDatastoreEditView_AbsoluteWerte", resourceCulture);
            }
        }
        
        public static string MonEvteToDatastoreEditView_Seriennummer {
            get {
                return ResourceManager.GetString("MonEvteToDatastoreEditView_Seriennummer", resourceCulture);
            }
        }
        
        public static string MonEvteToDatastoreEditViewModel_EvteToCheckLUNEinstellungen {
            get {
                return ResourceManager.GetString("MonEvteToDatastoreEditViewModel_EvteToCheckLUNEinstellungen", resourceCulture);
            }
        }
        
        public static string MonEvteToMachineEditView_Datenträger {
            get {
                return ResourceManager.GetString("MonEvteToMachineEditView_Datenträger", resourceCulture);
            }
        }
        
        public static string MonEvteToMachineEditView_EvteToMaschine {
            get {
                return ResourceManager.GetString("MonEvteToMachineEditView_EvteToMaschine", resourceCulture);
            }
        }
        
        public static string MonEvteToMachineEditViewModel_EvteToCheckVirtuelleMaschineEinstellungen {
            get {
                return ResourceManager.GetString("MonEvteToMachineEditViewModel_EvteToCheckVirtuelleMaschineEinstellungen", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineView_Hinweis {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineView_Hinweis", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineView_LadeLUNs {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineView_LadeLUNs", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineView_SieKönnenDieStandardwerteAnschließendFürDieEinzelnenGeräteNochIndividuellAnpassen {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineView_SieKönnenDieStandardwerteAnschließendFürDieEi" +
                        "nzelnenGeräteNochIndividuellAnpassen", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineView_StandardwerteDatenträger {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineView_StandardwerteDatenträger", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineView_StandardwerteRAM {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineView_StandardwerteRAM", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_Initialize_BeimLadenDerEvteToHostsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_Initialize_BeimLadenDerEvteToHostsIstFol" +
                        "genderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_Initialize_EsWurdenKeineEvteToHostsInventarisiert {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_Initialize_EsWurdenKeineEvteToHostsInven" +
                        "tarisiert", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_Initialize_KeineHostsGefunden {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_Initialize_KeineHostsGefunden", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_LoadLuns_BeimLadenDerEvteToLUNsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_LoadLuns_BeimLadenDerEvteToLUNsIstFolge" +
                        "nderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_LoadMachines_BeimLadenDerEvteToMaschinenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_LoadMachines_BeimLadenDerEvteToMaschinen" +
                        "IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonEvteToSelectMachineViewModel_MonEvteToSelectMachineViewModel_EvteToHostUndMaschinenAuswählen {
            get {
                return ResourceManager.GetString("MonEvteToSelectMachineViewModel_MonEvteToSelectMachineViewModel_EvteToHos" +
                        "tUndMaschinenAuswählen", resourceCulture);
            }
        }
        
        public static string MonWinRootTreeItemViewModel_Lizenzschlüssel {
            get {
                return ResourceManager.GetString("MonWinRootTreeItemViewModel_Lizenzschlüssel", resourceCulture);
            }
        }
        
        public static string MonWinRootTreeItemViewModel_LoadData_BeimLadenDerBetriebssystemeIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonWinRootTreeItemViewModel_LoadData_BeimLadenDerBetriebssystemeIstFolge" +
                        "nderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonWinRootTreeItemViewModel_RAMInGB {
            get {
                return ResourceManager.GetString("MonWinRootTreeItemViewModel_RAMInGB", resourceCulture);
            }
        }
        
        public static string MonWinRootTreeItemViewModel_SpeicherFreiInGB {
            get {
                return ResourceManager.GetString("MonWinRootTreeItemViewModel_SpeicherFreiInGB", resourceCulture);
            }
        }
        
        public static string MonWinRootTreeItemViewModel_SpeicherInGB {
            get {
                return ResourceManager.GetString("MonWinRootTreeItemViewModel_SpeicherInGB", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckAddNameViewModel_MonWinServiceCheckAddNameViewModel_DienstNamenHinzufügen {
            get {
                return ResourceManager.GetString("MonWinServiceCheckAddNameViewModel_MonWinServiceCheckAddNameViewModel_Di" +
                        "enstNamenHinzufügen", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_AlleDiensteMitStartmodusAutomatischHinzufügen {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_AlleDiensteMitStartmodusAutomatischHinzufüge" +
                        "n", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_AlsDienstnameWürdeAlleDiensteÜberwachen {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_AlsDienstnameWürdeAlleDiensteÜberwachen", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_Beispiel {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_Beispiel", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_DerenDienstnameSQLEnthält {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_DerenDienstnameSQLEnthält", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_DiensteNamenAusAnderemTabÜbernehmen {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_DiensteNamenAusAnderemTabÜbernehmen", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_DienstENeustarten {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_DienstENeustarten", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_DienstNameEntfernen {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_DienstNameEntfernen", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditView_DieserCheckUnterstütztWildcards {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditView_DieserCheckUnterstütztWildcards", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditViewModel_AddAllCheckServices_BeimLadenDerWindowsDiensteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditViewModel_AddAllCheckServices_BeimLadenDerWindows" +
                        "DiensteIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameAngegebenWerden {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameFürSelfHealingAngegebenWerden {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditViewModel_CanSave_EsMussMindestensEinDienstNameFür" +
                        "SelfHealingAngegebenWerden", resourceCulture);
            }
        }
        
        public static string MonWinServiceCheckEditViewModel_WindowsDiensteCheck {
            get {
                return ResourceManager.GetString("MonWinServiceCheckEditViewModel_WindowsDiensteCheck", resourceCulture);
            }
        }
        
        public static string MSBackup {
            get {
                return ResourceManager.GetString("MSBackup", resourceCulture);
            }
        }
        
        public static string MSBackupCheckOutputResultDetailsView_LetzerBackup {
            get {
                return ResourceManager.GetString("MSBackupCheckOutputResultDetailsView_LetzerBackup", resourceCulture);
            }
        }
        
        public static string MSBackupCheckOutputResultDetailsView_TageOhneBackupErrorLimit {
            get {
                return ResourceManager.GetString("MSBackupCheckOutputResultDetailsView_TageOhneBackupErrorLimit", resourceCulture);
            }
        }
        
        public static string MSBackupCheckOutputResultDetailsView_TageOhneBackupWarningLimit {
            get {
                return ResourceManager.GetString("MSBackupCheckOutputResultDetailsView_TageOhneBackupWarningLimit", resourceCulture);
            }
        }
        
        public static string MSBackupCheckOutputResultDetailsViewModel_MSBackupCheckOutputResultDetailsViewModel_MSBackupCheckDetails {
            get {
                return ResourceManager.GetString("MSBackupCheckOutputResultDetailsViewModel_MSBackupCheckOutputResultDetail" +
                        "sViewModel_MSBackupCheckDetails", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_ClientActions {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_ClientActions", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_ClientUIIsLocked {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_ClientUIIsLocked", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_CloudStorageSpaceUse {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_CloudStorageSpaceUse", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_ConsumptionAllStorageMedia {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_ConsumptionAllStorageMedia", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_ConsumptionOtherStorageMedia {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_ConsumptionOtherStorageMedia", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_CurrentlyConnectedDevices {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_CurrentlyConnectedDevices", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_GeneralInformation {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_GeneralInformation", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_LastUpdated {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_LastUpdated", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_PendingInstallations {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_PendingInstallations", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_ShowClientCredentials {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_ShowClientCredentials", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellView_TotalDevices {
            get {
                return ResourceManager.GetString("MspCustomerClientShellView_TotalDevices", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellViewModel_Gespeichert {
            get {
                return ResourceManager.GetString("MspCustomerClientShellViewModel_Gespeichert", resourceCulture);
            }
        }
        
        public static string MspCustomerClientShellViewModel_TOTP_Secret_Key_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("MspCustomerClientShellViewModel_TOTP_Secret_Key_wurde_erfolgreich_gespei" +
                        "chert!", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_AbwKonto {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_AbwKonto", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_EsWirdVersuchtEineVerbindungZuDenAngehaktenSQLServernHerzustellen {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_EsWirdVersuchtEineVerbindungZuDenAngehaktenSQLServern" +
                        "Herzustellen", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_GefundeneSQLServer {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_GefundeneSQLServer", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_Instanz {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_Instanz", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_SQLServerSuchen {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_SQLServerSuchen", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryView_VerbindungenÜberprüfen {
            get {
                return ResourceManager.GetString("MsSqlInventoryView_VerbindungenÜberprüfen", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryViewModel_CheckConnectionsAsync_ErfolgreichVerbunden {
            get {
                return ResourceManager.GetString("MsSqlInventoryViewModel_CheckConnectionsAsync_ErfolgreichVerbunden", resourceCulture);
            }
        }
        
        public static string MsSqlInventoryViewModel_CheckConnectionsAsync_ÜberprüfeSQLVerbindungZu {
            get {
                return ResourceManager.GetString("MsSqlInventoryViewModel_CheckConnectionsAsync_ÜberprüfeSQLVerbindungZu", resourceCulture);
            }
        }
        
        public static string N13 {
            get {
                return ResourceManager.GetString("N13", resourceCulture);
            }
        }
        
        public static string NachInstallationHerunterfahren {
            get {
                return ResourceManager.GetString("NachInstallationHerunterfahren", resourceCulture);
            }
        }
        
        public static string Nachname {
            get {
                return ResourceManager.GetString("Nachname", resourceCulture);
            }
        }
        
        public static string Nachricht {
            get {
                return ResourceManager.GetString("Nachricht", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameDerAnwendung {
            get {
                return ResourceManager.GetString("NameDerAnwendung", resourceCulture);
            }
        }
        
        public static string Nein {
            get {
                return ResourceManager.GetString("Nein", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_Columns_Geräteart {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_Columns_Geräteart", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_Columns_Kategorie {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_Columns_Kategorie", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_Columns_MAC_Adresse {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_Columns_MAC_Adresse", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_Columns_Name {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_Columns_Name", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_DisplayText_Netzwerkgerät {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_DisplayText_Netzwerkgerät", resourceCulture);
            }
        }
        
        public static string NetworkDeviceRootTreeItemViewModel_NetworkDeviceRootTreeItemViewModel_Netzwerkgerät_hinzufügen {
            get {
                return ResourceManager.GetString("NetworkDeviceRootTreeItemViewModel_NetworkDeviceRootTreeItemViewModel_Net" +
                        "zwerkgerät_hinzufügen", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_AusgewählteIPEntfernen {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_AusgewählteIPEntfernen", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_BeschreibenSieIhrGerätHier {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_BeschreibenSieIhrGerätHier", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_BevorzugteIPs {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_BevorzugteIPs", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_BitteTragenSieDieGeräteArtEin {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_BitteTragenSieDieGeräteArtEin", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_BitteTragenSieDieMACAdresseEin {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_BitteTragenSieDieMACAdresseEin", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_BitteTragenSieEinenNamenEin {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_BitteTragenSieEinenNamenEin", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_MACAdresse {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_MACAdresse", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_Netzwerkgerät {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_Netzwerkgerät", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsView_NeueIPHinzufügen {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsView_NeueIPHinzufügen", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsViewModel_Header_Gerät___0____1_____2__ {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsViewModel_Header_Gerät___0____1_____2__", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsViewModel_SaveNetworkDevice_Beim_Speichern_des_Netzwerk_Geräts__2__ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsViewModel_SaveNetworkDevice_Beim_Speichern_des_Netz" +
                        "werk_Geräts__2__ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsViewModel_SaveNetworkDevice_Das_Netzwerk_Gerät__0__wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsViewModel_SaveNetworkDevice_Das_Netzwerk_Gerät__0__" +
                        "wurde_erfolgreich_gespeichert", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichere_Netzwerkgerät____ {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichere_Netzwerkgerät__" +
                        "__", resourceCulture);
            }
        }
        
        public static string NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichern_erfolgreich_ {
            get {
                return ResourceManager.GetString("NetworkDeviceSettingsViewModel_SaveNetworkDevice_Speichern_erfolgreich_", resourceCulture);
            }
        }
        
        public static string NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Löschen {
            get {
                return ResourceManager.GetString("NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Löschen", resourceCulture);
            }
        }
        
        public static string NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Wollen_sie_das_Netzwerkgerät_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("NetworkDeviceTreeItemViewModel_DeleteNetworkDevice_Wollen_sie_das_Netzwe" +
                        "rkgerät_wirklich_löschen_", resourceCulture);
            }
        }
        
        public static string NetworkDeviceTreeItemViewModel_NetworkDeviceTreeItemViewModel_Entfernen {
            get {
                return ResourceManager.GetString("NetworkDeviceTreeItemViewModel_NetworkDeviceTreeItemViewModel_Entfernen", resourceCulture);
            }
        }
        
        public static string NetworkManagementRootTreeItemViewModel_DisplayText_Netzwerk {
            get {
                return ResourceManager.GetString("NetworkManagementRootTreeItemViewModel_DisplayText_Netzwerk", resourceCulture);
            }
        }
        
        public static string NetworkMapTreeItemViewModel_Netzwerkplan {
            get {
                return ResourceManager.GetString("NetworkMapTreeItemViewModel_Netzwerkplan", resourceCulture);
            }
        }
        
        public static string NetworkOverviewRootTreeItemViewModel_DisplayText_Übersicht {
            get {
                return ResourceManager.GetString("NetworkOverviewRootTreeItemViewModel_DisplayText_Übersicht", resourceCulture);
            }
        }
        
        public static string NetworkOverviewView_IPListe {
            get {
                return ResourceManager.GetString("NetworkOverviewView_IPListe", resourceCulture);
            }
        }
        
        public static string NetworkOverviewViewModel_LoadData_Lade_Daten___ {
            get {
                return ResourceManager.GetString("NetworkOverviewViewModel_LoadData_Lade_Daten___", resourceCulture);
            }
        }
        
        public static string NetworkscanDashboardView_Hostname {
            get {
                return ResourceManager.GetString("NetworkscanDashboardView_Hostname", resourceCulture);
            }
        }
        
        public static string NetworkscanDashboardView_IpOfHost {
            get {
                return ResourceManager.GetString("NetworkscanDashboardView_IpOfHost", resourceCulture);
            }
        }
        
        public static string NetworkscanDashboardView_Port {
            get {
                return ResourceManager.GetString("NetworkscanDashboardView_Port", resourceCulture);
            }
        }
        
        public static string NetworkscanDashboardView_Service {
            get {
                return ResourceManager.GetString("NetworkscanDashboardView_Service", resourceCulture);
            }
        }
        
        public static string NetworkscanDashboardViewModel_Load_BeimLadenDerSNMPDetailsIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("NetworkscanDashboardViewModel_Load_BeimLadenDerSNMPDetailsIstFolgenderF" +
                        "ehlerAufgetreten", resourceCulture);
            }
        }
    }
}
