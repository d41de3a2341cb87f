namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        /// Each property looks its text up again on every get and caches nothing, so changing
        /// resourceCulture later also changes what later reads return. The key comes from the
        /// matching beltetra.iid member, not from a literal, so renaming a property leaves its lookup
        /// unchanged.
        /// </summary>
        public static string MonCheckTypeToLocalizedStringConverter_Convert_AnmeldungFehlgeschlagen {
            get {
                // ResourceManager.GetString returns null when no resource set in the fallback
                // chain has this key. It throws MissingManifestResourceException when no usable
                // resource set exists at all. When resourceCulture is null, the lookup uses the
                // current UI culture of the calling thread.
                return ResourceManager.GetString(beltetra.iid.BSs(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Same lookup as above. Every property in this class depends on its beltetra.iid key matching
        /// an entry in the resource files, and nothing here checks that.
        /// </summary>
        public static string MonCheckTypeToLocalizedStringConverter_Convert_Anwendung {
            get {
                return ResourceManager.GetString(beltetra.iid.BST(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_Dienste {
            get {
                return ResourceManager.GetString(beltetra.iid.BSt(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_HTTP {
            get {
                return ResourceManager.GetString(beltetra.iid.BSU(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_HyperV {
            get {
                return ResourceManager.GetString(beltetra.iid.BSu(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_Leistung {
            get {
                return ResourceManager.GetString(beltetra.iid.BSV(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_MSBackup {
            get {
                return ResourceManager.GetString(beltetra.iid.BSv(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_PowerShell {
            get {
                return ResourceManager.GetString(beltetra.iid.BSW(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_SMART {
            get {
                return ResourceManager.GetString(beltetra.iid.BSw(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_SNMP {
            get {
                return ResourceManager.GetString(beltetra.iid.BSX(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_EvteTo {
            get {
                return ResourceManager.GetString(beltetra.iid.BSx(), resourceCulture);
            }
        }
        
        public static string MonCheckTypeToLocalizedStringConverter_Convert_Windowsdienst {
            get {
                return ResourceManager.GetString(beltetra.iid.BSY(), resourceCulture);
            }
        }
        
        /// <summary>
        /// A null result here reaches the caller directly, and no default text takes its place.
        /// </summary>
        public static string MonConditionalAssignmentFilterCondition_LoadAdditionalInfo_Standardwert {
            get {
                return ResourceManager.GetString(beltetra.iid.BSy(), resourceCulture);
            }
        }
        
        public static string MonCustomerSiteTreeItemViewModel_MehrereGeräteHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.BSZ(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_Auf_OK_gesetzte_Checkergebnisse_bereinigen {
            get {
                return ResourceManager.GetString(beltetra.iid.BSz(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_Checkpackage {
            get {
                return ResourceManager.GetString(beltetra.iid.BsA(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_SelfHealing {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsa(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_ShowOutstandungUpdates {
            get {
                return ResourceManager.GetString(beltetra.iid.BsB(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_WirdZunächstAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsb(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardView_ZuletztAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.BsC(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The four CopyChecks error texts are separate keys, so each one can be translated on its
        /// own. Changing one key changes only that message.
        /// </summary>
        public static string MonDeviceDashboardViewModel_CopyChecks_Beim_Laden_der_CheckIds_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsc(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Beim_Laden_der_Checks_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsD(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Beim_Speichern_der_Check_Zuweisungen_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsd(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Beim_Speichern_der_Checks_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsE(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Das_Gerät_wurde_erfolgreich_aus_dem_Checkpaket_entfernt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bse(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Die_Checkvorlagen {
            get {
                return ResourceManager.GetString(beltetra.iid.BsF(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Dieses_Gerät_wurde_bereits_aus_dem_Checkpaket_entfernt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsf(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Gerät_aus_Checkpaket_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BsG(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_CopyChecks_Möchten_Sie_dieses_Gerät_aus_dem_Checkpaket_entfernen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsg(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Delete_BeimLöschenDerCheckverknüpfungIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BsH(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Delete_BeimLöschenDesChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsh(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Delete_CheckLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BsI(), resourceCulture);
            }
        }
        
        /// <summary>
        /// If the stored text contains format placeholders, the caller has to supply the arguments;
        /// this getter only returns the raw resource text.
        /// </summary>
        public static string MonDeviceDashboardViewModel_Delete_WollenSieDenCheck0WirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsi(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Delete_WollenSieDenVorkonfiguriertenCheck0VomGerätEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BsJ(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_DeleteOkCheckResults_Sind_Sie_sicher__dass_die_auf_OK_gesetzten_Checkergebnisse_dieses_Checks_gelöscht_werden_sollen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsj(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Edit_Checks_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.BsK(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Edit_DieserCheckIstEineVorlageGehenSieZumBearbeitenLöschenInDieVorlagenverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsk(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_Edit_Templates_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.BsL(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_LoadChecks_BeimLadenDerChecksIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsl(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveDeviceFromBundle_Beim_Laden_des_Checkpakets_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsM(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveDeviceFromBundle_Dieser_Check_ist_nicht_über_eine_Bedingung_verknüpft_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsm(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveFromAssignment_Das_Gerät_wurde_erfolgreich_aus_der_Zuweisung_entfernt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsN(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveFromAssignment_Es_wurde_keine_regelbasierte_Zuweisung_gefunden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsn(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveFromAssignment_Für_das_Gerät_wird_dann_eine_direkte_Zuweisung_zum_Checkpaket_erstellt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsO(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveFromAssignment_Gerät_aus_regelbasierter_Zuweisung_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bso(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewModel_RemoveFromAssignment_Möchten_Sie_dieses_Gerät_aus_der_regelbasierten_Zuweisung_ausklammern_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BsP(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_CopyJob {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsp(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Description {
            get {
                return ResourceManager.GetString(beltetra.iid.BsQ(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_InstalledOn {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsq(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_InstalledVia {
            get {
                return ResourceManager.GetString(beltetra.iid.BsR(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_InstalledWindowsUpdates {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsr(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_LastRun {
            get {
                return ResourceManager.GetString(beltetra.iid.BsS(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Manufacturer {
            get {
                return ResourceManager.GetString(beltetra.iid.Bss(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Message {
            get {
                return ResourceManager.GetString(beltetra.iid.BsT(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_PendingUpdate {
            get {
                return ResourceManager.GetString(beltetra.iid.Bst(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Services {
            get {
                return ResourceManager.GetString(beltetra.iid.BsU(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_StartType {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsu(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Status {
            get {
                return ResourceManager.GetString(beltetra.iid.BsV(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_TimeSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsv(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_Title {
            get {
                return ResourceManager.GetString(beltetra.iid.BsW(), resourceCulture);
            }
        }
        
        public static string MonDeviceDashboardViewUserControl_UserContext {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsw(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartView_Aktion {
            get {
                return ResourceManager.GetString(beltetra.iid.BsX(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartView_Benutzerbenachrichtigung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsx(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartView_Herunterfahren {
            get {
                return ResourceManager.GetString(beltetra.iid.BsY(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartView_Zeitpunkt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsy(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartViewModel_MonDeviceRestartViewModel_GerätNeustarten {
            get {
                return ResourceManager.GetString(beltetra.iid.BsZ(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartViewModel_Save_BeimSpeichernDerEinstellungIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bsz(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartViewModel_Save_Möchten_Sie_wirklich_den_Neustart_für_das_Gerät_konfigurieren_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTA(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartViewModel_Save_MöchtenSieWirklichDenNeustartAntriggern {
            get {
                return ResourceManager.GetString(beltetra.iid.BTa(), resourceCulture);
            }
        }
        
        public static string MonDeviceRestartViewModel_Save_RestartWurdeMitDerInventoryAngestoßenVon {
            get {
                return ResourceManager.GetString(beltetra.iid.BTB(), resourceCulture);
            }
        }
        
        public static string MonDeviceTicketCategoryTreeItemViewModel_LoadData_AbgeschlosseneTickets {
            get {
                return ResourceManager.GetString(beltetra.iid.BTb(), resourceCulture);
            }
        }
        
        public static string MonDeviceTicketCategoryTreeItemViewModel_LoadData_OffeneTickets {
            get {
                return ResourceManager.GetString(beltetra.iid.BTC(), resourceCulture);
            }
        }
        
        public static string MonDeviceTicketCategoryViewModel_DisplayText_Tickets {
            get {
                return ResourceManager.GetString(beltetra.iid.BTc(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup returns the text exactly as stored. It formats nothing and checks nothing
        /// about any placeholders the text contains.
        /// </summary>
        public static string MonDeviceTicketCategoryViewModel_LoadData_Beim_Laden_der_Tickets_für_das_Gerät__0__ist_folgender_Fehler_aufgetreten__1__2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTD(), resourceCulture);
            }
        }
        
        public static string MonDeviceTicketCategoryViewModel_LoadData_Tickets___0_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTd(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_AddUninstallGDataJob_G_DATA_wirklich_deinstallieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTE(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_AddUninstallGDataJob_Wollen_Sie_wirklich_die_Deinstallation_von_G_DATA_anstoßen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTe(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_AddUninstallGDataMenuItem_G_DATA_deinstallieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTF(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_AlleChecksSofortAusführen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTf(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_Bitdefender_Deinstallieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTG(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_DoAbortRestart_Der_Neustart_wurde_erfolgreich_abgrebrochen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTg(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_DoAbortRestart_Möchten_Sie_wirklich_den_geplanten_Neustart_abbrechen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTH(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abbrechen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTh(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_DoAbortRestart_Neustart_abgebrochen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTI(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_DoAbortRestart_Restart_wurde_in_der_Inventory_abgebrochen_von {
            get {
                return ResourceManager.GetString(beltetra.iid.BTi(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other getters, this one returns the raw resource text; filling in any values is
        /// left to the caller.
        /// </summary>
        public static string MonDeviceTreeItemViewModel_ExecuteJobScript_Der_Job_zur_Ausführung_des_Skripts__0__wurde_für_das_Gerät__1__angelegt__Sie_können_diesen_im_Jobcenter_einsehen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BTJ(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_Initialize_Skripte {
            get {
                return ResourceManager.GetString(beltetra.iid.BTj(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_Initialize_Start_SupRemo_session {
            get {
                return ResourceManager.GetString(beltetra.iid.BTK(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_Initialize_SupRemo_konfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTk(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_DirectNow_RealTime_Verbindung_starten {
            get {
                return ResourceManager.GetString(beltetra.iid.BTL(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Geplanten_Neustart_abbrechen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTl(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Infrastrukturstandort_auswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.BTM(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart {
            get {
                return ResourceManager.GetString(beltetra.iid.BTm(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_MonDeviceTreeItemViewModel_Neustart_konfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTN(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_StartRemoteControlSession_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan {
            get {
                return ResourceManager.GetString(beltetra.iid.BTn(), resourceCulture);
            }
        }
        
        public static string MonDeviceTreeItemViewModel_StartTeamViewerConnection {
            get {
                return ResourceManager.GetString(beltetra.iid.BTO(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_Anzeigename {
            get {
                return ResourceManager.GetString(beltetra.iid.BTo(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_FilterIstInvertiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BTP(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_FilterTyp {
            get {
                return ResourceManager.GetString(beltetra.iid.BTp(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_FilterWert {
            get {
                return ResourceManager.GetString(beltetra.iid.BTQ(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_FilterZiel {
            get {
                return ResourceManager.GetString(beltetra.iid.BTq(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_LadeDienste {
            get {
                return ResourceManager.GetString(beltetra.iid.BTR(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionView_ServiceName {
            get {
                return ResourceManager.GetString(beltetra.iid.BTr(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_BedingungKonfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BTS(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_BeginntMit {
            get {
                return ResourceManager.GetString(beltetra.iid.BTs(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DasBetriebssystem {
            get {
                return ResourceManager.GetString(beltetra.iid.BTT(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DerGerätename {
            get {
                return ResourceManager.GetString(beltetra.iid.BTt(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DerNameEinerAnwendung {
            get {
                return ResourceManager.GetString(beltetra.iid.BTU(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_DieGeräteklasse {
            get {
                return ResourceManager.GetString(beltetra.iid.BTu(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EinActiveDirectoryOUName {
            get {
                return ResourceManager.GetString(beltetra.iid.BTV(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EineRolle {
            get {
                return ResourceManager.GetString(beltetra.iid.BTv(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EinServiceName {
            get {
                return ResourceManager.GetString(beltetra.iid.BTW(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_EndetMit {
            get {
                return ResourceManager.GetString(beltetra.iid.BTw(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_Enthält {
            get {
                return ResourceManager.GetString(beltetra.iid.BTX(), resourceCulture);
            }
        }
        
        public static string MonEditBundleAssignmentConditionViewModel_MonEditBundleAssignmentConditionViewModel_IstGenau {
            get {
                return ResourceManager.GetString(beltetra.iid.BTx(), resourceCulture);
            }
        }
        
        public static string MonEditCheckBundleAssignmentView_NeueBedingung {
            get {
                return ResourceManager.GetString(beltetra.iid.BTY(), resourceCulture);
            }
        }
        
        public static string MonEditCheckBundleAssignmentViewModel_ShowPreview_Error {
            get {
                return ResourceManager.GetString(beltetra.iid.BTy(), resourceCulture);
            }
        }
        
        public static string MonEditCheckBundleAssignmentViewModel_Load_Global {
            get {
                return ResourceManager.GetString(beltetra.iid.BTZ(), resourceCulture);
            }
        }
        
        public static string MonEditCheckBundleAssignmentViewModel_MonEditCheckBundleAssignmentViewModel_RegelbasierteZuweisung {
            get {
                return ResourceManager.GetString(beltetra.iid.BTz(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_AuswahlAufheben {
            get {
                return ResourceManager.GetString(beltetra.iid.BtA(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_EventID {
            get {
                return ResourceManager.GetString(beltetra.iid.Bta(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_EventLogEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtB(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_EventMussAuftreten {
            get {
                return ResourceManager.GetString(beltetra.iid.Btb(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_EventSollteNichtAuftreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BtC(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_LogName {
            get {
                return ResourceManager.GetString(beltetra.iid.Btc(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_NachrichtEnthält {
            get {
                return ResourceManager.GetString(beltetra.iid.BtD(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_PruefungsZeitraumInStunden {
            get {
                return ResourceManager.GetString(beltetra.iid.Btd(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_Quelle {
            get {
                return ResourceManager.GetString(beltetra.iid.BtE(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_Typ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bte(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditView_ZBApplicationSecuritySystem {
            get {
                return ResourceManager.GetString(beltetra.iid.BtF(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Validation texts are read at the moment they are shown, so they follow the same culture
        /// as the rest of the editor.
        /// </summary>
        public static string MonEventLogCheckEditViewModel_CanSave_DerLogNameDarfNichtLeerSein {
            get {
                return ResourceManager.GetString(beltetra.iid.Btf(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditViewModel_CanSave_EsMussEineEventIDAngegebenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BtG(), resourceCulture);
            }
        }
        
        public static string MonEventLogCheckEditViewModel_EventLogCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.Btg(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditView_CheckEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtH(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditView_Datei {
            get {
                return ResourceManager.GetString(beltetra.iid.Bth(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditView_Durchsuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtI(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditView_Ordner {
            get {
                return ResourceManager.GetString(beltetra.iid.Bti(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditView_Pfad {
            get {
                return ResourceManager.GetString(beltetra.iid.BtJ(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditViewModel_CanSave_DerPfadMussAngegebenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Btj(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is fetched like every other one; the comparison it describes is done where the
        /// text is used, not here.
        /// </summary>
        public static string MonFileSizeCheckEditViewModel_CanSave_DerWertFürWarnungMussUnterDemFürFehlerLiegen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtK(), resourceCulture);
            }
        }
        
        public static string MonFileSizeCheckEditViewModel_DateigrößenCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.Btk(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheck_Temporäre_Daten_automatisch_bereinigen__sobald_der_Schwellwert_für_Warnung_erreicht_wird {
            get {
                return ResourceManager.GetString(beltetra.iid.BtL(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_AusgeschlosseneLaufwerke {
            get {
                return ResourceManager.GetString(beltetra.iid.Btl(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_From {
            get {
                return ResourceManager.GetString(beltetra.iid.BtM(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_FromGB {
            get {
                return ResourceManager.GetString(beltetra.iid.Btm(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_FürJedesLaufwerkEinenCheckAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtN(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_Hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.Btn(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_Laufwerk {
            get {
                return ResourceManager.GetString(beltetra.iid.BtO(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_LaufwerkAusschließen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bto(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_LaufwerkEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtP(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_LaufwerkWählen {
            get {
                return ResourceManager.GetString(beltetra.iid.Btp(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_Schwellwerte {
            get {
                return ResourceManager.GetString(beltetra.iid.BtQ(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditView_TemporäreDateienAutomatischBereinigen {
            get {
                return ResourceManager.GetString(beltetra.iid.Btq(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is separate from the file size check's text, so the two validation messages can
        /// differ per editor.
        /// </summary>
        public static string MonHardDriveCheckEditViewModel_CanSave_DerWertFürFehlerMussUnterDemFürWarnungLiegen {
            get {
                return ResourceManager.GetString(beltetra.iid.BtR(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditViewModel_CanSave_EsMussEinLaufwerkAusgewähltWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Btr(), resourceCulture);
            }
        }
        
        public static string MonHardDriveCheckEditViewModel_FestplattenCheck {
            get {
                // Last property in this part of the class. A new text needs both a matching
                // beltetra.iid key and a resource entry under that key, or its getter returns null.
                return ResourceManager.GetString(beltetra.iid.BtS(), resourceCulture);
            }
        }
    }
}
