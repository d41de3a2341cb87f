namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {

        public static string NetworkscanDashboardViewModel_NetworkscanDashboardViewModel_Netzwerkscan {
            get {
                return ResourceManager.GetString("NetworkscanDashboardViewModel_NetworkscanDashboardViewModel_Netzwerkscan", resourceCulture);
            }
        }
        
        public static string NetworkScanDeviceView_Offen {
            get {
                return ResourceManager.GetString("NetworkScanDeviceView_Offen", resourceCulture);
            }
        }
        
        public static string NetworkScanInstance_StartNetworkScanInstance_KeinePortsAusgewählt {
            get {
                return ResourceManager.GetString("NetworkScanInstance_StartNetworkScanInstance_KeinePortsAusgewählt", resourceCulture);
            }
        }
        
        public static string NetworkScanInstance_StartNetworkScanInstance_WinPcapNichtInstalliert {
            get {
                return ResourceManager.GetString("NetworkScanInstance_StartNetworkScanInstance_WinPcapNichtInstalliert", resourceCulture);
            }
        }
        
        public static string NetworkScanTreeItemViewModel_NetzwerkScan {
            get {
                return ResourceManager.GetString("NetworkScanTreeItemViewModel_NetzwerkScan", resourceCulture);
            }
        }
        
        public static string NetworkScanView_Bis {
            get {
                return ResourceManager.GetString("NetworkScanView_Bis", resourceCulture);
            }
        }
        
        public static string NetworkScanView_Geschwindigkeit05 {
            get {
                return ResourceManager.GetString("NetworkScanView_Geschwindigkeit05", resourceCulture);
            }
        }
        
        public static string NetworkScanView_IPAdresseVon {
            get {
                return ResourceManager.GetString("NetworkScanView_IPAdresseVon", resourceCulture);
            }
        }
        
        public static string NetworkScanView_PortscanDurchführen {
            get {
                return ResourceManager.GetString("NetworkScanView_PortscanDurchführen", resourceCulture);
            }
        }
        
        public static string NetworkScanView_ScanIntensität09 {
            get {
                return ResourceManager.GetString("NetworkScanView_ScanIntensität09", resourceCulture);
            }
        }
        
        public static string NetworkScanView_Service {
            get {
                return ResourceManager.GetString("NetworkScanView_Service", resourceCulture);
            }
        }
        
        public static string NetworkScanView_WeiterePorts {
            get {
                return ResourceManager.GetString("NetworkScanView_WeiterePorts", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_CheckIfNMapIsInstalled_BitteWählenSieDieNMapExeAus {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_CheckIfNMapIsInstalled_BitteWählenSieDieNMapExeAus", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_CheckIfNMapIsInstalled_HabenSieNMapBereitsInstalliert {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_CheckIfNMapIsInstalled_HabenSieNMapBereitsInstalliert", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_CheckIfNMapIsInstalled_NMapIstNichtInstalliertMehrInfosUnterHttpsZenvirixDePortscannerEinrichten {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_CheckIfNMapIsInstalled_NMapIstNichtInstalliertMehrInfosUnterHttpsZenvirixDePortscannerEinrichten", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_CheckIfNMapIsInstalled_NMapWurdeNichtAusgewählt {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_CheckIfNMapIsInstalled_NMapWurdeNichtAusgewählt", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_AggressiverScan {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_AggressiverScan", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_BetriebssystemErmitteln {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_BetriebssystemErmitteln", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_BogusChecksummeBenutzen {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_BogusChecksummeBenutzen", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_IPProtokoll {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_IPProtokoll", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_MitPingenScannen {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_MitPingenScannen", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_PaketeFragmentierenDeaktiviertZombiePingUndSCTP {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_PaketeFragmentierenDeaktiviertZombiePingUndSCTP", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_PortServiceErmitteln {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_PortServiceErmitteln", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_SCTPInitScan {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_SCTPInitScan", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_FillLists_ZufälligeHostErmittlungBenutzen {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_FillLists_ZufälligeHostErmittlungBenutzen", resourceCulture);
            }
        }
        
        public static string NetworkScanViewModel_RunNmap_NMAPExeNichtGefunden {
            get {
                return ResourceManager.GetString("NetworkScanViewModel_RunNmap_NMAPExeNichtGefunden", resourceCulture);
            }
        }
        
        public static string Netzwerk {
            get {
                return ResourceManager.GetString("Netzwerk", resourceCulture);
            }
        }
        
        public static string NetzwerkEntfernung {
            get {
                return ResourceManager.GetString("NetzwerkEntfernung", resourceCulture);
            }
        }
        
        public static string Netzwerkprofile {
            get {
                return ResourceManager.GetString("Netzwerkprofile", resourceCulture);
            }
        }
        
        public static string Neu {
            get {
                return ResourceManager.GetString("Neu", resourceCulture);
            }
        }
        
        public static string NeueEigenschaft {
            get {
                return ResourceManager.GetString("NeueEigenschaft", resourceCulture);
            }
        }
        
        public static string NeueGruppe {
            get {
                return ResourceManager.GetString("NeueGruppe", resourceCulture);
            }
        }
        
        public static string Neuen_Kunden_auswaehlen {
            get {
                return ResourceManager.GetString("Neuen_Kunden_auswaehlen", resourceCulture);
            }
        }
        
        public static string NeuerBusinessAccount {
            get {
                return ResourceManager.GetString("NeuerBusinessAccount", resourceCulture);
            }
        }
        
        public static string NeuerBusinessAccount_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NeuerBusinessAccount_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NeuesGerät {
            get {
                return ResourceManager.GetString("NeuesGerät", resourceCulture);
            }
        }
        
        public static string NeuesObjekt {
            get {
                return ResourceManager.GetString("NeuesObjekt", resourceCulture);
            }
        }
        
        public static string NeuesTemplate {
            get {
                return ResourceManager.GetString("NeuesTemplate", resourceCulture);
            }
        }
        
        public static string NeueUnterkategorie {
            get {
                return ResourceManager.GetString("NeueUnterkategorie", resourceCulture);
            }
        }
        
        public static string NeueVersionVerfuegbar {
            get {
                return ResourceManager.GetString("NeueVersionVerfuegbar", resourceCulture);
            }
        }
        
        public static string NeueVorlageAnlegen {
            get {
                return ResourceManager.GetString("NeueVorlageAnlegen", resourceCulture);
            }
        }
        
        public static string Neuinstallation {
            get {
                return ResourceManager.GetString("Neuinstallation", resourceCulture);
            }
        }
        
        public static string NeuLaden {
            get {
                return ResourceManager.GetString("NeuLaden", resourceCulture);
            }
        }
        
        public static string Neustart {
            get {
                return ResourceManager.GetString("Neustart", resourceCulture);
            }
        }
        
        public static string Neustarten {
            get {
                return ResourceManager.GetString("Neustarten", resourceCulture);
            }
        }
        
        public static string NewExceptionRule {
            get {
                return ResourceManager.GetString("NewExceptionRule", resourceCulture);
            }
        }
        
        public static string NewModelView_Artikelcode {
            get {
                return ResourceManager.GetString("NewModelView_Artikelcode", resourceCulture);
            }
        }
        
        public static string NewModelView_GerätenameOID {
            get {
                return ResourceManager.GetString("NewModelView_GerätenameOID", resourceCulture);
            }
        }
        
        public static string NewModelView_HerstellerOID {
            get {
                return ResourceManager.GetString("NewModelView_HerstellerOID", resourceCulture);
            }
        }
        
        public static string NewModelView_Pflichtfelder {
            get {
                return ResourceManager.GetString("NewModelView_Pflichtfelder", resourceCulture);
            }
        }
        
        public static string NewModelView_SeriennummerOID {
            get {
                return ResourceManager.GetString("NewModelView_SeriennummerOID", resourceCulture);
            }
        }
        
        public static string NewModelViewModel_NewModelViewModel_NeuesModellErstellen {
            get {
                return ResourceManager.GetString("NewModelViewModel_NewModelViewModel_NeuesModellErstellen", resourceCulture);
            }
        }
        
        public static string NewModelViewModel_Save_FehlerBeimHinzufügenEinesNeuenModells {
            get {
                return ResourceManager.GetString("NewModelViewModel_Save_FehlerBeimHinzufügenEinesNeuenModells", resourceCulture);
            }
        }
        
        public static string NewOwnPackage_Hersteller {
            get {
                return ResourceManager.GetString("NewOwnPackage_Hersteller", resourceCulture);
            }
        }
        
        public static string NewOwnPackage_Hersteller_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NewOwnPackage_Hersteller_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NewOwnPackage_Hersteller_Duplicate_2_ {
            get {
                return ResourceManager.GetString("NewOwnPackage_Hersteller_Duplicate_2_", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen_Duplicate_2_ {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_NewOwnPackageViewModel_Eigenes_Paket_erstellen_Duplicate_2_", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0_ {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0_", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0__Duplicate_1_ {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0__Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0__Duplicate_2_ {
            get {
                return ResourceManager.GetString("NewOwnPackageViewModel_SaveNewPackage_Speichern_fehlgeschlagen___0__Duplicate_2_", resourceCulture);
            }
        }
        
        public static string NewTemplateNameViewModel_NewTemplateNameViewModel_NeueVorlageErstellen {
            get {
                return ResourceManager.GetString("NewTemplateNameViewModel_NewTemplateNameViewModel_NeueVorlageErstellen", resourceCulture);
            }
        }
        
        public static string NoADCredentialsForThisCustomerSite {
            get {
                return ResourceManager.GetString("NoADCredentialsForThisCustomerSite", resourceCulture);
            }
        }
        
        public static string NoADCredentialsForThisCustomerSite_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoADCredentialsForThisCustomerSite_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoADCredentialsForThisCustomerSite_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoADCredentialsForThisCustomerSite_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoOUSelected {
            get {
                return ResourceManager.GetString("NoOUSelected", resourceCulture);
            }
        }
        
        public static string NoOUSelected_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoOUSelected_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoOUSelected_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoOUSelected_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoSitemasterConfiguredForCustomerSite {
            get {
                return ResourceManager.GetString("NoSitemasterConfiguredForCustomerSite", resourceCulture);
            }
        }
        
        public static string NoSitemasterConfiguredForCustomerSite_Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoSitemasterConfiguredForCustomerSite_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoSitemasterConfiguredForCustomerSite_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("NoSitemasterConfiguredForCustomerSite_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        public static string NoTemplateConverter_Convert_KeinTemplate {
            get {
                return ResourceManager.GetString("NoTemplateConverter_Convert_KeinTemplate", resourceCulture);
            }
        }
        
        public static string NotificationSettingsAssignmentView_KundenSuchen {
            get {
                return ResourceManager.GetString("NotificationSettingsAssignmentView_KundenSuchen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsAssignmentViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsAssignmentViewModel_SaveAssignments_BeimSpeichernDerZuweisungenDerVorlagenIstEinFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string NotificationSettingsAssignmentViewModel_SaveAssignments_DasSpeichernDerZuweisungenDerVorlagenWarErfolgreich {
            get {
                return ResourceManager.GetString("NotificationSettingsAssignmentViewModel_SaveAssignments_DasSpeichernDerZuweisungenDerVorlagenWarErfolgreich", resourceCulture);
            }
        }
        
        public static string NotificationSettingsAssignmentViewModel_SaveAssignments_Speichervorgang {
            get {
                return ResourceManager.GetString("NotificationSettingsAssignmentViewModel_SaveAssignments_Speichervorgang", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfiguration_Vorlage {
            get {
                return ResourceManager.GetString("NotificationSettingsConfiguration_Vorlage", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Absender {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Absender", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_ActivityFeed {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_ActivityFeed", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_ActivityFeedEinstellungAktiv {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_ActivityFeedEinstellungAktiv", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_AlsStandardFestlegen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_AlsStandardFestlegen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Article {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Article", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_AutomatischNachFehlerErstellen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_AutomatischNachFehlerErstellen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_AutomatischNachWarnungErstellen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_AutomatischNachWarnungErstellen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_AutomatischSchließen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_AutomatischSchließen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker1 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker1", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker2 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker2", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker3 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker3", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker4 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker4", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker5 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker5", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BenachrichtigungAnTechniker6 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BenachrichtigungAnTechniker6", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Betreff {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Betreff", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BitteEineGenauereBeschreibungFürDasTicketDefinieren {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BitteEineGenauereBeschreibungFürDasTicketDefinieren", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_BitteEineKurzbeschreibungFürDasTicketsDefinieren {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_BitteEineKurzbeschreibungFürDasTicketsDefinieren", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_EMail {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_EMail", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_EMailBody {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_EMailBody", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_EMailEinstellungAktiv {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_EMailEinstellungAktiv", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_EmpfängerLöschen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_EmpfängerLöschen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Helpdesk {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Helpdesk", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_HelpdeskbearbeiterHinzufügen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_HelpdeskbearbeiterHinzufügen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_HelpdeskbearbeiterLöschen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_HelpdeskbearbeiterLöschen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_HelpdeskEinstellungAktiv {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_HelpdeskEinstellungAktiv", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_HelpdeskStatus {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_HelpdeskStatus", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Kategorie1 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Kategorie1", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Kategorie2 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Kategorie2", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Kategorie3 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Kategorie3", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Kurzbeschreibung {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Kurzbeschreibung", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_MonCheckNotification {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_MonCheckNotification", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_NachErfolgSenden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_NachErfolgSenden", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_NachFehlerSenden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_NachFehlerSenden", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_NachTicketschließungSenden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_NachTicketschließungSenden", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_NachWarnungSenden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_NachWarnungSenden", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Priorität {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Priorität", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_RichtlinienSuchen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_RichtlinienSuchen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_StandardGlobalZuweisen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_StandardGlobalZuweisen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker1Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker1Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker2Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker2Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker3Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker3Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker4Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker4Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker5Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker5Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_Techniker6Benachrichtigen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_Techniker6Benachrichtigen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_TypeOfNotification {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_TypeOfNotification", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_UmInformationenZuDemCheckAnzuzeigenKönnenFolgendeParameterVerwendetWerden {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_UmInformationenZuDemCheckAnzuzeigenKönnenFolgendeParameterVerwendetWerden", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_VorlageHinzufügen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_VorlageHinzufügen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_VorlageKopieren {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_VorlageKopieren", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_VorlageLöschen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_VorlageLöschen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_WeitereBearbeiter {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_WeitereBearbeiter", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationView_WeitereEmpfänger {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationView_WeitereEmpfänger", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Maileinstellung_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Maileinstellung_ist_ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Ticketeinstellung_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Beim_Speichern_der_kopierten_Ticketeinstellung_ist_ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Kopie {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_AddNewNotificationFromSelectedSetting_Kopie", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteHelpdesRevisor_BeimLöschenDesZusätzlichenHelpdeskbearbeitersIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteHelpdesRevisor_BeimLöschenDesZusätzlichenHelpdeskbearbeitersIstFolgenderFehlerAufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteMailRecipent_BeimLöschenDesZusätzlichenEmpfängersIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteMailRecipent_BeimLöschenDesZusätzlichenEmpfängersIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerBenachrichtigungseinstellungIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerBenachrichtigungseinstellungIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerHelpdeskeinstellungenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerMaileinstellungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_BeimLöschenDerMaileinstellungenIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage0WurdeErfolgreichGelöscht {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage0WurdeErfolgreichGelöscht", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage1IstAlsStandardDefiniert0UmDieseVorlageLöschenZuKönnenMüssenSieErsteEineNeueVorlageAlsStandardDefinieren {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_DieVorlage1IstAlsStandardDefiniert0UmDieseVorlageLöschenZuKönnenMüssenSieErsteEineNeueVorlageAlsStandardDefinieren", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_MöchtenSieDieVorlage0WirklichLöschen {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_MöchtenSieDieVorlage0WirklichLöschen", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_VorlageErfolgreichGelöscht {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DeleteNotificationSetting_VorlageErfolgreichGelöscht", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_DoSave_Speichere_Einstellung____ {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_DoSave_Speichere_Einstellung____", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadArticles_Beim_Laden_der_Artikelzuweisungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadArticles_Beim_Laden_der_Artikelzuweisungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadArticles_Beim_Laden_der_Ticketartikel_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadArticles_Beim_Laden_der_Ticketartikel_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Benutzer_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Benutzer_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Mitarbeiter_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadEmployeesAndUsers_Beim_Laden_der_Mitarbeiter_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadGlobalCustomerSettings_Beim_Laden_der_Einstellung_für_globale_Kunden_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadGlobalCustomerSettings_Beim_Laden_der_Einstellung_für_globale_Kunden_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskCategories_Beim_Laden_der_Ticketkategorien_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskCategories_Beim_Laden_der_Ticketkategorien_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskPriorities_Beim_Laden_der_Ticketprioritäten_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskPriorities_Beim_Laden_der_Ticketprioritäten_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskSettings_Beim_Laden_der_Ticketeinstellungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskSettings_Beim_Laden_der_Ticketeinstellungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskSettingsEmployeeAssignments_Beim_Laden_der_Mitarbeiterzuweisungen_für_Tickets_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskSettingsEmployeeAssignments_Beim_Laden_der_Mitarbeiterzuweisungen_für_Tickets_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskStates_Beim_Laden_der_Ticketstatus_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskStates_Beim_Laden_der_Ticketstatus_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadHelpdeskTypes_Beim_Laden_der_Ticketarten_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadHelpdeskTypes_Beim_Laden_der_Ticketarten_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadMailRecipients_Beim_Laden_der_e_Mail_Empfänger_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadMailRecipients_Beim_Laden_der_e_Mail_Empfänger_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadMailSettings_Beim_Laden_der_e_Mail_Einstellungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadMailSettings_Beim_Laden_der_e_Mail_Einstellungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadMobilePhonePushNotificationTokens_Beim_Laden_der_Tokens_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadMobilePhonePushNotificationTokens_Beim_Laden_der_Tokens_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadMobilePushSettingAssignedDevices_Beim_Laden_der_zugewiesenen_Geräte_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadMobilePushSettingAssignedDevices_Beim_Laden_der_zugewiesenen_Geräte_für_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadMobilePushSettings_Beim_Laden_der_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadMobilePushSettings_Beim_Laden_der_Mobile_Push_Benachrichtigungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_LoadNotificationSettings_Beim_Laden_der_Benachrichtigungseinstellungen_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_LoadNotificationSettings_Beim_Laden_der_Benachrichtigungseinstellungen_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        public static string NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZusätzlichenBearbeiterIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("NotificationSettingsConfigurationViewModel_SaveNotification_BeimLöschenDerZusätzlichenBearbeiterIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
    }
}
