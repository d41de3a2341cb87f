namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {

        public static string LadeAccounts_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BnN(), resourceCulture);
            }
        }

        public static string LadeArbeitsschritte {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnn(), resourceCulture);
            }
        }

        public static string LadeChecklisten {
            get {
                return ResourceManager.GetString(beltetra.iid.BnO(), resourceCulture);
            }
        }

        public static string LadeDaten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bno(), resourceCulture);
            }
        }

        public static string LadeDokumentation {
            get {
                return ResourceManager.GetString(beltetra.iid.BnP(), resourceCulture);
            }
        }

        public static string LadeKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnp(), resourceCulture);
            }
        }

        public static string LadeStandorte {
            get {
                return ResourceManager.GetString(beltetra.iid.BnQ(), resourceCulture);
            }
        }

        public static string LadeUndKonvertiereChecks {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnq(), resourceCulture);
            }
        }

        public static string LastFullScan {
            get {
                return ResourceManager.GetString(beltetra.iid.aEO(), resourceCulture);
            }
        }

        public static string LastQuickScan {
            get {
                return ResourceManager.GetString(beltetra.iid.aEn(), resourceCulture);
            }
        }

        public static string Layer_2_Netzwerkscan {
            get {
                return ResourceManager.GetString(beltetra.iid.BnR(), resourceCulture);
            }
        }

        public static string LetzerLogin {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnr(), resourceCulture);
            }
        }

        public static string LetzteInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.BnS(), resourceCulture);
            }
        }

        public static string LetzterKontaktMitDemGerät {
            get {
                return ResourceManager.GetString(beltetra.iid.Bns(), resourceCulture);
            }
        }

        public static string LetzterScan {
            get {
                return ResourceManager.GetString(beltetra.iid.BnT(), resourceCulture);
            }
        }

        public static string LetztesUpdate {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnt(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementView_Auswertung {
            get {
                return ResourceManager.GetString(beltetra.iid.BnU(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementView_ErsteSchritte {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnu(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementView_InventarisierteSoftware {
            get {
                return ResourceManager.GetString(beltetra.iid.BnV(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_LizenzcontainerVerwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnv(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerProdukteAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BnW(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnw(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimLöschenDerSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BnX(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerContainerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnx(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerProdukteAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BnY(), resourceCulture);
            }
        }

        public static string LicenseContainerAndProductManagementViewModel_Save_FolgenderFehlerIstBeimSpeichernDerSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bny(), resourceCulture);
            }
        }

        public static string LicenseContainerDetailManagementView_BeispieleFürLizenzcontainerOfficeProdukteAntivirenprodukte {
            get {
                return ResourceManager.GetString(beltetra.iid.BnZ(), resourceCulture);
            }
        }

        public static string LicenseContainerDetailManagementViewModel_LicenseContainerDetailManagementViewModel_Container {
            get {
                return ResourceManager.GetString(beltetra.iid.Bnz(), resourceCulture);
            }
        }

        public static string LicenseContainerDetailManagementViewModel_Save_EsIstFolgenderFehlerBeimSpeichernDesContainersAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BOA(), resourceCulture);
            }
        }
        
        public static string LicenseContainerHelpView_ContainerErstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOa(), resourceCulture);
            }
        }

        public static string LicenseContainerHelpViewModel_AnhandDerAnzahlDerZugewiesenenInventarisiertenSoftwareUndDerAnzahlDerLizenzenImBesitzKönnenSieInDerAuswertungNunSehenWoNochLizenzenÜbrigSindOderZuVieleVerwendetWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BOB(), resourceCulture);
            }
        }

        public static string LicenseContainerHelpViewModel_DiesesToolSollIhnenHelfenIhrenLizenzhaushaltZuÜberblicken {
            get {
                return ResourceManager.GetString(beltetra.iid.BOb(), resourceCulture);
            }
        }

        public static string LicenseContainerHelpViewModel_EinLizenzcontainerFasstMehrereLizenzprodukteZusammenBeispielFürEinenContainerIstAdobeProdukte {
            get {
                return ResourceManager.GetString(beltetra.iid.BOC(), resourceCulture);
            }
        }

        public static string LicenseContainerHelpViewModel_UnterEinemContainerKönnenProdukteAngelegtWerdenInWelchenAngegebenWerdenKannWoherSieIhreLizenzenHabenUndWievieleSieBesitzenAlsBeispielSieHabenDasProduktAdobePhotoshopUndAlsLizenzquelleHabenSieEinFirmenbundleMit200LizenzenGekauftSobaldSieIhrProduktFertigKonfiguriertHabenKönnenSieDiesesLinksImBaumAuswählenUndIhreInventarisierteSoftwareAusDerTabelleRechtsZuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOc(), resourceCulture);
            }
        }

        public static string LicenseContainerHelpViewModel_WillkommenInDerLizenzcontainerverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.BOD(), resourceCulture);
            }
        }

        public static string LicenseDuration {
            get {
                return ResourceManager.GetString(beltetra.iid.BOd(), resourceCulture);
            }
        }

        public static string LicenseManagementDashboardView_Lizenzsafe {
            get {
                return ResourceManager.GetString(beltetra.iid.BOE(), resourceCulture);
            }
        }

        public static string LicenseManagementView_Lizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOe(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementView_AnzahlDerLizenzen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOF(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementView_BeispieleFürLizenzprodukteMicrosoftOfficeWordExcel {
            get {
                return ResourceManager.GetString(beltetra.iid.BOf(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementView_Beschreibung {
            get {
                return ResourceManager.GetString(beltetra.iid.BOG(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementView_Container {
            get {
                return ResourceManager.GetString(beltetra.iid.BOg(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementView_Lizenzquellen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOH(), resourceCulture);
            }
        }

        public static string LicenseProductDetailManagementViewModel_Lizenzprodukt {
            get {
                return ResourceManager.GetString(beltetra.iid.BOh(), resourceCulture);
            }
        }

        public static string LicenseProductSummaryView_Differenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOI(), resourceCulture);
            }
        }

        public static string LicenseProductSummaryView_LizenzenImBesitz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOi(), resourceCulture);
            }
        }

        public static string LicenseProductSummaryView_Produkt {
            get {
                return ResourceManager.GetString(beltetra.iid.BOJ(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_GeräteKlasse {
            get {
                return ResourceManager.GetString(beltetra.iid.BOj(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_Office {
            get {
                return ResourceManager.GetString(beltetra.iid.BOK(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_OfficeLizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOk(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_Windows {
            get {
                return ResourceManager.GetString(beltetra.iid.BOL(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_WindowsLizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOl(), resourceCulture);
            }
        }

        public static string LicensesDashboardView_WindowsLizenzTyp {
            get {
                return ResourceManager.GetString(beltetra.iid.BOM(), resourceCulture);
            }
        }

        public static string LicensesDashboardViewModel_Load_BeimLadenDerLizenzenIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BOm(), resourceCulture);
            }
        }

        public static string LicensesDashboardViewModel_Load_BeimLadenDerWindowsLizenzenIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BON(), resourceCulture);
            }
        }

        public static string LicenseSettingView_LizenzEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOn(), resourceCulture);
            }
        }

        public static string LicenseSettingView_LizenzkategorieDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BOO(), resourceCulture);
            }
        }

        public static string LicenseSettingView_NeueLizenzkategorie {
            get {
                return ResourceManager.GetString(beltetra.iid.BOo(), resourceCulture);
            }
        }

        public static string LicenseSettingViewModel_DoLoad_Meldung {
            get {
                return ResourceManager.GetString(beltetra.iid.BOP(), resourceCulture);
            }
        }

        public static string LicenseSettingViewModel_DoSave_Es_ist_mindestens_eine_Eigenschaft_ohne_Datentyp_vorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.BOp(), resourceCulture);
            }
        }

        public static string LicenseSettingViewModel_DoSave_EsIstMindestensEineKategorieOderEigenschaftOhneNamenVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.BOQ(), resourceCulture);
            }
        }

        public static string LicenseSettingViewModel_GetTags_Lizenzverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.BOq(), resourceCulture);
            }
        }

        public static string LicenseSettingViewModel_GetTags_Softwareschlüssel {
            get {
                return ResourceManager.GetString(beltetra.iid.BOR(), resourceCulture);
            }
        }

        public static string LicensesLastMonth {
            get {
                return ResourceManager.GetString(beltetra.iid.BOr(), resourceCulture);
            }
        }

        public static string LicensesThisMonth {
            get {
                return ResourceManager.GetString(beltetra.iid.BOS(), resourceCulture);
            }
        }

        public static string LicenseTypeToStringConverter_Convert_JahresLizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOs(), resourceCulture);
            }
        }

        public static string LicenseTypeToStringConverter_Convert_MonatlicheLizenz {
            get {
                return ResourceManager.GetString(beltetra.iid.BOT(), resourceCulture);
            }
        }

        public static string LinkImBrowserÖffnen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOt(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_Grafikkarte {
            get {
                return ResourceManager.GetString(beltetra.iid.BOU(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_IP {
            get {
                return ResourceManager.GetString(beltetra.iid.BOu(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_Motherboard {
            get {
                return ResourceManager.GetString(beltetra.iid.BOV(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_Passwort {
            get {
                return ResourceManager.GetString(beltetra.iid.BOv(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_Ports {
            get {
                return ResourceManager.GetString(beltetra.iid.BOW(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_SSH {
            get {
                return ResourceManager.GetString(beltetra.iid.BOw(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_SSHVerbinden {
            get {
                return ResourceManager.GetString(beltetra.iid.BOX(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardView_Verbinde {
            get {
                return ResourceManager.GetString(beltetra.iid.BOx(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_ConnectSSH_BitteFüllenSieAlleErforderlichenFelderAus {
            get {
                return ResourceManager.GetString(beltetra.iid.BOY(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadGraphicCard_BeimLadenDerGrafikkarteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BOy(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadHardDrives_BeimLadenDerFestplattenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BOZ(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadHost_Geschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.BOz(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadHost_Offen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoA(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadMotherboard_BeimLadenDesMotherboardsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Boa(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_LoadNetworkAdapter_EsIstFolgenderFehlerBeimLadenDerNetzwerkAdapterAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BoB(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_WakeUpDevice_00AnFolgendeMACAdressenKonnteKeinWoLPaketGesendetWerden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bob(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_WakeUpDevice_EsKonntenKeineBroadcastAdressenAnDieseDasWoLPaketGeschicktWerdenSollGefundenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BoC(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_WakeUpDevice_EsKonntenKeineMACAdressenZuDiesemGerätErmitteltWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Boc(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_WakeUpDevice_Info {
            get {
                return ResourceManager.GetString(beltetra.iid.BoD(), resourceCulture);
            }
        }

        public static string LinuxDeviceDashboardViewModel_WakeUpDevice_WakeOnLanNetzwerkPaketWurdeGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.Bod(), resourceCulture);
            }
        }
        
        public static string LinuxInventoryViewModel_LinuxInventoryViewModel_LinuxInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.BoE(), resourceCulture);
            }
        }
        
        public static string ListViewView_AlleUpdatesAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.Boe(), resourceCulture);
            }
        }
        
        public static string ListViewView_InstallationsInformation {
            get {
                return ResourceManager.GetString(beltetra.iid.BoF(), resourceCulture);
            }
        }
        
        public static string ListViewView_StartDirectNowConnection {
            get {
                return ResourceManager.GetString(beltetra.iid.Bof(), resourceCulture);
            }
        }
        
        public static string ListViewView_StartSupremoConnection {
            get {
                return ResourceManager.GetString(beltetra.iid.BoG(), resourceCulture);
            }
        }
        
        public static string ListViewView_StartTeamviewerConnection {
            get {
                return ResourceManager.GetString(beltetra.iid.Bog(), resourceCulture);
            }
        }
        
        public static string Lizenzen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoH(), resourceCulture);
            }
        }
        
        public static string Lizenzquelle {
            get {
                return ResourceManager.GetString(beltetra.iid.Boh(), resourceCulture);
            }
        }
        
        public static string Lizenzsafe {
            get {
                return ResourceManager.GetString(beltetra.iid.BoI(), resourceCulture);
            }
        }
        
        public static string LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerContainerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Boi(), resourceCulture);
            }
        }
        
        public static string LoadCustomerContainers_EsIstFolgenderFehlerBeimLadenDerInventarisiertenSoftwareAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BoJ(), resourceCulture);
            }
        }
        
        public static string LoadCustomerContainers_OSLoadingError {
            get {
                return ResourceManager.GetString(beltetra.iid.Boj(), resourceCulture);
            }
        }
        
        public static string LoadData_EsIstFolgenderFehlerBeimLadenDerArbeitsspeicherArraysAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BoK(), resourceCulture);
            }
        }
        
        public static string LoadData_EsIstFolgenderFehlerBeimLadenDerArbeitsspeicherAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bok(), resourceCulture);
            }
        }
        
        public static string LoadEventDescription_Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.BoL(), resourceCulture);
            }
        }
        
        public static string LoadEventDescription_KeineBeschreibungVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bol(), resourceCulture);
            }
        }
        
        public static string LoadEventDescription_LadeBeschreibung {
            get {
                return ResourceManager.GetString(beltetra.iid.BoM(), resourceCulture);
            }
        }
        
        public static string LoadEvents_LadeEreignisse {
            get {
                return ResourceManager.GetString(beltetra.iid.Bom(), resourceCulture);
            }
        }
        
        public static string LoadingApps {
            get {
                return ResourceManager.GetString(beltetra.iid.BoN(), resourceCulture);
            }
        }
        
        public static string LoadPackages_BeimLadenDerPaketeIstEinFehlerAufgetreten0Fehler {
            get {
                return ResourceManager.GetString(beltetra.iid.Bon(), resourceCulture);
            }
        }
        
        public static string LocalDiscsView_WählenSieDieAnzuzeigendenLaufwerkeAus {
            get {
                return ResourceManager.GetString(beltetra.iid.BoO(), resourceCulture);
            }
        }
        
        public static string LocalInventoryView_DetailtiefeBeschleunigungDerInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.Boo(), resourceCulture);
            }
        }
        
        public static string LocalInventoryView_DieserComputer {
            get {
                return ResourceManager.GetString(beltetra.iid.BoP(), resourceCulture);
            }
        }
        
        public static string LocalInventoryView_Selbstinventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bop(), resourceCulture);
            }
        }
        
        public static string LocalInventoryView_WirdInventarisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BoQ(), resourceCulture);
            }
        }
        
        public static string LocalInventoryViewModel_PushInventoryData_LokalesSystem {
            get {
                return ResourceManager.GetString(beltetra.iid.Boq(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_AnkommendePOP3UndAbgehendeMailsScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoR(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_AnkommendeUndAbgehendeMailsScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bor(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_Blockieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BoS(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_IMAPUndPOP3Scannen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bos(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_IntelligenteDateiAuswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.BoT(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_Isolieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bot(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_MailsNichtScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoU(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_Mittel {
            get {
                return ResourceManager.GetString(beltetra.iid.Bou(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_Normal {
            get {
                return ResourceManager.GetString(beltetra.iid.BoV(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_NurAbgehendeMailsScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bov(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_NurAnkommendeMailsScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoW(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_NurIMAPScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bow(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_NurPOP3Scannen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoX(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_TerminalServerModeServerOnly {
            get {
                return ResourceManager.GetString(beltetra.iid.Box(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_ÜberschreibenUndLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BoY(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_Umbenennen {
            get {
                return ResourceManager.GetString(beltetra.iid.Boy(), resourceCulture);
            }
        }
        
        public static string LocalisationConverterDalrotiaConfiguration_Convert_ZugriffVerweigern {
            get {
                return ResourceManager.GetString(beltetra.iid.BoZ(), resourceCulture);
            }
        }
        
        public static string Lock {
            get {
                return ResourceManager.GetString(beltetra.iid.Boz(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_Add_OnMouseEnter_MitDerSchaltflächeKönnenSieDenImEingabefeldEingegebenenMIMEOderDateitypInDasAnzeigefensterÜbernehmen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPA(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_BlockedMIMETypes_OnMouseEnter_AlleDateitypenUndMIMETypenInhaltstypenDerÜbertragenenDatenInDerListeWerdenVomBrowserSchutzBlockiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BPa(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_Delete_OnMouseEnter_DieSchaltflächeLöschtEinenMarkiertenEintragInDerListeDieseSchaltflächeIstNichtAktivWennKeinEintragMarkiertIst {
            get {
                return ResourceManager.GetString(beltetra.iid.BPB(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_MIMETypes_OnMouseEnter_InDiesemFeldGebenSieDieNamenDerMIMETypenUndDateitypenEinDieVomBrowserSchutzBlockiertWerdenSollenFürDateitypenGebenSieDieDateiExtensionEinZBHtmFürMIMETypenNotierenSieDenMedientypUndGgfDenSubtypBeideAngabenWerdenDurchEinenEinfachenSchrägstrichVoneinanderGetrennt {
            get {
                return ResourceManager.GetString(beltetra.iid.BPb(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_VomWebschutzZuBlockierendeDateitypenMIMETypen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPC(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_WebFilter {
            get {
                return ResourceManager.GetString(beltetra.iid.BPc(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_WebFilter_OnMouseEnter_BeiAktivierterOptionWerdenAlleURLsDieZuDenAusgewähltenKategorienInDerWebFilterListeZählenBlockiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BPD(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemView_WebFilterAktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BPd(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemViewModel_GesperrteZugriffe {
            get {
                return ResourceManager.GetString(beltetra.iid.BPE(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemViewModel_LockedAccessesTreeItemViewModel_BetrugTäuschung {
            get {
                return ResourceManager.GetString(beltetra.iid.BPe(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemViewModel_LockedAccessesTreeItemViewModel_PhishingURLs {
            get {
                return ResourceManager.GetString(beltetra.iid.BPF(), resourceCulture);
            }
        }
        
        public static string LockedAccessesTreeItemViewModel_LockedAccessesTreeItemViewModel_SpamURLs {
            get {
                return ResourceManager.GetString(beltetra.iid.BPf(), resourceCulture);
            }
        }
        
        public static string LoginCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.BPG(), resourceCulture);
            }
        }
        
        public static string LoginCredentialsConfigured {
            get {
                return ResourceManager.GetString(beltetra.iid.BPg(), resourceCulture);
            }
        }
        
        public static string LoginCredentialsConfigured_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPH(), resourceCulture);
            }
        }
        
        public static string LoginCredentialsConfigured_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPh(), resourceCulture);
            }
        }
        
        public static string LoginFailedCheckOutputResultDetailsView_AnzahlFehlgeschlagenerLogins {
            get {
                return ResourceManager.GetString(beltetra.iid.BPI(), resourceCulture);
            }
        }
        
        public static string LoginFailedCheckOutputResultDetailsView_FehlgeschlageneLoginsErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BPi(), resourceCulture);
            }
        }
        
        public static string LoginFailedCheckOutputResultDetailsView_FehlgeschlageneLoginsWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BPJ(), resourceCulture);
            }
        }
        
        public static string LoginFailedCheckOutputResultDetailsViewModel_LoginFailedCheckOutputResultDetailsViewModel_LoginFailedCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.BPj(), resourceCulture);
            }
        }
        
        public static string LogsView_Computer {
            get {
                return ResourceManager.GetString(beltetra.iid.BPK(), resourceCulture);
            }
        }
        
        public static string LogsView_Meldung {
            get {
                return ResourceManager.GetString(beltetra.iid.BPk(), resourceCulture);
            }
        }
        
        public static string LogsView_Zeitstempel {
            get {
                return ResourceManager.GetString(beltetra.iid.BPL(), resourceCulture);
            }
        }
        
        public static string LogsViewModel_LogsViewModel_Logs {
            get {
                return ResourceManager.GetString(beltetra.iid.BPl(), resourceCulture);
            }
        }
        
        public static string Lokale_Festplattenlaufwerke_pruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPM(), resourceCulture);
            }
        }
        
        public static string LokalerOrdner {
            get {
                return ResourceManager.GetString(beltetra.iid.BPm(), resourceCulture);
            }
        }
        
        public static string Löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BPN(), resourceCulture);
            }
        }
        
        public static string LöschenVonTempörärenDaten {
            get {
                return ResourceManager.GetString(beltetra.iid.BPn(), resourceCulture);
            }
        }
        
        public static string LostAndFoundListView_SelectSite {
            get {
                return ResourceManager.GetString(beltetra.iid.BPO(), resourceCulture);
            }
        }
        
        public static string LostAndFoundListViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPo(), resourceCulture);
            }
        }
        
        public static string LostAndFoundListViewModel_LoadCustomers_Lade_Kunden___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPP(), resourceCulture);
            }
        }
        
        public static string LostAndFoundListViewModel_LoadDevices_Lade_Geräte___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BPp(), resourceCulture);
            }
        }
    }
}
