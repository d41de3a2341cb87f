namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string WindowsGroupedTreeItemViewModel_DeleteAllChildren_EsSindFolgendeFehlerBeimLöschenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVJ(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_LetzterUser {
            get {
                return ResourceManager.GetString(beltetra.iid.bVj(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_MonitoringAgentVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.bVK(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_RiverViewerID {
            get {
                return ResourceManager.GetString(beltetra.iid.bVk(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_Systemart {
            get {
                return ResourceManager.GetString(beltetra.iid.bVL(), resourceCulture);
            }
        }
        
        public static string WindowsInventoryView_DepthOfDetail {
            get {
                return ResourceManager.GetString(beltetra.iid.bVl(), resourceCulture);
            }
        }
        
        public static string WindowsInventoryView_WindowsDevices {
            get {
                return ResourceManager.GetString(beltetra.iid.bVM(), resourceCulture);
            }
        }
        
        public static string WindowsInventoryWithAdView_ÄlterAls {
            get {
                return ResourceManager.GetString(beltetra.iid.bVm(), resourceCulture);
            }
        }
        
        public static string WindowsInventoryWithAdView_NichtInventarisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bVN(), resourceCulture);
            }
        }
        
        public static string WindowsInventoryWithAdView_Windowssysteme {
            get {
                return ResourceManager.GetString(beltetra.iid.bVn(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Andere {
            get {
                return ResourceManager.GetString(beltetra.iid.bVO(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Andere_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVo(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Kritisch {
            get {
                return ResourceManager.GetString(beltetra.iid.bVP(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Kritisch_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVp(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Mäßige {
            get {
                return ResourceManager.GetString(beltetra.iid.bVQ(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Mäßige_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVq(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Niedrig {
            get {
                return ResourceManager.GetString(beltetra.iid.bVR(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Niedrig_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVr(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Wichtige {
            get {
                return ResourceManager.GetString(beltetra.iid.bVS(), resourceCulture);
            }
        }
        
        public static string WindowsMsrcSeverityToLocalizedStringConverter_Convert_Wichtige_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVs(), resourceCulture);
            }
        }
        
        public static string WindowsServiceCheckOutputResultDetailsView_AnzahlError {
            get {
                return ResourceManager.GetString(beltetra.iid.bVT(), resourceCulture);
            }
        }
        
        public static string WindowsServiceCheckOutputResultDetailsView_Dienst {
            get {
                return ResourceManager.GetString(beltetra.iid.bVt(), resourceCulture);
            }
        }
        
        public static string WindowsServiceCheckOutputResultDetailsView_Programm {
            get {
                return ResourceManager.GetString(beltetra.iid.bVU(), resourceCulture);
            }
        }
        
        public static string WindowsServiceCheckOutputResultDetailsViewModel_WindowsServiceCheckOutputResultDetailsViewModel_WindowsServiceCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bVu(), resourceCulture);
            }
        }
        
        public static string WindowsSysteme {
            get {
                return ResourceManager.GetString(beltetra.iid.bVV(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_AnalyseDevice_EsWurdenKeineSicherheitsrisikenAufDiesemGerätGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bVv(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_AnalyseDevice_KeineSicherheitsrisiken {
            get {
                return ResourceManager.GetString(beltetra.iid.bVW(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_AnalyseDevice_ÜberprüfeSoftwareAufSicherheitsrisiken {
            get {
                return ResourceManager.GetString(beltetra.iid.bVw(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_CanDelete_AufDemGerät1IstMomentanDerSystemCrawlerInstalliert0MöchtenSieDasGerätDennochLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bVX(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_CanDelete_SystemCrawlerEntdeckt {
            get {
                return ResourceManager.GetString(beltetra.iid.bVx(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_Description_Geräte_ID__ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVY(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Gerät_zu_Server_umwandeln {
            get {
                return ResourceManager.GetString(beltetra.iid.bVy(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_ElevateDeviceToServer_Wenn_Sie_diese_Aktion_durchführen_wird_die_Workstation__0__in_einen_Server_umgewandelt__Dadurch_wird_auch_ein_Letzter_Kontakt_Check_durchgeführt_und_möglicherweise_werden_andere_Checkpakete_angewendet__Das_Gerät_wird_ab_dann_als_Server_abgerechnet__Diese_Aktion_kann_nicht_rückgängig_gemacht_werden__1_Fortfahren_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVZ(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_FastInventory_Inventarisierung_wird_gestartet {
            get {
                return ResourceManager.GetString(beltetra.iid.bVz(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_GenerateContextMenu_ReportEinzelneMaschine {
            get {
                return ResourceManager.GetString(beltetra.iid.bvA(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_InstallSupRemoRemoteAgent_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan {
            get {
                return ResourceManager.GetString(beltetra.iid.bva(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_InventoryNow {
            get {
                return ResourceManager.GetString(beltetra.iid.bvB(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_DalrotiaKonfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.bvb(), resourceCulture);
            }
        }
        
        public static string WindowsSystemTreeItemViewModel_WindowsSystemTreeItemViewModel_Infrastrukturstandort_auswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvC(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateApprovalPolicyCustomerSiteTreeItemViewModel_LoadData_Workstation {
            get {
                return ResourceManager.GetString(beltetra.iid.bvc(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateCategoryManagementViewModel_LoadCategories_Beim_Laden_der_Kategorien_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvD(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateCategoryManagementViewModel_Save_Beim_Speichern_der_Kategorien_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvd(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateCategoryManagementViewModel_Save_Kategorien_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bvE(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateCategoryManagementViewModel_Save_Kategorien_wurden_erfolgreich_gespeichert_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bve(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Beim_Laden_der_Historieneinträge_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvF(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Beim_Speichern_der_Historieneinträge_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvf(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Die_Historieneinträge_wurden_erfolgreich_gespeichert_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvG(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Setze_Einträge_auf_inaktiv____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvg(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Speichere_inaktiv_gesetze_Historieneinträge____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvH(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateHelper_SetUpdateHistoryToInActive_Speichern_erfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.bvh(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_BenötigtNeustart {
            get {
                return ResourceManager.GetString(beltetra.iid.bvI(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_Downloadgröße {
            get {
                return ResourceManager.GetString(beltetra.iid.bvi(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_GeräteName {
            get {
                return ResourceManager.GetString(beltetra.iid.bvJ(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_InstallationsInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvj(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_Unterupdates {
            get {
                return ResourceManager.GetString(beltetra.iid.bvK(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationView_Updatename {
            get {
                return ResourceManager.GetString(beltetra.iid.bvk(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateInformationViewModel_WindowsUpdateInformationViewModel_UpdateInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvL(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobSchedulingViewModel_WindowsUpdateJobSchedulingViewModel_Windows_Updates_planen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvl(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Der_Update_Job_für_das_Update__0__auf_dem_Gerät__1__wurde_erfolgreich_gelöscht_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvM(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Die_ausgewählten_Jobs_wurden_erfolgreich_gelöscht {
            get {
                return ResourceManager.GetString(beltetra.iid.bvm(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Lösche_Job____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvN(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Update_Job_gelöscht {
            get {
                return ResourceManager.GetString(beltetra.iid.bvn(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Wollen_Sie_den_ausgewählten_Update_Job_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvO(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_DeleteJob_Wollen_Sie_die_ausgewählten_Jobs_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvo(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobsManagementViewModel_WindowsUpdateJobsManagementViewModel_Windows_Update_Jobs {
            get {
                return ResourceManager.GetString(beltetra.iid.bvP(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobStateToLocalizableStringConverter_Convert_Abgebrochen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvp(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobStateToLocalizableStringConverter_Convert_Erfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.bvQ(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobStateToLocalizableStringConverter_Convert_Error {
            get {
                return ResourceManager.GetString(beltetra.iid.bvq(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateJobStateToLocalizableStringConverter_Convert_Erstellt {
            get {
                return ResourceManager.GetString(beltetra.iid.bvR(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCategoryTreeItemViewModel_Initialize_DieseEinstellungGreiftNurAufAlleGeräteDieInDieserKategorieStehen {
            get {
                return ResourceManager.GetString(beltetra.iid.bvr(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Server {
            get {
                return ResourceManager.GetString(beltetra.iid.bvS(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCustomerSiteBaseTreeItemViewModel_CreateChildren_Workstations {
            get {
                return ResourceManager.GetString(beltetra.iid.bvs(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCustomerSiteTreeItemViewModel_Initialize_DieEinstellungZumStandortGreiftAufAlleHierarchischUntenStehendenItemsSofernBeiDiesenKeineAktionGewähltWordenIst {
            get {
                return ResourceManager.GetString(beltetra.iid.bvT(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCustomerSiteTreeItemViewModel_OnLoadUpdateSettings_BeimLadenDerEinstellungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bvt(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementCustomerTreeItemViewModel_Initialize_DieEinstellungZumKundenGreiftAufAlleHierarchischUntenStehendenItemsSofernBeiDiesenKeineAktionGewähltWordenIst {
            get {
                return ResourceManager.GetString(beltetra.iid.bvU(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementView_FailedInstallations {
            get {
                return ResourceManager.GetString(beltetra.iid.bvu(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementView_History {
            get {
                return ResourceManager.GetString(beltetra.iid.bvV(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementView_Richtlinien {
            get {
                return ResourceManager.GetString(beltetra.iid.bvv(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementView_Updates {
            get {
                return ResourceManager.GetString(beltetra.iid.bvW(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_DoInitialize_Es_sind_Systemrelevante_Einstellungen_erforderlich_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvw(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_DoInitialize_Es_sind_Systemrelevante_Einstellungen_erforderlich__Bitte_wenden_Sie_sich_an_Ihren_Administrator_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bvX(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_DoInitialize_Windows_Update_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bvx(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_OpenPolicyApprovalSettings_LadeRichtlinien {
            get {
                return ResourceManager.GetString(beltetra.iid.bvY(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_OpenSpecialProducts_Lade_Ausnahmeregeln {
            get {
                return ResourceManager.GetString(beltetra.iid.bvy(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateManagementViewModel_WindowsUpdateManagementViewModel_WindowsUpdateManagement {
            get {
                return ResourceManager.GetString(beltetra.iid.bvZ(), resourceCulture);
            }
        }
        
        public static string WindowsUpdatePolicyTemplateManagementView_Assignments {
            get {
                return ResourceManager.GetString(beltetra.iid.bvz(), resourceCulture);
            }
        }
        
        public static string WindowsUpdatePolicyTemplateManagementView_PriorityDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.bWA(), resourceCulture);
            }
        }
        
        public static string WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Die_Richtlinie_wurde_erfolgreich_gelöscht_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bWa(), resourceCulture);
            }
        }
        
        public static string WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Richtlinie_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWB(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateScheduleOptionsTextConverter_Convert_Sofort {
            get {
                return ResourceManager.GetString(beltetra.iid.bWb(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateScheduleOptionsTextConverter_Convert_Zum_nächsten_Zeitpunkt_der_Windows_Update_Richtlinie {
            get {
                return ResourceManager.GetString(beltetra.iid.bWC(), resourceCulture);
            }
        }
        
        public static string WindowsUpdateSpecialProductSettingsEnumToLocalizedStringConverter_Convert_KeineAktion {
            get {
                return ResourceManager.GetString(beltetra.iid.bWc(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog {
            get {
                return ResourceManager.GetString(beltetra.iid.bWD(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_AddSelectedPackages {
            get {
                return ResourceManager.GetString(beltetra.iid.bWd(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_AddWinGetPackage {
            get {
                return ResourceManager.GetString(beltetra.iid.bWE(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_DisplayName {
            get {
                return ResourceManager.GetString(beltetra.iid.bWe(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_EmptyPackageDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.bWF(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_LatestVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.bWf(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_PackagesFound {
            get {
                return ResourceManager.GetString(beltetra.iid.bWG(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_RefreshCatalog {
            get {
                return ResourceManager.GetString(beltetra.iid.bWg(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_Search {
            get {
                return ResourceManager.GetString(beltetra.iid.bWH(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchEnter {
            get {
                return ResourceManager.GetString(beltetra.iid.bWh(), resourceCulture);
            }
        }
        
        public static string WInGetCatalog_SearchFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bWI(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchFilter_Description {
            get {
                return ResourceManager.GetString(beltetra.iid.bWi(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchFilter_NoFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.bWJ(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchFilter_PackageID {
            get {
                return ResourceManager.GetString(beltetra.iid.bWj(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchFilter_Publisher {
            get {
                return ResourceManager.GetString(beltetra.iid.bWK(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_SearchItem {
            get {
                return ResourceManager.GetString(beltetra.iid.bWk(), resourceCulture);
            }
        }
        
        public static string WinGetCatalog_ShowNotAvailablePackages {
            get {
                return ResourceManager.GetString(beltetra.iid.bWL(), resourceCulture);
            }
        }
        
        public static string WinUpdateListViewView_Automatic {
            get {
                return ResourceManager.GetString(beltetra.iid.bWl(), resourceCulture);
            }
        }
        
        public static string WinUpdateListViewView_Ignored {
            get {
                return ResourceManager.GetString(beltetra.iid.bWM(), resourceCulture);
            }
        }
        
        public static string WinUpdateListViewView_Manual {
            get {
                return ResourceManager.GetString(beltetra.iid.bWm(), resourceCulture);
            }
        }
        
        public static string WinUpdateListViewView_RunningJobInstallation {
            get {
                return ResourceManager.GetString(beltetra.iid.bWN(), resourceCulture);
            }
        }
        
        public static string WinUpdateListViewView_WithoutInactivePolicy {
            get {
                return ResourceManager.GetString(beltetra.iid.bWn(), resourceCulture);
            }
        }
        
        public static string WithInactivePolicy {
            get {
                return ResourceManager.GetString(beltetra.iid.bWO(), resourceCulture);
            }
        }
        
        public static string WithoutPolicy {
            get {
                return ResourceManager.GetString(beltetra.iid.bWo(), resourceCulture);
            }
        }
        
        public static string Woche {
            get {
                return ResourceManager.GetString(beltetra.iid.bWP(), resourceCulture);
            }
        }
        
        public static string WöchentlicherQuickScan {
            get {
                return ResourceManager.GetString(beltetra.iid.bWp(), resourceCulture);
            }
        }
        
        public static string Woechentlich {
            get {
                return ResourceManager.GetString(beltetra.iid.bWQ(), resourceCulture);
            }
        }
        
        public static string WollenSieAlleDiensteDie {
            get {
                return ResourceManager.GetString(beltetra.iid.bWq(), resourceCulture);
            }
        }
        
        public static string WollenSieDiesenDNSServerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWR(), resourceCulture);
            }
        }
        
        public static string WollenSieDiesenServerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWr(), resourceCulture);
            }
        }
        
        public static string WollenSieDiesesGruppeWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWS(), resourceCulture);
            }
        }
        
        public static string WollenSieDiesesServerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWs(), resourceCulture);
            }
        }
        
        public static string WollenSieWirklichAlleEvteToDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bWT(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_Customer {
            get {
                return ResourceManager.GetString(beltetra.iid.bWt(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_Device {
            get {
                return ResourceManager.GetString(beltetra.iid.bWU(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_DeviceId {
            get {
                return ResourceManager.GetString(beltetra.iid.bWu(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_DeviceType {
            get {
                return ResourceManager.GetString(beltetra.iid.bWV(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_LastContact {
            get {
                return ResourceManager.GetString(beltetra.iid.bWv(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_LastUser {
            get {
                return ResourceManager.GetString(beltetra.iid.bWW(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_Site {
            get {
                return ResourceManager.GetString(beltetra.iid.bWw(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationView_WorkgroupDevices {
            get {
                return ResourceManager.GetString(beltetra.iid.bWX(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationViewModel_ActivateLastUser_Benutzer_existiert_bereits {
            get {
                return ResourceManager.GetString(beltetra.iid.bWx(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationViewModel_ActivateLastUser_Der_Benutzer_für_dieses_Gerät_ist_bereits_angelegt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bWY(), resourceCulture);
            }
        }
        
        public static string WorkgroupInformationViewModel_ActivateUser_Beim_aktiveieren_der_Benutzer_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bWy(), resourceCulture);
            }
        }
        
        public static string WorkstationEinstellung {
            get {
                return ResourceManager.GetString(beltetra.iid.bWZ(), resourceCulture);
            }
        }
        
        public static string WorkstationsMitVeraltetemAntivirus {
            get {
                return ResourceManager.GetString(beltetra.iid.bWz(), resourceCulture);
            }
        }
        
        public static string WorkstationsOhneAktivenAntivirus {
            get {
                return ResourceManager.GetString(beltetra.iid.bwA(), resourceCulture);
            }
        }
        
        public static string Zählerstand_Konfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bwa(), resourceCulture);
            }
        }
        
        public static string zBGrundFuerDenWartungsmodus {
            get {
                return ResourceManager.GetString(beltetra.iid.bwB(), resourceCulture);
            }
        }
        
        public static string Zeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bwb(), resourceCulture);
            }
        }
        
        public static string ZeitInMin {
            get {
                return ResourceManager.GetString(beltetra.iid.bwC(), resourceCulture);
            }
        }
        
        public static string Ziel {
            get {
                return ResourceManager.GetString(beltetra.iid.bwc(), resourceCulture);
            }
        }
        
        public static string Zu_ausgewaehltem_Kunden_verschieben {
            get {
                return ResourceManager.GetString(beltetra.iid.bwD(), resourceCulture);
            }
        }
        
        public static string Zu_ignorierende_Fehlermeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.bwd(), resourceCulture);
            }
        }
        
        public static string Zugangsverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bwE(), resourceCulture);
            }
        }
        
        public static string ZuIhrerAuswahlStehenKeineErgebnisseZurVerfügung {
            get {
                return ResourceManager.GetString(beltetra.iid.bwe(), resourceCulture);
            }
        }
        
        public static string Zuletzt_ausgefuehrt {
            get {
                return ResourceManager.GetString(beltetra.iid.bwF(), resourceCulture);
            }
        }
        
        public static string Zuletzt_synchronisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bwf(), resourceCulture);
            }
        }
        
        public static string ZuletztAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.bwG(), resourceCulture);
            }
        }
        
        public static string Zusaetzliche_Personalisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.bwg(), resourceCulture);
            }
        }
        
        public static string Zustimmen {
            get {
                return ResourceManager.GetString(beltetra.iid.bwH(), resourceCulture);
            }
        }
        
        public static string Zuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.bwh(), resourceCulture);
            }
        }
        
        public static string ZweiFaktorBestaetigenAllexTage {
            get {
                return ResourceManager.GetString(beltetra.iid.bwI(), resourceCulture);
            }
        }
        
        public static string Zweite_Unterkategorie {
            get {
                return ResourceManager.GetString(beltetra.iid.bwi(), resourceCulture);
            }
        }
        
        public static string ZweiterFatkorzuletztBestaetigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bwJ(), resourceCulture);
            }
        }
    }
}
