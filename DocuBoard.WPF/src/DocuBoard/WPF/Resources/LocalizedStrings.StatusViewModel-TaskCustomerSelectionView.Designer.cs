namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die RESX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warte auf Abhängigkeiten ähnelt.
        /// </summary>
        public static string StatusViewModel_RunParallel_WarteAufAbhängigkeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bOZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe angelegt ähnelt.
        /// </summary>
        public static string StatusViewModel_Start_AufgabeAngelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.bOz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgaben ausgeführt ähnelt.
        /// </summary>
        public static string StatusViewModel_Start_AufgabenAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.boA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe wird ausgeführt ähnelt.
        /// </summary>
        public static string StatusViewModel_Start_AufgabeWirdAusgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.boa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgaben ausführen ähnelt.
        /// </summary>
        public static string StatusViewModel_StatusViewModel_AufgabenAusführen {
            get {
                return ResourceManager.GetString(beltetra.iid.boB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zulässiges Batterie-Stoppteilnehmen ähnelt.
        /// </summary>
        public static string StoppenZulassen {
            get {
                return ResourceManager.GetString(beltetra.iid.bob(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} darf nicht kürzer als {1} Zeichen sein. ähnelt.
        /// </summary>
        public static string StringValueValidatorAttribute_Validate__0__darf_nicht_kürzer_als__1__Zeichen_sein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} darf nicht länger als {1} Zeichen sein. ähnelt.
        /// </summary>
        public static string StringValueValidatorAttribute_Validate__0__darf_nicht_länger_als__1__Zeichen_sein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} darf nicht leer sein. ähnelt.
        /// </summary>
        public static string StringValueValidatorAttribute_Validate__0__darf_nicht_leer_sein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stündlich ähnelt.
        /// </summary>
        public static string Stuendlich {
            get {
                return ResourceManager.GetString(beltetra.iid.bod(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subnetzname ähnelt.
        /// </summary>
        public static string SubnetzName {
            get {
                return ResourceManager.GetString(beltetra.iid.boE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossen ähnelt.
        /// </summary>
        public static string Successful {
            get {
                return ResourceManager.GetString(beltetra.iid.boe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diesen Wert wurde kein Bild definiert. ähnelt.
        /// </summary>
        public static string SuccessStateToImageConverter_Convert_FürDiesenWertWurdeKeinBildDefiniert {
            get {
                return ResourceManager.GetString(beltetra.iid.boF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchvorgang ähnelt.
        /// </summary>
        public static string Suchvorgang {
            get {
                return ResourceManager.GetString(beltetra.iid.bof(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgelehnt ähnelt.
        /// </summary>
        public static string SuggestionStatusToTextConverter_Convert_Abgelehnt {
            get {
                return ResourceManager.GetString(beltetra.iid.boG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angenommen ähnelt.
        /// </summary>
        public static string SuggestionStatusToTextConverter_Convert_Angenommen {
            get {
                return ResourceManager.GetString(beltetra.iid.bog(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 
        ///
        ///Sie schafft die Bestandskonfigurationsdetails.
        ///
        ///Sie können diese XML-Datei exportieren und speichern Sie an Ihrem Standort. ähnelt.
        /// </summary>
        public static string SummaryView_SieSchafftDieBestandskonfigurationsdetailsSieKönnenDieseXMLDateiExportierenUndSpeichernSieAnIhremStandort {
            get {
                return ResourceManager.GetString(beltetra.iid.boH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei ähnelt.
        /// </summary>
        public static string SummaryViewModel_GetActionsToRun_Bei {
            get {
                return ResourceManager.GetString(beltetra.iid.boh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei: {0} ähnelt.
        /// </summary>
        public static string SummaryViewModel_GetActionsToRun_Bei1 {
            get {
                return ResourceManager.GetString(beltetra.iid.boI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler in Wizard ActionSummary ähnelt.
        /// </summary>
        public static string SummaryViewModel_GetActionsToRun_FehlerInWizardActionSummary {
            get {
                return ResourceManager.GetString(beltetra.iid.boi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo-Konfiguration geändert ähnelt.
        /// </summary>
        public static string SupRemo_KonfigurationMitZufaelligemPasswort {
            get {
                return ResourceManager.GetString(beltetra.iid.boJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Password ähnelt.
        /// </summary>
        public static string SupRemo_Password {
            get {
                return ResourceManager.GetString(beltetra.iid.boj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich für {0} Geräte eine SupRemo-Konfiguration anlegen, bzw. das Passwort neu setzen? ähnelt.
        /// </summary>
        public static string SupRemoConfigurationViewModel_SetNewRandomPassword_Wollen_Sie_wirklich_für__0__Geräte_eine_SupRemo_Konfiguration_anlegen__bzw__das_Passwort_neu_setzen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie SupRemo wirklich von {0} Geräten deinstallieren? ähnelt.
        /// </summary>
        public static string SupRemoConfigurationViewModel_SetUninstall_Wollen_Sie_SupRemo_wirklich_von__0__Geräten_deinstallieren_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bok(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Verwalten ähnelt.
        /// </summary>
        public static string SupRemoConfigurationViewModel_SupRemoConfigurationViewModel_SupRemo_Verwalten {
            get {
                return ResourceManager.GetString(beltetra.iid.boL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Übersicht ähnelt.
        /// </summary>
        public static string SupRemoConfigurationViewModel_SupRemoTimeLine_Übersicht {
            get {
                return ResourceManager.GetString(beltetra.iid.bol(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zufälliges Passwort generieren ähnelt.
        /// </summary>
        public static string SupRemoManagementView_ZufaelligesPasswortGenerieren {
            get {
                return ResourceManager.GetString(beltetra.iid.boM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort muss zwischen 8 und {0} Zeichen haben. ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_CreateOrUpdateSupRemoInformation_Passwort_muss_zwischen_8_und__0__Zeichen_haben_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bom(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo konnte leider nicht installiert werden. Bitte kontaktieren Sie den Support und senden Sie uns die Logs der BrimeVan. ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_CreateOrUpdateSupRemoInformation_SupRemo_konnte_leider_nicht_installiert_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bearbeiten ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Initialize_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bon(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die erstellen ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Initialize_erstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.boO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Konfiguration {0} ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Initialize_SupRemo_Konfiguration__ {
            get {
                return ResourceManager.GetString(beltetra.iid.boo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort darf maximal {0} Zeichen lang sein ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Selection_Passwort_darf_maximal__0__Zeichen_lang_sein {
            get {
                return ResourceManager.GetString(beltetra.iid.boP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort darf maximal 24 Zeichen lang sein ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Selection_Passwort_darf_maximal_24_Zeichen_lang_sein {
            get {
                return ResourceManager.GetString(beltetra.iid.bop(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort muss mindestens 8 Zeichen lang sein. ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Selection_Passwort_muss_mindestens_8_Zeichen_lang_sein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo noch nicht installiert ähnelt.
        /// </summary>
        public static string SupRemoManagementViewModel_Selection_SupRemo_noch_nicht_installiert {
            get {
                return ResourceManager.GetString(beltetra.iid.boq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie die SupRemo-Konfigurationen einsehen und bearbeiten. ähnelt.
        /// </summary>
        public static string SupremoManagerView_ToolTip {
            get {
                return ResourceManager.GetString(beltetra.iid.boR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Behalten Sie individuelle Passwörter ähnelt.
        /// </summary>
        public static string SupremoManagerView_UseOwnPassword {
            get {
                return ResourceManager.GetString(beltetra.iid.bor(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Konfigurationen für den Standort {0} bearbeiten
        /// </summary>
        public static string SupRemoManagerViewModel_LoadCustomerSites_SupRemo_Konfigurationen_für_den_Standort__0__bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.boS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Konfigurationen bearbeiten ähnelt.
        /// </summary>
        public static string SupRemoManagerViewModel_SupRemoManagerViewModel_SupRemo_Konfigurationen_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bos(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Download Link konnte  nicht geladen werden. ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_LoadDownloadLink_SupRemo_Download_Link_konnte_nicht_geladen_werden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Informationen konnte leider nicht geladen werden. Bitte kontaktieren Sie den Support und senden Sie uns die Logs der BrimeVan. ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_LoadSupRemoConfig_SupRemo_Informationen_konnte_leider_nicht_geladen_werden__Bitte_kontaktieren_Sie_den_Support_und_senden_Sie_uns_die_Logs_der_BrimeVan {
            get {
                return ResourceManager.GetString(beltetra.iid.bot(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} gestartet. ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl__gestartet_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Supremo verbindung zu ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_Eine_Supremo_verbindung_zu_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bou(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ID ist leer ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_ID_ist_leer {
            get {
                return ResourceManager.GetString(beltetra.iid.boV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Konfiguration für SupRemo gefunden ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_Keine_Konfiguration_für_SupRemo_gefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bov(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ist leer ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_Passwort_ist_leer {
            get {
                return ResourceManager.GetString(beltetra.iid.boW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo ist nicht installiert ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_SupRemo_ist_nicht_installiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bow(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Session wurde gestartet ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_SupRemo_Session_wurde_gestartet {
            get {
                return ResourceManager.GetString(beltetra.iid.boX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wurde von  ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlHelper_StartRemoteControl_wurde_von_ {
            get {
                return ResourceManager.GetString(beltetra.iid.box(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Room         konfigurieren. ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlkonfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.boY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Room Session         starten. ähnelt.
        /// </summary>
        public static string SupRemoRemoteControlSessionStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.boy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installer: ähnelt.
        /// </summary>
        public static string SupremoRemoteManagerView_Installer_ {
            get {
                return ResourceManager.GetString(beltetra.iid.boZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Individuelle Passwörter erlauben ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_AllowOwnPasswords {
            get {
                return ResourceManager.GetString(beltetra.iid.boz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie Ihre persönlichen SupRemo Einstellungen anpassen ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_HintText {
            get {
                return ResourceManager.GetString(beltetra.iid.bPA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungsanfrage für Terminalserver ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_RequestConnectionTerminalServer {
            get {
                return ResourceManager.GetString(beltetra.iid.bPa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungsanfrage für Arbeitsstation ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_RequestConnectionWorkstation {
            get {
                return ResourceManager.GetString(beltetra.iid.bPB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Supremo Download Link ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_SupRemoConnectionClientLInk {
            get {
                return ResourceManager.GetString(beltetra.iid.bPb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Download Link ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_SupRemoDownloadLink {
            get {
                return ResourceManager.GetString(beltetra.iid.bPC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Guest Link ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_SupRemoGuestLink {
            get {
                return ResourceManager.GetString(beltetra.iid.bPc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo Einstellungen ähnelt.
        /// </summary>
        public static string SupRemoSettingsView_SupRemoSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.bPD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Personalisation  ähnelt.
        /// </summary>
        public static string SupRemoSettingsViewModel_LoadPersonalisationSettings_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bPd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der SupRemo Konfiguration ähnelt.
        /// </summary>
        public static string SupRemoSettingsViewModel_LoadSupRemoSettings_Fehler_beim_Laden_der_SupRemo_Konfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.bPE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der Personalisation  ähnelt.
        /// </summary>
        public static string SupRemoSettingsViewModel_SavePersonalisationSettings_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bPe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der SupRemo Konfiguration ähnelt.
        /// </summary>
        public static string SupRemoSettingsViewModel_SaveSupRemoSettings_Fehler_beim_Speichern_der_SupRemo_Konfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.bPF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupReomo Einstellungen ähnelt.
        /// </summary>
        public static string SupRemoSettingsViewModel_SupRemoSettingsViewModel_SupReomo_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bPf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo-Deinstallation ähnelt.
        /// </summary>
        public static string SupRemoSetUninstallationForDevices {
            get {
                return ResourceManager.GetString(beltetra.iid.bPG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmerkung ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Anmerkung {
            get {
                return ResourceManager.GetString(beltetra.iid.bPg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Benutzer {
            get {
                return ResourceManager.GetString(beltetra.iid.bPH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Computer {
            get {
                return ResourceManager.GetString(beltetra.iid.bPh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dauer ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Dauer {
            get {
                return ResourceManager.GetString(beltetra.iid.bPI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endzeit ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Endzeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bPi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeige Ergebnisse aus ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Entries_from {
            get {
                return ResourceManager.GetString(beltetra.iid.bPJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte Id ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Geräte_Id {
            get {
                return ResourceManager.GetString(beltetra.iid.bPj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Gruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.bPK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Kunde {
            get {
                return ResourceManager.GetString(beltetra.iid.bPk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbezeichnung ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Kurzbezeichnung {
            get {
                return ResourceManager.GetString(beltetra.iid.bPL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startzeit ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_Startzeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bPl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bis ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewView_To {
            get {
                return ResourceManager.GetString(beltetra.iid.bPM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht im installierten SupR.. gefunden ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewViewModel_LoadSupremoData_Nicht_im_installierten_SupR__gefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bPm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Supremo Remote Informationen mit der RemoteID {0} konnten nicht gefunden werden ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewViewModel_Supremo_Remote_Informationen_mit_der_RemoteID__0__konnten_nicht_gefunden_werden {
            get {
                return ResourceManager.GetString(beltetra.iid.bPN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupremoTimeLine Übersicht ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverviewViewModel_SupremoTimeLine_Übersicht {
            get {
                return ResourceManager.GetString(beltetra.iid.bPn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Ports ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_Anzahl_der_Ports {
            get {
                return ResourceManager.GetString(beltetra.iid.bPO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Version ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_Firmware_Version {
            get {
                return ResourceManager.GetString(beltetra.iid.bPo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC Adresse ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_MAC_Adresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bPP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management IP ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_Management_IP {
            get {
                return ResourceManager.GetString(beltetra.iid.bPp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_Modell {
            get {
                return ResourceManager.GetString(beltetra.iid.bPQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_Columns_Typ {
            get {
                return ResourceManager.GetString(beltetra.iid.bPq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_DisplayText_Switch {
            get {
                return ResourceManager.GetString(beltetra.iid.bPR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch hinzufügen ähnelt.
        /// </summary>
        public static string SwitchRootTreeItemViewModel_SwitchRootTreeItemViewModel_Switch_hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bPr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Ports ähnelt.
        /// </summary>
        public static string SwitchSettingsView_AnzahlDerPorts {
            get {
                return ResourceManager.GetString(beltetra.iid.bPS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreiben Sie Ihren Switch hier ähnelt.
        /// </summary>
        public static string SwitchSettingsView_BeschreibenSieIhrSwitchHier {
            get {
                return ResourceManager.GetString(beltetra.iid.bPs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie das Modell des Switches ein ähnelt.
        /// </summary>
        public static string SwitchSettingsView_BitteTragenSieDasModellDesSwitchesEin {
            get {
                return ResourceManager.GetString(beltetra.iid.bPT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie den Typ des Switches ein ähnelt.
        /// </summary>
        public static string SwitchSettingsView_BitteTragenSieDenTypenDesSwitchesEin {
            get {
                return ResourceManager.GetString(beltetra.iid.bPt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die Firmware Version ein ähnelt.
        /// </summary>
        public static string SwitchSettingsView_BitteTragenSieDieFirmwareVersionEin {
            get {
                return ResourceManager.GetString(beltetra.iid.bPU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die Management IP ein ähnelt.
        /// </summary>
        public static string SwitchSettingsView_BitteTragenSieDieManagementIPEin {
            get {
                return ResourceManager.GetString(beltetra.iid.bPu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenzuordnung ähnelt.
        /// </summary>
        public static string SwitchSettingsView_CustomerAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bPV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreiben Sie ihren Switch hier ähnelt.
        /// </summary>
        public static string SwitchSettingsView_DescribeSwitch {
            get {
                return ResourceManager.GetString(beltetra.iid.bPv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät ähnelt.
        /// </summary>
        public static string SwitchSettingsView_Device {
            get {
                return ResourceManager.GetString(beltetra.iid.bPW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterFirmware {
            get {
                return ResourceManager.GetString(beltetra.iid.bPw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC-Adresse eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterMAC {
            get {
                return ResourceManager.GetString(beltetra.iid.bPX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management IP eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterManagementIP {
            get {
                return ResourceManager.GetString(beltetra.iid.bPx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterModel {
            get {
                return ResourceManager.GetString(beltetra.iid.bPY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Namen eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterName {
            get {
                return ResourceManager.GetString(beltetra.iid.bPy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ eintragen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_EnterType {
            get {
                return ResourceManager.GetString(beltetra.iid.bPZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmware Version ähnelt.
        /// </summary>
        public static string SwitchSettingsView_FirmwareVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.bPz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Portkodierung ähnelt.
        /// </summary>
        public static string SwitchSettingsView_Grid_PortEncoding {
            get {
                return ResourceManager.GetString(beltetra.iid.bpA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC Adresse ähnelt.
        /// </summary>
        public static string SwitchSettingsView_MACAddress {
            get {
                return ResourceManager.GetString(beltetra.iid.bpa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management IP ähnelt.
        /// </summary>
        public static string SwitchSettingsView_ManagementIP {
            get {
                return ResourceManager.GetString(beltetra.iid.bpB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell ähnelt.
        /// </summary>
        public static string SwitchSettingsView_Model {
            get {
                return ResourceManager.GetString(beltetra.iid.bpb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl der Ports ähnelt.
        /// </summary>
        public static string SwitchSettingsView_NumberPorts {
            get {
                return ResourceManager.GetString(beltetra.iid.bpC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anschluss ähnelt.
        /// </summary>
        public static string SwitchSettingsView_PortID {
            get {
                return ResourceManager.GetString(beltetra.iid.bpc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht inventarisierte Kunden anzeigen ähnelt.
        /// </summary>
        public static string SwitchSettingsView_ShowUninventoriedCustomers {
            get {
                return ResourceManager.GetString(beltetra.iid.bpD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch ähnelt.
        /// </summary>
        public static string SwitchSettingsView_Switch {
            get {
                return ResourceManager.GetString(beltetra.iid.bpd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Switch - {0} - {1} - {2} ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_Header_Switch___0____1______2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generiere Daten ... ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generiere Daten für Ports ... ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_OnActivateAsync_Generiere_Daten_für_Ports____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Daten ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_OnActivateAsync_Lade_Daten {
            get {
                return ResourceManager.GetString(beltetra.iid.bpf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des Switches {2}  ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_SaveSwitch_Beim_Speichern_des_Switches__2__ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Switch {0} wurde erfolgreich gespeichert ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_SaveSwitch_Das_Switch__0__wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bpg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Switch ... ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_SaveSwitch_Speichere_Switch____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern erfolgreich ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_SaveSwitch_Speichern_erfolgreich_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bph(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeite Liste der Ports ... ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_TriggerAdjustPort_Bearbeite_Liste_der_Ports____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Generiere Ports ähnelt.
        /// </summary>
        public static string SwitchSettingsViewModel_TriggerAdjustPort_Gerneriere_Ports {
            get {
                return ResourceManager.GetString(beltetra.iid.bpi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string SwitchTreeItemViewModel_DeleteSwitch_Löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen sie das Switch wirklich löschen? ähnelt.
        /// </summary>
        public static string SwitchTreeItemViewModel_DeleteSwitch_Wollen_sie_das_Switch_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string SwitchTreeItemViewModel_SwitchTreeItemViewModel_Entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symbolischen Verknüpfungen folgen ähnelt.
        /// </summary>
        public static string SymbolischenVerknüpfungenFolgen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warnung! Diese Aktion ist nicht rückgängig zu machen. ähnelt.
        /// </summary>
        public static string SyncWarning {
            get {
                return ResourceManager.GetString(beltetra.iid.bpL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Systembereiche prüfen ähnelt.
        /// </summary>
        public static string Systembereiche_pruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Abbrechen. ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartHistoryViewModel_Cancel_FehlerBeimAbbrechen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Erstellen des Eintrags ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartHistoryViewModel_Cancel_FehlerBeimErstellenDesEintrags {
            get {
                return ResourceManager.GetString(beltetra.iid.bpm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Vorgang wurde manuell abgebrochen ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartHistoryViewModel_Cancel_VorgangVomBenutzerAbgebrochen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler sind aufgetreten ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartHistoryViewModel_SystemCrawlerNextRestartHistoryViewModel_FehlerSindAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.bpn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Statusmeldung ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartHistoryViewModel_SystemCrawlerNextRestartHistoryViewModel_Statusmeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.bpO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgaben für den nächsten Neustart ähnelt.
        /// </summary>
        public static string SystemCrawlerNextRestartJobViewModel_SystemCrawlerNextRestartJobViewModel_AufgabenFürDenNächstenNeustart {
            get {
                return ResourceManager.GetString(beltetra.iid.bpo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei der manuellen Suche wurde ein verdächtiges Muster gefunden. ähnelt.
        /// </summary>
        public static string SystemScannerTreeItemView_BeiDerManuellenSucheWurdeEinVerdächtigesMusterGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bpP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ende eines geplanten Suchlaufs ähnelt.
        /// </summary>
        public static string SystemScannerTreeItemView_EndeEinesGeplantenSuchlaufs {
            get {
                return ResourceManager.GetString(beltetra.iid.bpp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reportdatei als Anlage beifügen ähnelt.
        /// </summary>
        public static string SystemScannerTreeItemView_ReportdateiAlsAnlageBeifügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SystemScanner ähnelt.
        /// </summary>
        public static string SystemScannerTreeItemView_SystemScanner {
            get {
                return ResourceManager.GetString(beltetra.iid.bpq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine gültige Webservice Adresse ähnelt.
        /// </summary>
        public static string SystemViewModel_AcceptChanges_Keine_gueltige_Webservice_Adresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bpR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine gültige Webservice Adresse (Duplicate {1})! ähnelt.
        /// </summary>
        public static string SystemViewModel_AcceptChanges_Keine_gueltige_Webservice_Adresse_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bpr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BrimeVan &gt; Konfiguration &gt; Allgemeine Einstellungen ähnelt.
        /// </summary>
        public static string SystemViewView_GlobalSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.bpS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Täglich ähnelt.
        /// </summary>
        public static string Taeglich {
            get {
                return ResourceManager.GetString(beltetra.iid.bps(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag ähnelt.
        /// </summary>
        public static string Tag {
            get {
                return ResourceManager.GetString(beltetra.iid.bpT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aufgabe anlegen ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_AufgabeAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Kunden ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_AusgewählteKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bpU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Besitzer ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_Bearbeiter {
            get {
                return ResourceManager.GetString(beltetra.iid.bpu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serientyp ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_Serientyp {
            get {
                return ResourceManager.GetString(beltetra.iid.bpV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen und Schließen ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_ÜbernehmenUndSchließen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit ähnelt.
        /// </summary>
        public static string TakeOnChecklistTemplateView_Zeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bpW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ähnelt.
        /// </summary>
        public static string TakeOnModelViewModel_CreateModelTree_Hardware {
            get {
                return ResourceManager.GetString(beltetra.iid.bpw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekttypen übernehmen ähnelt.
        /// </summary>
        public static string TakeOnModelViewModel_Initialize_ObjekttypenÜbernehmen {
            get {
                return ResourceManager.GetString(beltetra.iid.bpX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zielversion ähnelt.
        /// </summary>
        public static string Targetversion {
            get {
                return ResourceManager.GetString(beltetra.iid.bpx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aus Checkliste ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_AusCheckliste {
            get {
                return ResourceManager.GetString(beltetra.iid.bpY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beginn ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_Beginn {
            get {
                return ResourceManager.GetString(beltetra.iid.bpy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endet am ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_EndetAm {
            get {
                return ResourceManager.GetString(beltetra.iid.bpZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Endet nach ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_EndetNach {
            get {
                return ResourceManager.GetString(beltetra.iid.bpz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinterlegtes Intervall der Checkliste als Taskintervall nutzen ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_HinterlegtesIntervallDerChecklisteAlsTaskintervallNutzen {
            get {
                return ResourceManager.GetString(beltetra.iid.bQA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intervall in welchem der Task jeweils ausgeführt werden soll ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_IntervallInWelchemDerTaskJeweilsAusgeführtWerdenSoll {
            get {
                return ResourceManager.GetString(beltetra.iid.bQa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Enddatum ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_KeinEnddatum {
            get {
                return ResourceManager.GetString(beltetra.iid.bQB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein hinterlegtes Intervall bei dieser Checkliste gefunden ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_KeinHinterlegtesIntervallBeiDieserChecklisteGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bQb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taskintervall selbst konfigurieren ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_TaskintervallSelbstKonfigurieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bQC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Taskintervall von einer Checkliste übernehmen ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_TaskintervallVonEinerChecklisteÜbernehmen {
            get {
                return ResourceManager.GetString(beltetra.iid.bQc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Terminbeginn ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_Terminbeginn {
            get {
                return ResourceManager.GetString(beltetra.iid.bQD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Terminen ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionView_Terminen {
            get {
                return ResourceManager.GetString(beltetra.iid.bQd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checklistenauswahl ähnelt.
        /// </summary>
        public static string TaskChecklistSelectionViewModel_Checklistenauswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.bQE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Task soll für alle Kunden der gewählten Vertragsarten gelten ähnelt.
        /// </summary>
        public static string TaskCustomerSelectionView_DieserTaskSollFürAlleKundenDerGewähltenVertragsartenGelten {
            get {
                return ResourceManager.GetString(beltetra.iid.bQe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dieser Task soll nur für bestimmte ausgewählte Kunden gelten ähnelt.
        /// </summary>
        public static string TaskCustomerSelectionView_DieserTaskSollNurFürBestimmteAusgewählteKundenGelten {
            get {
                return ResourceManager.GetString(beltetra.iid.bQF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierte Kunden zuweisen ähnelt.
        /// </summary>
        public static string TaskCustomerSelectionView_MarkierteKundenZuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.bQf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchergebnisse ähnelt.
        /// </summary>
        public static string TaskCustomerSelectionView_Suchergebnisse {
            get {
                return ResourceManager.GetString(beltetra.iid.bQG(), resourceCulture);
            }
        }
    }
}
