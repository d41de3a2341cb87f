namespace DocuBoard.WPF.Resources {
    
    public partial class LocalizedStrings {
        
        public static string LostAndFoundListViewModel_LoadSites_Lade_Standorte___
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPQ(), resourceCulture);
            }
        }
        
        public static string LostAndFoundListViewModel_LostAndFoundListViewModel_Geräte_ohne_Standort
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPq(), resourceCulture);
            }
        }
        
        public static string Mac_Adresse
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPR(), resourceCulture);
            }
        }
        
        public static string Mac_Adressen_Hersteller
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPr(), resourceCulture);
            }
        }
        
        public static string MacDeviceViewModel_GetIPAddress_IPAdresseKonnteNichtErmitteltWerden
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPS(), resourceCulture);
            }
        }
        
        public static string MacDeviceViewModel_Validate_EsWurdeKeineIPAdresseUndKeinHostnamenAngegeben
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPs(), resourceCulture);
            }
        }
        
        public static string MacInventoryView_MacDevices
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPT(), resourceCulture);
            }
        }
        
        public static string MacInventoryViewModel_MacInventoryViewModel_MacInventarisierung
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPt(), resourceCulture);
            }
        }
        
        public static string Mail_Einstellungen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPU(), resourceCulture);
            }
        }

        public static string Mail_Vorlagen_für_RMM_Tickets {
            get {
                return ResourceManager.GetString(beltetra.iid.BPu(), resourceCulture);
            }
        }

        public static string Mailadresse
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BPV(), resourceCulture);
            }
        }

        public static string MailSettingsView_ReportServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BPv(), resourceCulture);
            }
        }

        public static string MailSettingsView_SaveSendAddress {
            get {
                return ResourceManager.GetString(beltetra.iid.BPW(), resourceCulture);
            }
        }

        public static string MailSettingsView_SendAddress {
            get {
                return ResourceManager.GetString(beltetra.iid.BPw(), resourceCulture);
            }
        }

        public static string MailSettingsViewModel_Initialize_Lade_SMTP_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPX(), resourceCulture);
            }
        }

        public static string MailSettingsViewModel_RemoveAllowedEmail_E_Mail_Adresse_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPx(), resourceCulture);
            }
        }

        public static string MailSettingsViewModel_RemoveAllowedEmail_Wollen_Sie_diese_E_Mail_Adresse_wirklich_entfernen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPY(), resourceCulture);
            }
        }

        public static string MainShellView_KeineVerbindungZumWebservice {
            get {
                return ResourceManager.GetString(beltetra.iid.BPy(), resourceCulture);
            }
        }

        public static string MainShellView_WebserviceVersionNichtKompatibel {
            get {
                return ResourceManager.GetString(beltetra.iid.BPZ(), resourceCulture);
            }
        }

        public static string MainShellViewModel_SetProductType___Dalrotia_Konsole {
            get {
                return ResourceManager.GetString(beltetra.iid.BPz(), resourceCulture);
            }
        }

        public static string MainShellViewModel_SetProductType___Update_Lizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BpA(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusAlternativeUserLoginViewModel_ManagedAntiVirusAlternativeUserLoginViewModel_AlternativenUserHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpa(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_AktiveProzesse {
            get {
                return ResourceManager.GetString(beltetra.iid.BpB(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_AktuelleAVClients {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpb(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_AlleGeräteMitDalrotiaUpdaten {
            get {
                return ResourceManager.GetString(beltetra.iid.BpC(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_AuswerfbareLaufwerke {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpc(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_DalrotiaAntivirusDashboard {
            get {
                return ResourceManager.GetString(beltetra.iid.BpD(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_DalrotiaDashboard {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpd(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_DalrotiaInventarisierungStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.BpE(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_DalrotiaUpdateStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpe(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_DomainProfilÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpF(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_Echzeitschutz {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpf(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_Funktionen {
            get {
                return ResourceManager.GetString(beltetra.iid.BpG(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_GefundeneViren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpg(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_GuardAktivierenDeaktiviern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpH(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_InstallierteGeräte {
            get {
                return ResourceManager.GetString(beltetra.iid.Bph(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_KompletterScan {
            get {
                return ResourceManager.GetString(beltetra.iid.BpI(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_KonfigurationÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpi(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_LadeVorlagen {
            get {
                return ResourceManager.GetString(beltetra.iid.BpJ(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_LiveQuarantäne {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpj(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_LokaleHardDisks {
            get {
                return ResourceManager.GetString(beltetra.iid.BpK(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_LokaleLaufwerke {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpk(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_MailGuardAktivierenDeaktiviern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpL(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_ÖffentlichesProfilÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpl(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_PrivatesProfilÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpM(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_RootkitScan {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpm(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_TemplateÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpN(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_UpdateVerfügbar {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpn(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_Verdächtig {
            get {
                return ResourceManager.GetString(beltetra.iid.BpO(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_Versionstyp {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpo(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_WebGuardAktivierenDeaktiviern {
            get {
                return ResourceManager.GetString(beltetra.iid.BpP(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardView_WindowsSystemVerzeichnis {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpp(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallProfilePrivate_EsIstFolgenderFehlerBeimSpeichernDesFirewallStatusAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BpQ(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_Angelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpq(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_DasSkriptKonnteNichtAusgeführtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BpR(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_FehlerBeimSkriptAusführen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpr(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_GerätIstNichtErreichbar {
            get {
                return ResourceManager.GetString(beltetra.iid.BpS(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_GerätIstNichtErreichbar2 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bps(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeFirewallStatusHelper_ZugriffVerweigert {
            get {
                return ResourceManager.GetString(beltetra.iid.BpT(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeGuardState_GuardIstNichtInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpt(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_Angelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.BpU(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_DieseFunktionIstUnterDalrotiaFreeAntiVirusNichtVerfügbar {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpu(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_EinJobWurdeFür {
            get {
                return ResourceManager.GetString(beltetra.iid.BpV(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_EsIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpv(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_MailGuardIstNichtInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.BpW(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_WebGuardIstNichtInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpw(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ChangeMailGuardState_WMISchreibrechteWerdenBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.BpX(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_DeleteTemplate_FolgenderFehlerIstBeimLöschenDesTemplatesAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpx(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_DeleteTemplate_VorlageWirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BpY(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_ExecuteProcess_AktionIstFehlgeschlagen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpy(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_Initialize_EsIstFolgenderFehlerBeimLadenDerKundenAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BpZ(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_Initialize_FolgenderFehlerIstBeimLadenDerCrawlerJobsAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bpz(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_Initialize_FolgenderFehlerIstBeimLadenDerLizensinformationenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BQA(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_Initialize_FolgenderFehlerIstBeimLadenDerMspKundenAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BQa(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_LoadCustomerDetails_EsIstFolgenderFehlerBeimLadenDesAVStatusStatusAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BQB(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_LoadCustomerDetails_EsIstFolgenderFehlerBeimLadenDesFirewallStatusAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BQb(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_SelectedCustomerChanged_KeineLizenzFürManagedDalrotiaAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.BQC(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_SelectedCustomerChanged_LizenzenAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.BQc(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_SelectedCustomerChanged_LizenzIstGültigBis {
            get {
                return ResourceManager.GetString(beltetra.iid.BQD(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_SetCustomerDevices_Dalrotia {
            get {
                return ResourceManager.GetString(beltetra.iid.BQd(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_SetCustomerDevices_KeinDalrotia {
            get {
                return ResourceManager.GetString(beltetra.iid.BQE(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_StartAntivirusInventoryForSelectedDevices_EsIstFolgenderFehlerFürDasGerät2Aufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BQe(), resourceCulture);
            }
        }

        public static string ManagedAntiVirusDashboardViewModel_StartDalrotiaScanForProfile_GerätMussErstInventarisiertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BQF(), resourceCulture);
            }
        }

        public static string MandantLogo2
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQf(), resourceCulture);
            }
        }
        
        public static string MandantLogo3
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQG(), resourceCulture);
            }
        }
        
        public static string MandantLogo4
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQg(), resourceCulture);
            }
        }
        
        public static string MandantLogo5
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQH(), resourceCulture);
            }
        }
        
        public static string MandantLogo6
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQh(), resourceCulture);
            }
        }
        
        public static string MandantLogo7
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQI(), resourceCulture);
            }
        }
        
        public static string MandantLogo8
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQi(), resourceCulture);
            }
        }
        
        public static string Manual
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQJ(), resourceCulture);
            }
        }
        
        public static string ManualScanDescription
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQj(), resourceCulture);
            }
        }
        
        public static string ManuellerScan
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQK(), resourceCulture);
            }
        }
        
        public static string MasterbootsektorenDurchsuchen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQk(), resourceCulture);
            }
        }
        
        public static string Mehr_anzeigen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQL(), resourceCulture);
            }
        }
        
        public static string MemoryUsage
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQl(), resourceCulture);
            }
        }
        
        public static string MessageBox_CopyDetails
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQM(), resourceCulture);
            }
        }
        
        public static string MessageBox_ShowMore
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQm(), resourceCulture);
            }
        }
        
        public static string MessageBox_ShowLess
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQN(), resourceCulture);
            }
        }
        
        public static string MessageManager_ShowAddConditionView_NeueBedingungHinzufügen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQn(), resourceCulture);
            }
        }
        
        public static string MessageManager_ShowAddView_NeueDokumentationsseiteAnlegen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQO(), resourceCulture);
            }
        }
        
        public static string MessageManager_ShowColumnOrderView_ReihenfolgeDerSpalten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQo(), resourceCulture);
            }
        }
        
        public static string MessageManager_ShowCreateTemplateView_InVorlagenpoolAufnehmen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQP(), resourceCulture);
            }
        }
        
        public static string MIBImport
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQp(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_DateiAuswählen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQQ(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_DieMIBDateienWerdenGeparstUndAnDenWebServiceÜbertragen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQq(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_ImportiereMIBDateien
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQR(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_MIBDateien
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQr(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_MIBDateienImportieren
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQS(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_OrdnerAuswählen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQs(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsView_Verarbeiten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQT(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsViewModel_ImportFiles_DieMIBDateienWurdenErfolgreichImportiert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQt(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsViewModel_ImportFiles_ErfolgreichImportiert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQU(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsViewModel_ImportFiles_FehlerBeimImportierenDerMIBDateien
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQu(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsViewModel_SelectFiles_MIBDateienMibTxtMibTxt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQV(), resourceCulture);
            }
        }
        
        public static string MIBImportSettingsViewModel_SelectFolder_BitteWählenSieEinenOrdnerAusDerMIBDateienEnthält
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQv(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_Initialize_Es_sind_Fehler_aufgetreten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQW(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_Initialize_Lade_Daten____
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQw(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_LoadAssignmentSetting_Es_ist_ein_Fehler_beim_Laden_der_Zuweisungseinstellung_aufgetreten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQX(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_LoadDecisionSetting_Es_ist_ein_Fehler_beim_Laden_der_Einstellungen_aufgetreten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQx(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_MicrosoftPatchManagementSettingsViewModel_Patch_Management_Einstellungen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQY(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_Diese_Einstellung_endgültig_übernehmen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQy(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_Diese_Einstellung_kann_nur_einmalig_gesetzt_und_danach_nicht_verändert_werden__0_Sind_Sie_sicher__dass_Sie_für_die_Zuweisung_der_Microsoft_Patchrichtlinien_die__1__Art_wählen_möchten_
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQZ(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_Einstellungen_werden_gespeichert____
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BQz(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_Es_ist_ein_Fehler_beim_Speichern_der_Einstellungen_aufgetreten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqA(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_hierarchische
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqa(), resourceCulture);
            }
        }
        
        public static string MicrosoftPatchManagementSettingsViewModel_SaveSetting_regelbasierte
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqB(), resourceCulture);
            }
        }
        
        public static string MindestgroesseInGB
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqb(), resourceCulture);
            }
        }
        
        public static string Mitarbeiter
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqC(), resourceCulture);
            }
        }
        
        public static string MitDaten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqc(), resourceCulture);
            }
        }
        
        public static string MöchtenSieWirklich0Löschen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqD(), resourceCulture);
            }
        }
        
        public static string MöchtenSieWirklichDenPartner0Löschen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqd(), resourceCulture);
            }
        }
        
        public static string Modelle
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqE(), resourceCulture);
            }
        }
        
        public static string ModelleHinzufügen
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqe(), resourceCulture);
            }
        }
        
        public static string Modellname
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqF(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_Echtzeitschutz
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqf(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_EMailSchutz
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqG(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_Firewall
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqg(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_Geräteschutz
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqH(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_MitDemDalrotiaFirewallModulKönnenSieDieWindowsFirewallInnerhalbDerAntivirusAnwendungKonfigurieren
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqh(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_Planer
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqI(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_ProActiv
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqi(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_RansomwareSchutz
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqJ(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_RootkitsSchutz
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqj(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_SchutzVorCryptoRansomwareDieIhreDateienVerschlüsseltUndUnlesbarMachtUndRansomwareDieDenStartbildschirmSperrt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqK(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemView_ShellExtension
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqk(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_AchtungDieseFunktionKannNurKonfiguriertWerdenWennSieDieEinstellungenUnterInternetSicherheitEmailSchutzKonfiguriertHaben
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqL(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DalrotiaAntiVirProActivKannAmVerhaltenIhresSystemsFeststellenObEsGeradeVonEinemVirusOderEinerMalwareAngegriffenWirdUndKannWirkungsvolleGegenmaßnahmenEinleiten
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bql(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_BietetWebbrowsernPermanentenSchutzVorVirenUndMalwareMitDerDalrotiaSuchengine
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqM(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DamitErkennenSieVirenUndMalwareDieSichImSystemVerstecken
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqm(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DamitÜberprüfenSieDateienUndVerzeichnisseDirektImWindowsExplorerAufVirenUndMalware
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqN(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerEchtzeitschutzIstGestoppt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqn(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerEchtzeitschutzWurdeNichtInstalliert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqO(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerEMailSchutzIstGestoppt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqo(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerEMailSchutzWurdeNichtInstalliert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqP(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerPlanerDienstIstGestoppt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqp(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerPlanerIstNichtAufDemSystemInstalliert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqQ(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerStatusKonnteNichtÜberDieWMIAusgelesenWerdenPrüfenSieDieDalrotiaUndWMIEinstellungenAufDemSystem
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqq(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerWebschutzIstGestoppt
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqR(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DerWebschutzWurdeNichtInstalliert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.Bqr(), resourceCulture);
            }
        }
        
        public static string ModulesTreeItemViewModel_OnInitialize_DieAntiRootKitKomponenteIstAufDemSystemInstalliert
        {
            get
            {
                return ResourceManager.GetString(beltetra.iid.BqS(), resourceCulture);
            }
        }
    }
}
