namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intelligente Reparatur von betroffenen und Flag automatisch setzen nach Reboot wenn nötig gesetzt wird. ähnelt.
        /// </summary>
        public static string PolicySettingsView_IntelligentUpdateToolTip {
            get {
                return ResourceManager.GetString("PolicySettingsView_IntelligentUpdateToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kritischähnelt.
        /// </summary>
        public static string PolicySettingsView_Kritisch {
            get {
                return ResourceManager.GetString("PolicySettingsView_Kritisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzbeschreibung der Richtlinieähnelt.
        /// </summary>
        public static string PolicySettingsView_KurzbeschreibungDerRichtlinie {
            get {
                return ResourceManager.GetString("PolicySettingsView_KurzbeschreibungDerRichtlinie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Trotzdem ausloggenähnelt.
        /// </summary>
        public static string PolicySettingsView_LogoutUserOnRestart_Shutdown {
            get {
                return ResourceManager.GetString("PolicySettingsView_LogoutUserOnRestart_Shutdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maske leerenähnelt.
        /// </summary>
        public static string PolicySettingsView_MaskeLeeren {
            get {
                return ResourceManager.GetString("PolicySettingsView_MaskeLeeren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maske zurücksetzenähnelt.
        /// </summary>
        public static string PolicySettingsView_MaskeZurücksetzen {
            get {
                return ResourceManager.GetString("PolicySettingsView_MaskeZurücksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mäßigeähnelt.
        /// </summary>
        public static string PolicySettingsView_Mäßige {
            get {
                return ResourceManager.GetString("PolicySettingsView_Mäßige", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittwochähnelt.
        /// </summary>
        public static string PolicySettingsView_Mittwoch {
            get {
                return ResourceManager.GetString("PolicySettingsView_Mittwoch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montagähnelt.
        /// </summary>
        public static string PolicySettingsView_Montag {
            get {
                return ResourceManager.GetString("PolicySettingsView_Montag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nach Installation neu Startenähnelt.
        /// </summary>
        public static string PolicySettingsView_NachInstallationNeuStarten {
            get {
                return ResourceManager.GetString("PolicySettingsView_NachInstallationNeuStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neustart nach dem Anlegen der Bitlocker-Partition vornehmenähnelt.
        /// </summary>
        public static string PolicySettingsView_NeustartNachDemAnlegenDerBitlockerPartition {
            get {
                return ResourceManager.GetString("PolicySettingsView_NeustartNachDemAnlegenDerBitlockerPartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nieähnelt.
        /// </summary>
        public static string PolicySettingsView_Nie {
            get {
                return ResourceManager.GetString("PolicySettingsView_Nie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrigähnelt.
        /// </summary>
        public static string PolicySettingsView_Niedrig {
            get {
                return ResourceManager.GetString("PolicySettingsView_Niedrig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Restartähnelt.
        /// </summary>
        public static string PolicySettingsView_Restart {
            get {
                return ResourceManager.GetString("PolicySettingsView_Restart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinienbezeichnungähnelt.
        /// </summary>
        public static string PolicySettingsView_Richtlinienbezeichnung {
            get {
                return ResourceManager.GetString("PolicySettingsView_Richtlinienbezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Samstagähnelt.
        /// </summary>
        public static string PolicySettingsView_Samstag {
            get {
                return ResourceManager.GetString("PolicySettingsView_Samstag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schutzartähnelt.
        /// </summary>
        public static string PolicySettingsView_Schutzart {
            get {
                return ResourceManager.GetString("PolicySettingsView_Schutzart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sofortigeähnelt.
        /// </summary>
        public static string PolicySettingsView_SofortigeInstallation {
            get {
                return ResourceManager.GetString("PolicySettingsView_SofortigeInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonntagähnelt.
        /// </summary>
        public static string PolicySettingsView_Sonntag {
            get {
                return ResourceManager.GetString("PolicySettingsView_Sonntag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ganztägig patchenähnelt.
        /// </summary>
        public static string PolicySettingsView_UseAllDayToPatch {
            get {
                return ResourceManager.GetString("PolicySettingsView_UseAllDayToPatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivieren Sie diese Option wenn Sie die Möglichkeit bieten wollen am Betriebssystem anzuzeigen das der Patch-Vorgang noch aktiv ist.ähnelt.
        /// </summary>
        public static string PolicySettingsView_UseAllDayToPatchDescription {
            get {
                return ResourceManager.GetString("PolicySettingsView_UseAllDayToPatchDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn erforderlichähnelt.
        /// </summary>
        public static string PolicySettingsView_WennErforderlich {
            get {
                return ResourceManager.GetString("PolicySettingsView_WennErforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werkseinstellungenähnelt.
        /// </summary>
        public static string PolicySettingsView_Werkseinstellungen {
            get {
                return ResourceManager.GetString("PolicySettingsView_Werkseinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wichtigähnelt.
        /// </summary>
        public static string PolicySettingsView_Wichtig {
            get {
                return ResourceManager.GetString("PolicySettingsView_Wichtig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellungsdaten im AD speichernähnelt.
        /// </summary>
        public static string PolicySettingsView_WiederherstellungsdatenImADSpeichern {
            get {
                return ResourceManager.GetString("PolicySettingsView_WiederherstellungsdatenImADSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholenähnelt.
        /// </summary>
        public static string PolicySettingsView_Wiederholen {
            get {
                return ResourceManager.GetString("PolicySettingsView_Wiederholen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitabhängige Installationähnelt.
        /// </summary>
        public static string PolicySettingsView_ZeitabhängigeInstallation {
            get {
                return ResourceManager.GetString("PolicySettingsView_ZeitabhängigeInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitplan der Installationähnelt.
        /// </summary>
        public static string PolicySettingsView_ZeitplanDerInstallation {
            get {
                return ResourceManager.GetString("PolicySettingsView_ZeitplanDerInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurücksetzenähnelt.
        /// </summary>
        public static string PolicySettingsView_Zurücksetzen {
            get {
                return ResourceManager.GetString("PolicySettingsView_Zurücksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen der Richtlinie &apos;{2}&apos; ist ein Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_DeletePolicy_BeimLöschenDerRichtlinie2IstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_DeletePolicy_BeimLöschenDerRichtlinie2IstEinFehlerAufgetreten01" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Richtlinie &apos;{0}&apos; wurde erfolgreich gelöscht ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_DeletePolicy_DieRichtlinie0WurdeErfolgreichGelöscht {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_DeletePolicy_DieRichtlinie0WurdeErfolgreichGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinie löschen ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_DeletePolicy_RichtlinieLöschen {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_DeletePolicy_RichtlinieLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie wirklich die Richtlinie &apos;{0}&apos; löschen? ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_DeletePolicy_WollenSieWirklichDieRichtlinie0Löschen {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_DeletePolicy_WollenSieWirklichDieRichtlinie0Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinie zurücksetzen ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_ResetPolicy_RichtlinieZurücksetzen {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_ResetPolicy_RichtlinieZurücksetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie diese Richtlinie wirklich zurücksetzen? Dabei wird die Richtlinie aus dem System entfernt. ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_ResetPolicy_WollenSieDieseRichtlinieWirklichZurücksetzenDabeiWirdDieRichtlinieAusDemSystemEntfernt {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_ResetPolicy_WollenSieDieseRichtlinieWirklichZurücksetzenDabeiW" +
                        "irdDieRichtlinieAusDemSystemEntfernt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Richtlinie ist ein Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_SavePolicy_BeimSpeichernDerRichtlinieIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_SavePolicy_BeimSpeichernDerRichtlinieIstEinFehlerAufgetreten01" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diese Richtline existiert ein Wartungsmodus. Soll dieser gelöscht werden? ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_SavePolicy_Für_diese_Richtline_existiert_ein_Wartungsmodus__Soll_dieser_gelöscht_werden_ {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_SavePolicy_Für_diese_Richtline_existiert_ein_Wartungsmodus__Soll_dieser_gelöscht_werden_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für diese Richtlinie existiert ein Wartungsmodus. Wollen Sie diesen anpassen? ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_SavePolicy_Für_diese_Richtlinie_existiert_ein_Wartungsmodus__Wollen_Sie_diesen_anpassen_ {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_SavePolicy_Für_diese_Richtlinie_existiert_ein_Wartungsmodus__Wo" +
                        "llen_Sie_diesen_anpassen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie einen Wartungsmodus für diese Richtlinie einrichten? ähnelt.
        /// </summary>
        public static string PolicySettingsViewModel_SavePolicy_Wollen_Sie_einen_Wartungsmodus_für_diese_Richtlinie_einrichten_ {
            get {
                return ResourceManager.GetString("PolicySettingsViewModel_SavePolicy_Wollen_Sie_einen_Wartungsmodus_für_diese_Richtlinie_" +
                        "einrichten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Portal ähnelt.
        /// </summary>
        public static string Portal {
            get {
                return ResourceManager.GetString("Portal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der hier eingetragene Pfad muss von dem Zenvirix-Webservice erreichbar sein. ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_DerHierEingetragenePfadMussVonDemZenvirixWebserviceErreichbarSein {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_DerHierEingetragenePfadMussVonDemZenvirixWebserviceErreichbarSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_Hinweis {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokaler Paket-Cache ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_LokalerPaketCache {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_LokalerPaketCache", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad für eigene Pakete auf dem Webserver ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_PfadFürEigenePaketeAufDemWebserver {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_PfadFürEigenePaketeAufDemWebserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Portal-Webservice-Proxy ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_PortalWebserviceProxy {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_PortalWebserviceProxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software-Installationseinstellungen ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_SoftwareInstallationseinstellungen {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_SoftwareInstallationseinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Timeout (in Min.) ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsView_TimeoutInMin {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsView_TimeoutInMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihre Proxy-Einstellungen wurden nicht vollständig konfiguriert ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsViewModel_AcceptChanges_IhreProxyEinstellungenWurdenNichtVollständigKonfiguriert {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsViewModel_AcceptChanges_IhreProxyEinstellungenWurdenNichtVollstä" +
                        "ndigKonfiguriert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Installationstimeout muss &gt; 0 sein ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsViewModel_AcceptChanges_IhrInstallationstimeoutMuss0Sein {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsViewModel_AcceptChanges_IhrInstallationstimeoutMuss0Sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Verbinden mit dem FTPS-Server aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PortalWebserviceSettingsViewModel_TestFTPSConnection_EsIstFolgenderFehlerBeimVerbindenMitDemFTPSServerAufgetreten01 {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsViewModel_TestFTPSConnection_EsIstFolgenderFehlerBeimVerbindenM" +
                        "itDemFTPSServerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiger Wert für die Intensität ähnelt.
        /// </summary>
        public static string PortService_UngültigerWertFürDieIntensität {
            get {
                return ResourceManager.GetString("PortService_UngültigerWertFürDieIntensität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Powershell ähnelt.
        /// </summary>
        public static string Powershell {
            get {
                return ResourceManager.GetString("Powershell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Powershell-Skript ähnelt.
        /// </summary>
        public static string Powershell_Skript {
            get {
                return ResourceManager.GetString("Powershell_Skript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Powershell-Skript1 ähnelt.
        /// </summary>
        public static string Powershell_Skript_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Powershell_Skript_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Powershell-Skript2 ähnelt.
        /// </summary>
        public static string Powershell_Skript_Duplicate_2_ {
            get {
                return ResourceManager.GetString("Powershell_Skript_Duplicate_2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Date ähnelt.
        /// </summary>
        public static string PowershellCheckInputValueType_Date {
            get {
                return ResourceManager.GetString("PowershellCheckInputValueType_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte legen Sie eine Eigene Kategorie fest! ähnelt.
        /// </summary>
        public static string PowershellCheckInputValueType_Error_CustomCategory {
            get {
                return ResourceManager.GetString("PowershellCheckInputValueType_Error_CustomCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Integer ähnelt.
        /// </summary>
        public static string PowershellCheckInputValueType_Integer {
            get {
                return ResourceManager.GetString("PowershellCheckInputValueType_Integer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password ähnelt.
        /// </summary>
        public static string PowershellCheckInputValueType_Password {
            get {
                return ResourceManager.GetString("PowershellCheckInputValueType_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text ähnelt.
        /// </summary>
        public static string PowershellCheckInputValueType_Text {
            get {
                return ResourceManager.GetString("PowershellCheckInputValueType_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlercode ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_ErrorCode {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_ErrorCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exitcode ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_Exitcode {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_Exitcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingabe ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_Input {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgabe ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_Output {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selbstheilung ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_SelfHealing {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_SelfHealing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgscode ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_SuccessCode {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_SuccessCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warncode ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsView_WarningCode {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsView_WarningCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Powershell Checkausgabe Details ähnelt.
        /// </summary>
        public static string PowershellCheckOutputResultDetailsViewModel_PowershellCheckOutputResultDetailsViewModel_PowershellCheckDetails {
            get {
                return ResourceManager.GetString("PowershellCheckOutputResultDetailsViewModel_PowershellCheckOutputResultDetailsViewModel_PowershellCheckDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucker Konfigurationen ähnelt.
        /// </summary>
        public static string PrinterAgentCounterConfig_Drucker_Konfigurationen {
            get {
                return ResourceManager.GetString("PrinterAgentCounterConfig_Drucker_Konfigurationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Artikelcode ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_Artikelcode {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_Artikelcode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Modell ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_AusgewähltesModell {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_AusgewähltesModell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätenamen OID ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_GerätenameOID {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_GerätenameOID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellername ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_Herstellername {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_Herstellername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller OID ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_HerstellerOID {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_HerstellerOID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationen ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_Konfigurationen {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_Konfigurationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modellname ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_Modellname {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_Modellname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummer OID ähnelt.
        /// </summary>
        public static string PrinterCounterReadingView_SeriennummerOID {
            get {
                return ResourceManager.GetString("PrinterCounterReadingView_SeriennummerOID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen der Konfiguration des Modells ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PrinterCounterReadingViewModel_DeleteConfig_BeimLöschenDerKonfigurationDesModellsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PrinterCounterReadingViewModel_DeleteConfig_BeimLöschenDerKonfigurationDesModellsIstFol" +
                        "genderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Konfigurationen von dem Modell ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PrinterCounterReadingViewModel_LoadModelConfigs_BeimLadenDerKonfigurationenVonDemModellIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PrinterCounterReadingViewModel_LoadModelConfigs_BeimLadenDerKonfigurationenVonDemModell" +
                        "IstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Modelle ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PrinterCounterReadingViewModel_LoadModels_BeimLadenDerModelleIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PrinterCounterReadingViewModel_LoadModels_BeimLadenDerModelleIstFolgenderFehlerAufgetre" +
                        "ten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zählerstände ähnelt.
        /// </summary>
        public static string PrinterCounterReadingViewModel_PrinterCounterReadingViewModel_Zählerstände {
            get {
                return ResourceManager.GetString("PrinterCounterReadingViewModel_PrinterCounterReadingViewModel_Zählerstände", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Modelle ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PrinterCounterReadingViewModel_SaveModels_BeimSpeichernDerModelleIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PrinterCounterReadingViewModel_SaveModels_BeimSpeichernDerModelleIstFolgenderFehlerAufge" +
                        "treten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch befüllen ähnelt.
        /// </summary>
        public static string PrinterCountInventoryView_AutomatischBefüllen {
            get {
                return ResourceManager.GetString("PrinterCountInventoryView_AutomatischBefüllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Druckername ähnelt.
        /// </summary>
        public static string PrinterCountInventoryView_Druckername {
            get {
                return ResourceManager.GetString("PrinterCountInventoryView_Druckername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erkennt Geräte automatisch. ähnelt.
        /// </summary>
        public static string PrinterCountInventoryView_ErkenntGeräteAutomatisch {
            get {
                return ResourceManager.GetString("PrinterCountInventoryView_ErkenntGeräteAutomatisch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden des Druckers ist folgender Fehler aufgetreten: {0} - {1} ähnelt.
        /// </summary>
        public static string PrinterCountInventoryViewModel_AutoFill_BeimLadenDerDruckerIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("PrinterCountInventoryViewModel_AutoFill_BeimLadenDerDruckerIstFolgenderFehlerAufgetrete" +
                        "n01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Farbe &apos;Schwarz&apos; ähnelt.
        /// </summary>
        public static string PrinterCountsTreeItemViewModel_FarbeSchwarz {
            get {
                return ResourceManager.GetString("PrinterCountsTreeItemViewModel_FarbeSchwarz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zählerstand ähnelt.
        /// </summary>
        public static string PrinterCountsTreeItemViewModel_Zählerstand {
            get {
                return ResourceManager.GetString("PrinterCountsTreeItemViewModel_Zählerstand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Community ähnelt.
        /// </summary>
        public static string PrinterCountView_Community {
            get {
                return ResourceManager.GetString("PrinterCountView_Community", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucker ähnelt.
        /// </summary>
        public static string PrinterCountView_Drucker {
            get {
                return ResourceManager.GetString("PrinterCountView_Drucker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP ähnelt.
        /// </summary>
        public static string PrinterCountView_IP {
            get {
                return ResourceManager.GetString("PrinterCountView_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Bereiche ähnelt.
        /// </summary>
        public static string PrinterCountView_IPBereiche {
            get {
                return ResourceManager.GetString("PrinterCountView_IPBereiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 Drucker ausgewählt ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_GetInventorySummary_0DruckerAusgewählt {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_GetInventorySummary_0DruckerAusgewählt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgreich inventarisiert ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_ErfolgreichInventarisiert {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_ErfolgreichInventarisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Inventarisieren des Drucker {0}. Fehler: {1} ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_FehlerBeimInventarisierenDerDrucker01 {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_FehlerBeimInventarisierenDerDrucker01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern über den Webservice. Fehler: {0} ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_FehlerBeimSpeichernÜberDenWebService01 {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_FehlerBeimSpeichernÜberDenWebService01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisiere Drucker &apos;{0}&apos;. ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_InventarisiereDrucker0 {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_InventarisiereDrucker0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisiere Zählerstände von &apos;{0}&apos;. ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_InventarisiereZählerständeVon0 {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_InventarisiereZählerständeVon0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Drucker &apos;{0}&apos;. ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_InventoryItem_SpeichereDrucker0 {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_InventoryItem_SpeichereDrucker0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zählerstände ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_PrinterCountViewModel_Zählerstände {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_PrinterCountViewModel_Zählerstände", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} von {1} Druckern inventarisiert ähnelt.
        /// </summary>
        public static string PrinterCountViewModel_StartInventory_0Von1DruckernInventarisiert {
            get {
                return ResourceManager.GetString("PrinterCountViewModel_StartInventory_0Von1DruckernInventarisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Priorität für neue Tickets ähnelt.
        /// </summary>
        public static string Prioritaet_fuer_neue_Tickets {
            get {
                return ResourceManager.GetString("Prioritaet_fuer_neue_Tickets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Priorität Scanner ähnelt.
        /// </summary>
        public static string Prioritaet_Scanner {
            get {
                return ResourceManager.GetString("Prioritaet_Scanner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Priority ähnelt.
        /// </summary>
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Privatkunde ähnelt.
        /// </summary>
        public static string PrivateCustomer {
            get {
                return ResourceManager.GetString("PrivateCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eskalation Simulieren ähnelt.
        /// </summary>
        public static string ProcessTreeView_EskalationSimulieren {
            get {
                return ResourceManager.GetString("ProcessTreeView_EskalationSimulieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozess Bearbeiten ähnelt.
        /// </summary>
        public static string ProcessTreeView_TreeListView_OnShowGridMenu_ProzessBearbeiten {
            get {
                return ResourceManager.GetString("ProcessTreeView_TreeListView_OnShowGridMenu_ProzessBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozess Löschen ähnelt.
        /// </summary>
        public static string ProcessTreeView_TreeListView_OnShowGridMenu_ProzessLöschen {
            get {
                return ResourceManager.GetString("ProcessTreeView_TreeListView_OnShowGridMenu_ProzessLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Prozess ähnelt.
        /// </summary>
        public static string ProcessTreeViewModel_CreateRibbon_NeuerProzess {
            get {
                return ResourceManager.GetString("ProcessTreeViewModel_CreateRibbon_NeuerProzess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozesse ähnelt.
        /// </summary>
        public static string ProcessTreeViewModel_CreateRibbon_Prozesse {
            get {
                return ResourceManager.GetString("ProcessTreeViewModel_CreateRibbon_Prozesse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergänzungssoftware ähnelt.
        /// </summary>
        public static string ProductSpecific {
            get {
                return ResourceManager.GetString("ProductSpecific", resourceCulture);
            }
        }
        
        public static string ProductState {
            get {
                return ResourceManager.GetString("ProductState", resourceCulture);
            }
        }
        
        public static string ProductStateConverter_Convert_Active {
            get {
                return ResourceManager.GetString("ProductStateConverter_Convert_Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inaktiv ähnelt.
        /// </summary>
        public static string ProductStateConverter_Convert_NotActive {
            get {
                return ResourceManager.GetString("ProductStateConverter_Convert_NotActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird die Windows Firewall eingeschaltet und durch Dalrotia gesteuert ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_Active_OnMouseEnter_BeiAktivierterOptionWirdDieWindowsFirewallEingeschaltetUndDuchDalrotiaGesteuert {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_Active_OnMouseEnter_BeiAktivierterOptionWirdDieWindowsFirewallEinge" +
                        "schaltetUndDuchDalrotiaGesteuert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktivieren ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_Aktivieren {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_Aktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle eingehenden Verbindungen blockieren ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_AlleEingehendenVerbindungenBlockieren {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_AlleEingehendenVerbindungenBlockieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigen, wenn eine neue App blockiert wird ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_BenachrichtigenWennEineNeueAppBlockiertWird {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_BenachrichtigenWennEineNeueAppBlockiertWird", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deaktivieren (nicht empfohlen) ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_DeaktivierenNichtEmpfohlen {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_DeaktivierenNichtEmpfohlen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden alle unerwünschten Versuche, sich mit Ihrem Computer zu verbinden von Windows Firewall abgehlent, einschließlich Verbindungen von zugelassenen Anwendungen. ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_UIElement_OnMouseEnter_BeiAktivierterOptionWerdenAlleUnerwünschtenVersucheSichMitIhremComputerZuVerbindenVonWindowsFirewallAbgehlentEinschließlichVerbindungenVonZugelassenenAnwendungen {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_UIElement_OnMouseEnter_BeiAktivierterOptionWerdenAlleUnerwünschtenV" +
                        "ersucheSichMitIhremComputerZuVerbindenVonWindowsFirewallAbgehlentEinschließlichVerb" +
                        "indungenVonZugelassenenAnwendungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden Sie jedes Mal benachrichtigt, wenn ein Programm oder eine App blockiert wird ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_UIElement2_OnMouseEnter_BeiAktivierterOptionWerdenSieJedesMalBenachrichtigtWennEinProgrammOderEineAppBlockiertWird {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_UIElement2_OnMouseEnter_BeiAktivierterOptionWerdenSieJedesMalBenach" +
                        "richtigtWennEinProgrammOderEineAppBlockiertWird", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird die Windows Firewall ausgeschaltet. Diese Option wird nicht empfohlen weil ihr Computer dadurch gefährdet ist. ähnelt.
        /// </summary>
        public static string ProfileTreeItemView_UIElement3_OnMouseEnter_BeiAktivierterOptionWirdDieWindowsFirewallAusgeschaltetDieseOptionWirdNichtEmpfohlenWeilIhrComputerDadurchGefährdetIst {
            get {
                return ResourceManager.GetString("ProfileTreeItemView_UIElement3_OnMouseEnter_BeiAktivierterOptionWirdDieWindowsFirewallAu" +
                        "sgeschaltetDieseOptionWirdNichtEmpfohlenWeilIhrComputerDadurchGefährdetIst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domänennetzwerk ähnelt.
        /// </summary>
        public static string ProfileTreeItemViewModel_NetworkProfileToTitleString_Domänennetzwerk {
            get {
                return ResourceManager.GetString("ProfileTreeItemViewModel_NetworkProfileToTitleString_Domänennetzwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffentliches Netzwerk ähnelt.
        /// </summary>
        public static string ProfileTreeItemViewModel_NetworkProfileToTitleString_ÖffentlichesNetzwerk {
            get {
                return ResourceManager.GetString("ProfileTreeItemViewModel_NetworkProfileToTitleString_ÖffentlichesNetzwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Privates Netzwerk ähnelt.
        /// </summary>
        public static string ProfileTreeItemViewModel_NetworkProfileToTitleString_PrivatesNetzwerk {
            get {
                return ResourceManager.GetString("ProfileTreeItemViewModel_NetworkProfileToTitleString_PrivatesNetzwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die beendet ähnelt.
        /// </summary>
        public static string ProjectStatusToTextConverter_Convert_Beendet {
            get {
                return ResourceManager.GetString("ProjectStatusToTextConverter_Convert_Beendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die gestartet ähnelt.
        /// </summary>
        public static string ProjectStatusToTextConverter_Convert_Gestartet {
            get {
                return ResourceManager.GetString("ProjectStatusToTextConverter_Convert_Gestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die pausiert ähnelt.
        /// </summary>
        public static string ProjectStatusToTextConverter_Convert_Pausiert {
            get {
                return ResourceManager.GetString("ProjectStatusToTextConverter_Convert_Pausiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Breite ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Breite {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Breite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Pfeil ähnelt.
        /// </summary>
        public static string PropertiesArrowView_EigenschaftenPfeil {
            get {
                return ResourceManager.GetString("PropertiesArrowView_EigenschaftenPfeil", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Füllen ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Füllen {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Füllen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Füllfarbe ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Füllfarbe {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Füllfarbe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Höhe ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Höhe {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Höhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linienbreite ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Linienbreite {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Linienbreite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linienfarbe ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Linienfarbe {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Linienfarbe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtung ähnelt.
        /// </summary>
        public static string PropertiesArrowView_Richtung {
            get {
                return ResourceManager.GetString("PropertiesArrowView_Richtung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die X-Position ähnelt.
        /// </summary>
        public static string PropertiesArrowView_XPosition {
            get {
                return ResourceManager.GetString("PropertiesArrowView_XPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Y-Position ähnelt.
        /// </summary>
        public static string PropertiesArrowView_YPosition {
            get {
                return ResourceManager.GetString("PropertiesArrowView_YPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Ellipse ähnelt.
        /// </summary>
        public static string PropertiesEllipseView_EigenschaftenEllipse {
            get {
                return ResourceManager.GetString("PropertiesEllipseView_EigenschaftenEllipse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Linie ähnelt.
        /// </summary>
        public static string PropertiesLineView_EigenschaftenLinie {
            get {
                return ResourceManager.GetString("PropertiesLineView_EigenschaftenLinie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Rechteck ähnelt.
        /// </summary>
        public static string PropertiesRectangleView_EigenschaftenRechteck {
            get {
                return ResourceManager.GetString("PropertiesRectangleView_EigenschaftenRechteck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Text ähnelt.
        /// </summary>
        public static string PropertiesTextView_EigenschaftenText {
            get {
                return ResourceManager.GetString("PropertiesTextView_EigenschaftenText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text ähnelt.
        /// </summary>
        public static string PropertiesTextView_Text {
            get {
                return ResourceManager.GetString("PropertiesTextView_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften Dreieck ähnelt.
        /// </summary>
        public static string PropertiesTriangleView_EigenschaftenDreieck {
            get {
                return ResourceManager.GetString("PropertiesTriangleView_EigenschaftenDreieck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anderes ähnelt.
        /// </summary>
        public static string PropertyValue_PropertyValue_Anderes {
            get {
                return ResourceManager.GetString("PropertyValue_PropertyValue_Anderes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schutzstatus ähnelt.
        /// </summary>
        public static string ProtectionStatus {
            get {
                return ResourceManager.GetString("ProtectionStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protokollierung ähnelt.
        /// </summary>
        public static string Protokollierung {
            get {
                return ResourceManager.GetString("Protokollierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie den Rechnernamen oder die IP-Adresse des Proxyservers ein, den Sie für die Verbindung mit dem Webserver verwenden möchten.ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Address_OnMouseEnter_GebenSieDenRechnernamenOderDieIPAdresseDesProxyserversEinDenSieFürDieVerbindungMitDemWebserverVerwendenMöchten {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Address_OnMouseEnter_GebenSieDenRechnernamenOderDieIPAdresseDesProxyserversEinDenSieFürDieVerbindungMitDemWebserverVerwendenMöchten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresse: ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Adresse {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option erfolgt Ihre Verbindung zum Webserver nicht über einen Proxyserver ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_DontUseProxy_OnMouseEnter_BeiAktivierterOptionErfolgtIhreVerbindungZumWebserverNichtÜberEinenProxyserver {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_DontUseProxy_OnMouseEnter_BeiAktivierterOptionErfolgtIhreVerbin" +
                        "dungZumWebserverNichtÜberEinenProxyserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keinen Proxyserver verwenden ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_KeinenProxyserverVerwenden {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_KeinenProxyserverVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Login-kennwort: ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_LoginKennwort {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_LoginKennwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie das entsprechende Kennwort für die Anmeldung am Proxyserver ein. Zur Sicherheit werden die tatsächlichen Zeichen, die Sie in diesem Feld eingeben, durch Sternchen ersetzt. ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Password_OnMouseEnter_GebenSieDasEntsprechendeKennwortFürDieAnmeldungAmProxyserverEinZurSicherheitWerdenDieTatsächlichenZeichenDieSieInDiesemFeldEingebenDurchSternchenErsetzt {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Password_OnMouseEnter_GebenSieDasEntsprechendeKennwortFürDie" +
                        "AnmeldungAmProxyserverEinZurSicherheitWerdenDieTatsächlichenZeichenDieSieInDie" +
                        "semFeldEingebenDurchSternchenErsetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie die Portnummer des Proxyservers ein, den Sie für die Verbindung mit dem Webserver verwenden möchten. ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Port_OnMouseEnter_GebenSieDiePortNummerDesProxyserversEinDenSieFürDieVerbindungMitDemWebserverVerwendenMöchten {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Port_OnMouseEnter_GebenSieDiePortNummerDesProxyserversEinDenSi" +
                        "eFürDieVerbindungMitDemWebserverVerwendenMöchten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Proxyserver: ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Proxyserver {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Proxyserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden die aktuellen Windows-Systemeinstellungen Ürdie Verbindung zum Webserver über einen Proxyserver verwendet. Sie konfigurieren die Windows-Systemeinstellungen zur Verwendung eines Proxyservers unter Systemsteuerung&gt;Internetoptionen&gt;Verbindungen&gt;LAN-Einstellungen. Im Internet Explorer können Sie im Menü Extras diese Einstellungen auch anpassen. ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_UseProxySystemSettings_OnMouseEnter_BeiAktivierterOptionWerdenDieAktuellenWindowsSystemeinstellungenÜrDieVerbindungZumWebserverÜberEinenProxyserverVerwendetSieKonfigurierenDieWindowsSystemeinstellungenZurVerwendungEinesProxyserversUnterSystemsteuerungInternetoptionenVerbindungenLANEinstellungenImInternetExplorerKönnenSieImMenüExtrasDieseEinstellungenAuchAnpasssen {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_UseProxySystemSettings_OnMouseEnter_BeiAktivierterOptionWerdenD" +
                        "ieAktuellenWindowsSystemeinstellungenÜrDieVerbindungZumWebserverÜberEinenProxyser" +
                        "verVerwendetSieKonfigurierenDieWindowsSystemeinstellungenZurVerwendungEinesProxyse" +
                        "rversUnterSystemsteuerungInternetoptionenVerbindungenLANEinstellungenImInternetEx" +
                        "plorerKönnenSieImMenüExtrasDieseEinstellungenAuchAnpasssen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie einen Benutzernamen für die Anmeldung am Proxyserver ein. ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_Username_OnMouseEnter_GebenSieEinenBenutzernamenFürDieAnmeldungAmProxyserverEin {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_Username_OnMouseEnter_GebenSieEinenBenutzernamenFürDieAnmeldung" +
                        "AmProxyserverEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option erfolgt Ihre Verbindung zum Webserver über einen Proxyserver wobei die von Ihnen angegebenen Einstellungen verwendet werden ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_UseThisProxy_OnMouseEnter_BeiAktivierterOptionErfolgtIhreVerbindungZumWebserverÜberEinenProxyserverWobeiDieVonIhnenAngegebenenEinstellungenVerwendetWerden {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_UseThisProxy_OnMouseEnter_BeiAktivierterOptionErfolgtIhreVerbin" +
                        "dungZumWebserverÜberEinenProxyserverWobeiDieVonIhnenAngegebenenEinstellungenVerwe" +
                        "ndetWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung über diesen Proxyserver ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_VerbindungÜberDiesenProxyserver {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_VerbindungÜberDiesenProxyserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows-Systemeinstellungen verwenden ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemView_WindowsSystemeinstellungenVerwenden {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemView_WindowsSystemeinstellungenVerwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Proxy-Einstellungen ähnelt.
        /// </summary>
        public static string ProxySettingTreeItemViewModel_ProxyEinstellungen {
            get {
                return ResourceManager.GetString("ProxySettingTreeItemViewModel_ProxyEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozessor ähnelt.
        /// </summary>
        public static string Prozessor {
            get {
                return ResourceManager.GetString("Prozessor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfungszeitraum ähnelt.
        /// </summary>
        public static string Pruefungszeitraum {
            get {
                return ResourceManager.GetString("Pruefungszeitraum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfzeitraum in Tagen ähnelt.
        /// </summary>
        public static string Pruefzeitraum_in_Tagen {
            get {
                return ResourceManager.GetString("Pruefzeitraum_in_Tagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Prüfzeitraum muss größer als die Grenzwerte sein ähnelt.
        /// </summary>
        public static string Pruefzeitraum_muss_groeßer_als_die_Grenzwerte_sein {
            get {
                return ResourceManager.GetString("Pruefzeitraum_muss_groeßer_als_die_Grenzwerte_sein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Comment ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementView_Comment {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementView_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Customer ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementView_Customer {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementView_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Device ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementView_Device {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementView_Device", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IpAddress ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementView_IpAddress {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementView_IpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP Overview ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementView_IpOverview {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementView_IpOverview", resourceCulture);
            }
        }
    }
}
