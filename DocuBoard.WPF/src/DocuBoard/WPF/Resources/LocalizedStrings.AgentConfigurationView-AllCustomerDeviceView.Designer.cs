#pragma warning disable 1591

namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {

        public static string AgentConfigurationView_Akzentfarbe {
            get {
                return ResourceManager.GetString(beltetra.iid.aJS(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_AlleEinstellungenLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJs(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_Außendienst {
            get {
                return ResourceManager.GetString(beltetra.iid.aJT(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_BeschriftungDerTitelleiste {
            get {
                return ResourceManager.GetString(beltetra.iid.aJt(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_BildDesZuständigenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJU(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_BitteEinenOderMehrereKundenAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJu(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_DownloadLinkZumFernwartungsmodul {
            get {
                return ResourceManager.GetString(beltetra.iid.aJV(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_Fernwartung {
            get {
                return ResourceManager.GetString(beltetra.iid.aJv(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_FernwartungStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.aJW(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_HelpdeskErzeugung {
            get {
                return ResourceManager.GetString(beltetra.iid.aJw(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_Innendienst {
            get {
                return ResourceManager.GetString(beltetra.iid.aJX(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_KontaktadresseFürKundenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJx(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_KontaktdatenImAgent {
            get {
                return ResourceManager.GetString(beltetra.iid.aJY(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_KundeDarfHelpdesksErzeugen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJy(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_KundeMussHelpdesksErstFreigeben {
            get {
                return ResourceManager.GetString(beltetra.iid.aJZ(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_NameDesZuständigenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJz(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_Personalisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.ajA(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_TelefonnummernAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aja(), resourceCulture);
            }
        }

        public static string AgentConfigurationView_Zeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajB(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_AcceptChanges_DatensatzKonnteNichtGespeichertWerdenExternalHelpdeskSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.ajb(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_AgentConfigurationViewModel_Personalisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.ajC(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_AgentConfigurationViewModel_ZenvirixAgent {
            get {
                return ResourceManager.GetString(beltetra.iid.ajc(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteData_DatensatzKonnteNichtGelöschtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.ajD(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteData_DatensatzKonnteNichtGelöschtWerden0MethodeDeleteZenvirixAgentPersonalizationSettings01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajd(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteData_DatenUnwiderruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajE(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteData_Löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aje(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteDeletedCustomerSiteConfigs_FehlerBeimLöschenDerNichtMehrVorhandenenInfrastrukturstandorten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajF(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteObsoleteCustomerConfigs_AgentConfigurationViewModelDeleteObsoleteCustomerConfigs0DieKonfigurationFür2KonnteNichtGelöschtWerden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajf(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_DeleteObsoleteCustomerConfigs_DieKonfigurationDesNichtMehrVorhandenenKundenKonnteNichtGelöschtWerden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajG(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.ajg(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_LoadCustomersWithRmmAgent_FehlerBeimLadenDerKunden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajH(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_LoadGlobalBradefenSettings_GlobalCustomerSettingsKonnteNichtGeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.ajh(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_LoadHelpdeskConfigurations_FehlerBeimLadenDerExternalHelpdeskConfigurations {
            get {
                return ResourceManager.GetString(beltetra.iid.ajI(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_LoadHelpdeskConfigurations_FehlerBeimLadenDerExternalHelpdeskConfigurations01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aji(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_SaveCustomerSiteSettings_FehlerBeimSpeichernDerKonfigurationen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajJ(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_SaveCustomerSiteSettings_FehlerBeimSpeichernDerKonfigurationen01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajj(), resourceCulture);
            }
        }

        public static string AgentConfigurationViewModel_SortCustomersByName__Standort___0 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajK(), resourceCulture);
            }
        }

        public static string AgentDashboardTreeItem_KeinemStandortZugewiesen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajk(), resourceCulture);
            }
        }

        public static string AgentDashboardView_AddDevicesToThisSide {
            get {
                return ResourceManager.GetString(beltetra.iid.ajL(), resourceCulture);
            }
        }

        public static string AgentDashboardView_AddtoLocation {
            get {
                return ResourceManager.GetString(beltetra.iid.ajl(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Agent {
            get {
                return ResourceManager.GetString(beltetra.iid.ajM(), resourceCulture);
            }
        }

        public static string AgentDashboardView_AgentVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.ajm(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Anmeldungen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajN(), resourceCulture);
            }
        }

        public static string AgentDashboardView_AnmeldungenVerwalten {
            get {
                return ResourceManager.GetString(beltetra.iid.ajn(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Ansicht {
            get {
                return ResourceManager.GetString(beltetra.iid.ajO(), resourceCulture);
            }
        }

        public static string AgentDashboardView_GerätAlsFallbackAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajo(), resourceCulture);
            }
        }

        public static string AgentDashboardView_GerätAlsSitemasterAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajP(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Installationsdatum {
            get {
                return ResourceManager.GetString(beltetra.iid.ajp(), resourceCulture);
            }
        }

        public static string AgentDashboardView_LetzterKontakt {
            get {
                return ResourceManager.GetString(beltetra.iid.ajQ(), resourceCulture);
            }
        }

        public static string AgentDashboardView_LetzterKontakt_Time {
            get {
                return ResourceManager.GetString(beltetra.iid.ajq(), resourceCulture);
            }
        }

        public static string AgentDashboardView_NichtInventarisierteKundenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajR(), resourceCulture);
            }
        }

        public static string AgentDashboardView_RolleEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajr(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Rollen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajS(), resourceCulture);
            }
        }

        public static string AgentDashboardView_SitemasterFehlt {
            get {
                return ResourceManager.GetString(beltetra.iid.ajs(), resourceCulture);
            }
        }

        public static string AgentDashboardView_StartTeamviewer {
            get {
                return ResourceManager.GetString(beltetra.iid.ajT(), resourceCulture);
            }
        }

        public static string AgentDashboardView_SupRemoManager {
            get {
                return ResourceManager.GetString(beltetra.iid.ajt(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Verteilregeln_sofort_ausführen {
            get {
                return ResourceManager.GetString(beltetra.iid.ajU(), resourceCulture);
            }
        }

        public static string AgentDashboardView_Verteilung {
            get {
                return ResourceManager.GetString(beltetra.iid.aju(), resourceCulture);
            }
        }

        public static string AgentDashboardView_VerteilungsregelnVerwalten {
            get {
                return ResourceManager.GetString(beltetra.iid.ajV(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_DragDropAddDeviceToCustomerSite_Fehler_beim_Laden_des_Gerätes__0____1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.ajv(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_DragDropAddDeviceToCustomerSite_Fehler_beim_Speichern_des_Gerätes__0____1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.ajW(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ForceCustomerSiteSpecialDeviceAgentDeployment_BeimLadenDerVerteilregelnIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.ajw(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ForceCustomerSiteSpecialDeviceAgentDeployment_FürDenStandort0ExistierenKeineAktivenVerteilregeln {
            get {
                return ResourceManager.GetString(beltetra.iid.ajX(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ForceCustomerSiteSpecialDeviceAgentDeployment_KeineVerteilregelnVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.ajx(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ForceCustomerSiteSpecialDeviceAgentDeployment_VerteilregelnErfolgreichGestartetFürKunde0Standort1 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajY(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_LoadAllCustomers_BeimLadenDerKundenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajy(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_LoadCustomerDetails_BeimLadenDerDatenIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.ajZ(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ManageAgentDeploymentRules_BeimLadenDerVerteilungsregelnIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.ajz(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ManageCredentials_BeimLadenDerAnmeldedatenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKA(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_RemoveRole_AchtungEsWirdDringlichstEmpfohlenProStandortEinSitemasterUndEinFallbackAuszuwählen0SollDasGerät1WirklichNichtMehrAls2AusgewähltSein {
            get {
                return ResourceManager.GetString(beltetra.iid.aKa(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_RemoveRole_BeimEntfernenDerRolleIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKB(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_RemoveRole_RolleWirklichEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKb(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_SetAsFallback_BeimFestlegenAlsFallbackIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKC(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_SetAsMaster_BeimFestlegenAlsSitemasterIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKc(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_SetAsMaster_LinuxMacInfo {
            get {
                return ResourceManager.GetString(beltetra.iid.aKD(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ShowMessageNoAgentInstalled_AufDemGerät1IstAktuellKeinRMMAgentInstalliert0EsAls2AuszuwählenHatNurEineAuswirkungWennSieDenRMMAgentAufDemGerätInstallieren00SollEsTrotzdemAls2AusgewähltWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aKd(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ShowMessageNoAgentInstalled_KeinAgentInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.aKE(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ShowMessageRoleAlreadyExists_0SchonAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.aKe(), resourceCulture);
            }
        }

        public static string AgentDashboardViewModel_ShowMessageRoleAlreadyExists_BeiDemAusgewähltenStandort1WurdeBereitsDasGerät3Als4Ausgewählt0EsKannProStandortImmerNurEinGerätAls4AusgewähltSein00SollDasJetztAusgewählteGerät2Als4AusgewähltWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aKF(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_ActiveDirectory {
            get {
                return ResourceManager.GetString(beltetra.iid.aKf(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_ActiveDirectoryOU {
            get {
                return ResourceManager.GetString(beltetra.iid.aKG(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_AufAllenGerätenWirdDerRMMAgentInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.aKg(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_AusgewählteVerteilungsregel {
            get {
                return ResourceManager.GetString(beltetra.iid.aKH(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_Bis {
            get {
                return ResourceManager.GetString(beltetra.iid.aKh(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_GeräteAusInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.aKI(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_Gerätename {
            get {
                return ResourceManager.GetString(beltetra.iid.aKi(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_GerätEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKJ(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_HatÄnderungen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKj(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_IstDeaktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.aKK(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_KlickenSieAufDenButtonUmEineNeueVerteilungsregelAnzulegen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKk(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_KlickenSieInDerListeLinksAufEineVerteilungsregelUmWeitereDetailsZuSehen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKL(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_Lade {
            get {
                return ResourceManager.GetString(beltetra.iid.aKl(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_LogsAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKM(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_NeueVerteilungsregel {
            get {
                return ResourceManager.GetString(beltetra.iid.aKm(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_NeueVerteilungsregelAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKN(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_SieHabenKeineVerteilungsregelAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.aKn(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_SieHabenNochKeineVerteilungsregelnAngelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.aKO(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_VerteilungsregelDuplizieren {
            get {
                return ResourceManager.GetString(beltetra.iid.aKo(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_VerteilungsregelLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKP(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_Verteilungsregeln {
            get {
                return ResourceManager.GetString(beltetra.iid.aKp(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_VerteilungsregelSpeichern {
            get {
                return ResourceManager.GetString(beltetra.iid.aKQ(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesView_WennSieKeineOUAuswählenBetrifftDieseRegelAlleGeräteImActiveDirectoryDerRMMAgentWirdDannAufAllenGerätenInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.aKq(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_AddInventoryDevices_KeineWeiterenGeräte {
            get {
                return ResourceManager.GetString(beltetra.iid.aKR(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_BypassProxyServers {
            get {
                return ResourceManager.GetString(beltetra.iid.aKr(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_CanClose_AchtungEsGibtNochUngespeicherteÄnderungen0SollenDieseVerworfenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aKS(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_CanClose_UngespeicherteÄnderungenVerwerfen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKs(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Delete_BeimLöschenDerVerteilungsregelIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKT(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Delete_WirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aKt(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Delete_WollenSieDieVerteilungsregel1WirklichLöschen0DasKannNichtRückgängigGemachtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.aKU(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Initialize_RMMAgentVerteilungsregelnFürKunde01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKu(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Password {
            get {
                return ResourceManager.GetString(beltetra.iid.aKV(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_Save_BeimSpeichernDerVerteilungsregelIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKv(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_SelectActiveDirectoryOu_BeimLadenDerOUsIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKW(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_ShowLogs_BeimLadenDerLogsIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aKw(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_ShowLogs_FürDieseVerteilungsregelGibtEsNochKeineLogs {
            get {
                return ResourceManager.GetString(beltetra.iid.aKX(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_UseBasicAuthentication {
            get {
                return ResourceManager.GetString(beltetra.iid.aKx(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_UseProxy {
            get {
                return ResourceManager.GetString(beltetra.iid.aKY(), resourceCulture);
            }
        }

        public static string AgentDeploymentRulesViewModel_UserName {
            get {
                return ResourceManager.GetString(beltetra.iid.aKy(), resourceCulture);
            }
        }

        public static string AgentInterface_Aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.aKZ(), resourceCulture);
            }
        }

        public static string AgentInterfaceConfigurationView_AenderungenWerdenZurVollenStundeAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.aKz(), resourceCulture);
            }
        }

        public static string AgentInterfaceConfigurationView_Rights {
            get {
                return ResourceManager.GetString(beltetra.iid.akA(), resourceCulture);
            }
        }

        public static string AgentInterfaceConfigurationViewModel_LoadData_Bitte_inventarisieren_Sie_einen_Kunden__um_diese_Einstellungen_vorzunehmen {
            get {
                return ResourceManager.GetString(beltetra.iid.aka(), resourceCulture);
            }
        }

        public static string AgentInterfaceConfigurationViewModel_LoadData_Bitte_inventarisieren_Sie_einen_Kunden__um_diese_Einstellungen_vorzunehmen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.akB(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Betreff {
            get {
                return ResourceManager.GetString(beltetra.iid.akb(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_E_Mail_Vorlage_öffnen {
            get {
                return ResourceManager.GetString(beltetra.iid.akC(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Empfänger {
            get {
                return ResourceManager.GetString(beltetra.iid.akc(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.akD(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Fügt_eine_Schnellaktion_zur_Inventarisierung_hinzu {
            get {
                return ResourceManager.GetString(beltetra.iid.akd(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_HyperLink {
            get {
                return ResourceManager.GetString(beltetra.iid.akE(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Inventarisierung_starten {
            get {
                return ResourceManager.GetString(beltetra.iid.ake(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Konfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.akF(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Name {
            get {
                return ResourceManager.GetString(beltetra.iid.akf(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Neu {
            get {
                return ResourceManager.GetString(beltetra.iid.akG(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Screenshot_anfügen__nur_mit_Outlook_verfügbar_ {
            get {
                return ResourceManager.GetString(beltetra.iid.akg(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Text {
            get {
                return ResourceManager.GetString(beltetra.iid.akH(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Typ {
            get {
                return ResourceManager.GetString(beltetra.iid.akh(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Verfügbare_Variablen____Customer______Device______User__ {
            get {
                return ResourceManager.GetString(beltetra.iid.akI(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Zuweisung {
            get {
                return ResourceManager.GetString(beltetra.iid.aki(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Zuweisung_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.akJ(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Zuweisung_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.akj(), resourceCulture);
            }
        }

        public static string AgentShortcutsView_Zuweisung_hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.akK(), resourceCulture);
            }
        }

        public static string AgentShortcutsViewModel_AgentShortcutsViewModel_Agent_Kurzbefehle {
            get {
                return ResourceManager.GetString(beltetra.iid.akk(), resourceCulture);
            }
        }

        public static string AgentTicketEditorGroupViewModel_UpdateHelpdeskSettings_Folgende_Einstellungen_muessen_gesetzt_werden {
            get {
                return ResourceManager.GetString(beltetra.iid.akL(), resourceCulture);
            }
        }

        public static string AgentTicketEditorGroupViewModel_UpdateHelpdeskSettings_Ticket_Bearbeitergruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.akl(), resourceCulture);
            }
        }

        public static string AgentTicketEditorGroupViewModel_UpdateHelpdeskSettings_Ticket_Prioritaet {
            get {
                return ResourceManager.GetString(beltetra.iid.akM(), resourceCulture);
            }
        }

        public static string AgentTicketPermissionSettingsViewModel_AgentTicketPermissionSettingsViewModel_Agent_Ticket_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.akm(), resourceCulture);
            }
        }

        public static string AgentUpdateGroup_Channel {
            get {
                return ResourceManager.GetString(beltetra.iid.akN(), resourceCulture);
            }
        }

        public static string AgentUpdateGroup_DefaultDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.akn(), resourceCulture);
            }
        }

        public static string AgentUpdateGroup_RolloutDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.akO(), resourceCulture);
            }
        }

        public static string AgentUpdateGroupManagementViewModel_Add_Neue_Agent_Update_Gruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.ako(), resourceCulture);
            }
        }

        public static string AgentUpdateGroupManagementViewModel_Delete_Wollen_Sie_die_ausgewählte_Agent_Update_Gruppe_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.akP(), resourceCulture);
            }
        }

        public static string Aktionen {
            get {
                return ResourceManager.GetString(beltetra.iid.akp(), resourceCulture);
            }
        }

        public static string AktionenAusführen {
            get {
                return ResourceManager.GetString(beltetra.iid.akQ(), resourceCulture);
            }
        }

        public static string aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.akq(), resourceCulture);
            }
        }

        public static string AktualisiereDaten {
            get {
                return ResourceManager.GetString(beltetra.iid.akR(), resourceCulture);
            }
        }

        public static string AkustischeWarnung {
            get {
                return ResourceManager.GetString(beltetra.iid.akr(), resourceCulture);
            }
        }

        public static string Akzeptieren {
            get {
                return ResourceManager.GetString(beltetra.iid.akS(), resourceCulture);
            }
        }

        public static string Akzeptiert {
            get {
                return ResourceManager.GetString(beltetra.iid.aks(), resourceCulture);
            }
        }

        public static string AllCustomerDevicesViewModel_LoadingSoftwarlist {
            get {
                return ResourceManager.GetString(beltetra.iid.akT(), resourceCulture);
            }
        }

        public static string AllCustomerDevicesViewModel_NoSite {
            get {
                return ResourceManager.GetString(beltetra.iid.akt(), resourceCulture);
            }
        }

        public static string AllCustomerDeviceView_Antivirus {
            get {
                return ResourceManager.GetString(beltetra.iid.akU(), resourceCulture);
            }
        }

        public static string AllCustomerDeviceView_Bios {
            get {
                return ResourceManager.GetString(beltetra.iid.aku(), resourceCulture);
            }
        }

        public static string AllCustomerDeviceView_ClockSpeed {
            get {
                return ResourceManager.GetString(beltetra.iid.akV(), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
