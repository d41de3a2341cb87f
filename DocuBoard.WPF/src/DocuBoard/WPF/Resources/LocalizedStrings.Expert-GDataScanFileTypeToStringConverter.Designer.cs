namespace DocuBoard.WPF.Resources {
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen bzw. zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie ResGen
    // mit der /str-Option erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Expertenmodus ähnelt.
        /// </summary>
        public static string Expert_Mode {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Expertenmodus (1) ähnelt.
        /// </summary>
        public static string Expert_Mode_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BfJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgelaufen ähnelt.
        /// </summary>
        public static string ExpirationDateToValidStringConverter_Convert_Abgelaufen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültig ähnelt.
        /// </summary>
        public static string ExpirationDateToValidStringConverter_Convert_Gültig {
            get {
                return ResourceManager.GetString(beltetra.iid.BfK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Informationen anzeigen ähnelt.
        /// </summary>
        public static string ExpirationTimeView_Confirm {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tag(e) ähnelt.
        /// </summary>
        public static string ExpirationTimeView_Days {
            get {
                return ResourceManager.GetString(beltetra.iid.BfL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tage bis zur Deaktivierung der Installationstoken ähnelt.
        /// </summary>
        public static string ExpirationTimeView_DaysUntilInstallationTokenDeactivated {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Informationen mehr anzeigen ähnelt.
        /// </summary>
        public static string ExpirationTimeView_DoNotShowAnymore {
            get {
                return ResourceManager.GetString(beltetra.iid.BfM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültigkeit ähnelt.
        /// </summary>
        public static string ExpirationTimeView_Validity {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auf den meisten gängigen Windows-Clients und -Servern sind die folgenden Tools standardmäßig installiert. Die Möglichkeit, Ausnahmen zu erstellen, wird bereitgestellt, aber die Funktionen dieser Anwendungen sind normalerweise blockiert. Sie sollen die{NEWLINE}Netzwerkerkundung erleichtern, indem Sie häufig verwendete Netzwerkeinstellungen bündeln und somit übersichtlicher darstellen. Ziel ist, dass Sie sich einen schnellen Überblick verschaffen und in der Lage sind, auf einfache Weise Schwachstellen im Netzwerk identifizieren zu können.{NEWLINE}Diese Tools können aber auch zu einem Sicherheitsrisiko werden, wenn sie von Malware missbraucht werden. Programme wie Ping.exe, Netstat, Hostname.exe werden von vielen Schädlingen verwendet, um Details über infizierte Systeme zu sammeln und diese zurück an den Bot-Master zu senden.. ähnelt.
        /// </summary>
        public static string ExploitProtectionDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.BfN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren ähnelt.
        /// </summary>
        public static string Export {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportieren ähnelt.
        /// </summary>
        public static string Exportieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BfO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der RMM_Agent_Installer für den ausgewählten Kunden wird exportiert ähnelt.
        /// </summary>
        public static string ExportierenDesRMMAgentInstallersFürDenAusgewähltenKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exportiert eine Konfigurationsdatei für den RMM Agenten Installer. ähnelt.
        /// </summary>
        public static string ExportierteineKonfigurationsdateifuerdenRMMAgentInstaller {
            get {
                return ResourceManager.GetString(beltetra.iid.BfP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der angegebene Dateityp wird nicht unterstützt. Es sind nur die Typen png und pdf erlaubt. ähnelt.
        /// </summary>
        public static string ExportManager_ExportDiagram_DerAngegebeneDateitypWirdNichtUnterstützt0EsSindNurDieTypenPngUndPdfErlaubt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Dateipfad oder der Dateiname wurde nicht richtig angegeben oder erkannt. {NEWLINE}Bitte versuchen Sie es erneut. ähnelt.
        /// </summary>
        public static string ExportManager_ExportDiagram_DerDateipfadOderDerDateinameWurdeNichtRichtigAngegebenOderErkannt0BitteVersuchenSieEsErneut {
            get {
                return ResourceManager.GetString(beltetra.iid.BfQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Dateityp mit angegeben. ähnelt.
        /// </summary>
        public static string ExportManager_ExportDiagram_EsWurdeKeinDateitypMitAngegeben {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cloud_Sicherheit ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_CloudSicherheit {
            get {
                return ResourceManager.GetString(beltetra.iid.BfR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cloud_Sicherheit aktivieren ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_CloudSicherheitAktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird ein ggf. erforderlicher Neustart nach Ausfrührung eines Produktupdates nicht automatisch durchgeführt. Sie erhalten einmalig eine Meldung, in der Sie den Neustart bestätigen oder die Neustartroutine abbrechen können. ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_ConfirmManually_OnMouseEnter_BeiAktivierterOptionWirdEinGgfErforderlicherNeustartNachAusfrührungEinesProduktupdatesNichtAutomatischDurchgeführtSieErhaltenEinmaligEineMeldungInDerSieDenNeustartBestätigenOderDieNeustartroutineAbbrechenKönnen {
            get {
                return ResourceManager.GetString(beltetra.iid.BfS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fingerabdrücke aller verdächtigen Dateien werden zur dynamischen Online-Erkennung an die Dalrotia-Cloud übertragen. Anwendungsdateien werden sofort als sauber, infiziert oder unbekannt angezeigt. ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_EnableCloudSecurity_OnMouseEnter_FingerabdrückeAllerVerdächtigenDateienWerdenZurDynamischenOnlineErkennungAnDalrotiaCloudÜbertragenAnwendungsdateienWerdenSofortAlsSauberInfiziertOderUnbekanntAngezeigt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erweiterter Schutz mit einstellbarem Ransomware Schutz ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_ErweiterterSchutzVorRansomware {
            get {
                return ResourceManager.GetString(beltetra.iid.BfT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fortschritt beim Hochladen zur Dalrotia Cloud Sicherheit anzeigen ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_FortschrittBeimHochladenZurDalrotiaCloudSicherheitAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bft(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manuell bestätigen, wenn verdächtige Dateien an Dalrotia gesendet werden ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_ManuellBestätigenWennVerdächtigeDateienAnDalrotiaGesendetWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BfU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sensorerkennung ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_Sensorerkennung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Protection_Cloud_Sensor_aktivieren ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_SensorerkennungAktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BfV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option wird ein ggf. erforderlicher Neustart nach Ausführung eines Produktupdates nicht durchgeführt. Sie erhalten im angegebenen Zeitintervall Meldungen zum geforderten Neustart. Können diese aber nicht abrrechen. In den Meldungen können Sie den Neustart des Rechners bestätigen oder einen späteren Zeitpunkt für die Erinnerung auswählen. ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_UIElement_OnMouseEnter_BeiAktivierterOptionWirdEinGgfErforderlicherNeustartNachAusführungEinesProduktupdatesNichtDurchgeführtSieErhaltenImAngegebenenZeitintervallMeldungenZumGefordertenNeustartKönnenDieseAberNichtAbrrechenInDenMeldungenKönnenSieDenNeustartDesRechnersBestätigenOderEinenSpäterenZeitpunktFürDieErinnerungAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verdächtige Prozesse blockieren ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_VerdächtigeProzesseBlockieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BfW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registry_Vorgänge_blockieren ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_VerdächtigeRegistryVorgängeBlockieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Was ist Cloud Sicherheit? ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemView_WasIstCloudSicherheit {
            get {
                return ResourceManager.GetString(beltetra.iid.BfX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erweiterter Schutz ähnelt.
        /// </summary>
        public static string ExtendedProtectionTreeItemViewModel_ErweiterterSchutz {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstelle Historieneinträge. . . ähnelt.
        /// </summary>
        public static string FailedWindowsUpdateHistoryViewModel_CreateHistoryGrid_Erstelle_Historieneinträge____ {
            get {
                return ResourceManager.GetString(beltetra.iid.BfY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade fehlgeschlagene Historieneinträge. . . ähnelt.
        /// </summary>
        public static string FailedWindowsUpdateHistoryViewModel_LoadData_Lade_fehlgeschlagene_Historieneinträge____ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade historische Daten des Updates. . . ähnelt.
        /// </summary>
        public static string FailedWindowsUpdateHistoryViewModel_SetHistoryToInactive_Lade_historische_Daten_des_Updates____ {
            get {
                return ResourceManager.GetString(beltetra.iid.BfZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Falcon-Agent-Rollout-Gruppe. ähnelt.
        /// </summary>
        public static string FalconManagementDashboardView_Add_Neue_Falcon_Agent_Rollout_Gruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.Bfz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falcon-Agent-rollout-Gruppierung ähnelt.
        /// </summary>
        public static string FalconManagementDashboardView_Falcon_Agent_rollout_Gruppierung {
            get {
                return ResourceManager.GetString(beltetra.iid.BGA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mehr Konfigurationsmöglichkeiten kommen bald. ähnelt.
        /// </summary>
        public static string FalconManagementDashboardView_Mehr_Konfigurationsmöglichkeiten_kommen_bald_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BGa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die ausgewählte Falcon-Rollout-Gruppe wirklich löschen? ähnelt.
        /// </summary>
        public static string FalconManagementDashboardViewModel_Delete_Wollen_Sie_die_ausgewählte_Falcon_Rollout_Gruppe_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BGB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falcon Management / Dashboard ähnelt.
        /// </summary>
        public static string FalconManagementDashboardViewModel_Falcon_Management_Dashboard {
            get {
                return ResourceManager.GetString(beltetra.iid.BGb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung_durch_Kaspersky_XDR_für_eine_ganzheitliche_Übersicht_nutzen ähnelt.
        /// </summary>
        public static string FalconSecureCheck_CheckName {
            get {
                return ResourceManager.GetString(beltetra.iid.BGC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung Accounts auf Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_AccountBreaches_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung AD-Benutzer auf Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_AdUserBreachesEnabled_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung_wird_durchgeführt ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_CheckStarted {
            get {
                return ResourceManager.GetString(beltetra.iid.BGd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration_geladen ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_ConfigurationLoaded {
            get {
                return ResourceManager.GetString(beltetra.iid.BGE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration_gespeichert ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_ConfigurationSaved {
            get {
                return ResourceManager.GetString(beltetra.iid.BGe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data_Breaches_Account_Überprüfung ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_CustomerCheck_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung Kunden auf Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_CustomerCheckEnabled_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schwachstellen Minimaler Schweregrad ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_CveMinSeverity_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Data_Breaches_Schwachstellen_und_Patchstatus_Überprüfung ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_DeviceCheck_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüft das Auftreten von bestimmten Schlüsselwörtern in Data Breaches.{NEWLINE}Account-ID: Email-Adresse ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_Info_CustomerCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.BGH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüft anhand der Computerdaten, der vorhandenen CVEs die entsprechenden Security Advisories.{NEWLINE}Gefundene Security Advisories werden anhand ihres Schweregrads ausgewertet. ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_Info_DeviceCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.BGh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mögliche Schweregrade:{NEWLINE}Keine{NEWLINE}Niedrig{NEWLINE}Mittel{NEWLINE}Hoch{NEWLINE}Kritisch ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_Info_Severities {
            get {
                return ResourceManager.GetString(beltetra.iid.BGI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_Information_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung Passwörter auf changed in Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_PasswordBreaches_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status_wird_zurückgesetzt ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_ResetCompleted {
            get {
                return ResourceManager.GetString(beltetra.iid.BGj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Score_Schwellenwert ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_ScoreThreshold_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Security_Advisories_Minimaler_Schweregrad ähnelt.
        /// </summary>
        public static string FalconSecureCheckEditViewModel_VulnerabilityMinSeverity_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung AD_Benutzer auf Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_AdUserBreaches_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüf Informationen ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_CheckInformation_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_CheckName_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_Configuration_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung Kunden auf Data Breaches ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_CustomerCheck_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Details ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_DetailedInfo_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachfolgend finden sich ggf. detailreichere Informationen. ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_DetailedInfo_Text {
            get {
                return ResourceManager.GetString(beltetra.iid.BGO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung Computer auf Schwachstellen und Patchstatus ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_DeviceCheck_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeführt am ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_ExecutedAt_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnisse ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_JsonDetails_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachricht ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_Message_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.BGQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnis ähnelt.
        /// </summary>
        public static string FalconSecureCheckOutputDetails_Result_Label {
            get {
                return ResourceManager.GetString(beltetra.iid.BGq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management Dashboard aktivieren ähnelt.
        /// </summary>
        public static string FalconSettingsView_Dashboard_Management_aktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BGR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden des eigenen Kunden ähnelt.
        /// </summary>
        public static string Features_RefreshFeatures_FehlerBeimLadenDesEigenenKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.BGr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlende_Dienste_aus_dem_Check_entfernen ähnelt.
        /// </summary>
        public static string FehlendeDiensteAusDemCheckEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.BGS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Fehler {
            get {
                return ResourceManager.GetString(beltetra.iid.Dw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler_auf_geblockte_Fehlermeldungen_pruefen_und_ggf_ignorieren ähnelt.
        /// </summary>
        public static string Fehler_auf_geblockte_Fehlermeldungen_pruefen_und_ggf_ignorieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BGs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler wenn der Job noch nicht ausgeführt wurde ähnelt.
        /// </summary>
        public static string Fehler_wenn_der_Job_noch_nicht_ausgefuehrt_wurde {
            get {
                return ResourceManager.GetString(beltetra.iid.BGT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Abrufen der Computer im AD01 ähnelt.
        /// </summary>
        public static string FehlerBeimAbrufenDerComputerImAD01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BGt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Erstellen des Reports ähnelt.
        /// </summary>
        public static string FehlerBeimErstellenDesReports {
            get {
                return ResourceManager.GetString(beltetra.iid.BGU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Pakete ähnelt.
        /// </summary>
        public static string FehlerBeimLadenDerPakete01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BGu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden des Kunden ähnelt.
        /// </summary>
        public static string FehlerBeimLadenDesKunden012 {
            get {
                return ResourceManager.GetString(beltetra.iid.BGV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlermeldung_hinzufügen ähnelt.
        /// </summary>
        public static string Fehlermeldung_hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.BGv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokale Dateien ähnelt.
        /// </summary>
        public static string FileBrowserViewModel_LocalFiles {
            get {
                return ResourceManager.GetString(beltetra.iid.BGW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erweiterungen ähnelt.
        /// </summary>
        public static string FileExtensionConfigurationView_Erweiterungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BGw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierweiterungen ähnelt.
        /// </summary>
        public static string FileExtensionConfigurationViewModel_Dateierweiterungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BGX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfungsart ähnelt.
        /// </summary>
        public static string FileSizeCheckOutputResultDetailsView_Checkart {
            get {
                return ResourceManager.GetString(beltetra.iid.BGx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlergrenze ähnelt.
        /// </summary>
        public static string FileSizeCheckOutputResultDetailsView_DateigrößeErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BGY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateigröße - Warnungslimit ähnelt.
        /// </summary>
        public static string FileSizeCheckOutputResultDetailsView_DateigrößeWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BGy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateipfad ähnelt.
        /// </summary>
        public static string FileSizeCheckOutputResultDetailsView_Dateipfad {
            get {
                return ResourceManager.GetString(beltetra.iid.BGZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FileSize_Check_Details ähnelt.
        /// </summary>
        public static string FileSizeCheckOutputResultDetailsViewModel_FileSizeCheckOutputResultDetailsViewModel_FileSizeCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.BGz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe in GB ähnelt.
        /// </summary>
        public static string FileSizeTrendDiagramView_GrößeInGB {
            get {
                return ResourceManager.GetString(beltetra.iid.BgA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Labelanzeigen ähnelt.
        /// </summary>
        public static string FileSizeTrendDiagramView_LabelAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bga(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minute ähnelt.
        /// </summary>
        public static string FileSizeTrendDiagramViewModel_FileSizeTrendDiagramViewModel_Minute {
            get {
                return ResourceManager.GetString(beltetra.iid.BgB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stunde ähnelt.
        /// </summary>
        public static string FileSizeTrendDiagramViewModel_FileSizeTrendDiagramViewModel_Stunde {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschlussbericht exportieren ähnelt.
        /// </summary>
        public static string FinalReportView_AbschlussberichtExportieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BgC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktuellen Kunden Abschlussbericht exportieren ähnelt.
        /// </summary>
        public static string FinalReportView_AktuellenAbschlussberichtExportieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereich ähnelt.
        /// </summary>
        public static string FinalReportView_Bereich {
            get {
                return ResourceManager.GetString(beltetra.iid.BgD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnisse ähnelt.
        /// </summary>
        public static string FinalReportView_Ergebnisse {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird ein Report über den aktuellen Kunden erstellt. Sie können auswählen, welcher Report benutzt werden soll und wo dieser gespeichert wird. ähnelt.
        /// </summary>
        public static string FinalReportView_EsWirdEinReportÜberDenAktuellenKundenErstelltSieKönnenAuswählenWelcherReportBenutztWerdenSollUndWoDieserGespeichertWird {
            get {
                return ResourceManager.GetString(beltetra.iid.BgE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abschlussbericht ähnelt.
        /// </summary>
        public static string FinalReportViewModel_FinalReportViewModel_Abschlussbericht {
            get {
                return ResourceManager.GetString(beltetra.iid.Bge(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgeschlossen ähnelt.
        /// </summary>
        public static string FinishedRootChecklistTreeItemViewModel_DisplayText_Abgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.BgF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string FirewallStatusListToStringConverter_Convert_Aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle aktiv ähnelt.
        /// </summary>
        public static string FirewallStatusListToStringConverter_Convert_AlleAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.BgG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inaktiv ähnelt.
        /// </summary>
        public static string FirewallStatusListToStringConverter_Convert_Inaktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string Firma {
            get {
                return ResourceManager.GetString(beltetra.iid.BgH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma (1) ähnelt.
        /// </summary>
        public static string Firma_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string FolderToUserView_Benutzer {
            get {
                return ResourceManager.GetString(beltetra.iid.BgI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden folgende Freigaben gefunden ähnelt.
        /// </summary>
        public static string FolderToUserView_EsWurdenFolgendeFreigabenGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string FolderToUserView_Gruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.BgJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie eine Freigabe aus, um die berechtigten Benutzer oder Gruppen zu sehen ähnelt.
        /// </summary>
        public static string FolderToUserView_WählenSieEineFreigabeAusUmDieBerechtigtenBenutzerOderGruppenSehen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Geraete: ({0}) wurden zum Kunde ({1}) verschoben ähnelt.
        /// </summary>
        public static string Folgende_Geraete__0__wurden_zum_Kunde__1__verschoben {
            get {
                return ResourceManager.GetString(beltetra.iid.BgK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Geraete: ({0}) wurden zum Kunde ({1}) verschoben (Warnung bezueglich Zuweisungen wurde ignoriert) ähnelt.
        /// </summary>
        public static string Folgende_Geraete__0__wurden_zum_Kunde__1__verschoben__Warnung_bezueglich_Zuweisungen_wurde_ignoriert {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Verzeichnisse pruefen ähnelt.
        /// </summary>
        public static string Folgende_Verzeichnisse_pruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.BgL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Kategorien konnten nicht gespeichert werden ähnelt.
        /// </summary>
        public static string FolgendeKategorienKonntenNichtGespeichertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Laden der Updates aufgetreten ähnelt.
        /// </summary>
        public static string FolgenderFehlerIstBeimLadenDerUpdatesAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BgM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Löschen der Gruppe aufgetreten ähnelt.
        /// </summary>
        public static string FolgenderFehlerIstBeimLöschenDerGruppeAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Löschen der Gruppe zu Recht-Verknüpfungen aufgetreten ähnelt.
        /// </summary>
        public static string FolgenderFehlerIstBeimLöschenDerGruppeZuRechtVerknüpfungenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BgN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Löschen der Gruppe zu User-Verknüpfungen aufgetreten ähnelt.
        /// </summary>
        public static string FolgenderFehlerIstBeimLöschenDerGruppeZuUserVerknüpfungenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgendes wird für das Deployment benötigt:{NEWLINE}{0}WMI Zugriff{0}{NEWLINE}{0}Administrative Freigabe C$ auf dem Zielsystem{0} ähnelt.
        /// </summary>
        public static string FolgendesWirdFürDasDeploymentBenötigt0WMIZugriff0AdministrativeFreigabeCAufDemZielsystem {
            get {
                return ResourceManager.GetString(beltetra.iid.BgO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausführung des Jobs wird erzwungen ähnelt.
        /// </summary>
        public static string ForceRestartAfter {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erzwingt einen manuellen Start dieses Jobs. Achten Sie darauf! Java wird zum Beispiel einfach überinstalliert auch wenn noch eine höhre Version auf dem Gerät vorhanden ist. Vorsicht bei manche Softwareversionen die Updates auch als einzelne kbXXX Pakete erhalten. ähnelt.
        /// </summary>
        public static string ForceRestartTooltip {
            get {
                return ResourceManager.GetString(beltetra.iid.BgP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Formular mit CMDB befüllen ähnelt.
        /// </summary>
        public static string FormularMitInventardatenBefüllen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigabe ähnelt.
        /// </summary>
        public static string Freigabe {
            get {
                return ResourceManager.GetString(beltetra.iid.BgQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigeben ähnelt.
        /// </summary>
        public static string Freigeben {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freitext_Feld ähnelt.
        /// </summary>
        public static string Freitext_Feld {
            get {
                return ResourceManager.GetString(beltetra.iid.BgR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Pakete ähnelt.
        /// </summary>
        public static string FreshSyncedPackagesViewModel_NewPackages {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vor- und Zuname ähnelt.
        /// </summary>
        public static string FullName {
            get {
                return ResourceManager.GetString(beltetra.iid.BgS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Funddatum ähnelt.
        /// </summary>
        public static string Funddatum {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für dieses Gerät wurde noch kein Netzwerkscan durchgeführt ähnelt.
        /// </summary>
        public static string FürDiesesGerätWurdeNochKeinNetzwerkscanDurchgeführt {
            get {
                return ResourceManager.GetString(beltetra.iid.BgT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für einen OID-Bereich anlegen ähnelt.
        /// </summary>
        public static string FürEinenOIDBereichAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Garantie ähnelt.
        /// </summary>
        public static string Garantie {
            get {
                return ResourceManager.GetString(beltetra.iid.BgU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GDATA_EMail_Protection ähnelt.
        /// </summary>
        public static string GDATA_EMail_Protection {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GDATA_Aktiviert_(empfohlen) ähnelt.
        /// </summary>
        public static string GDATA_Enabled_recommended_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BgV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GDATA_Guard ähnelt.
        /// </summary>
        public static string GDATA_Guard {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GDATA_Malware_schutz_AMSI ähnelt.
        /// </summary>
        public static string GDATA_Malware_protection_AMSI {
            get {
                return ResourceManager.GetString(beltetra.iid.BgW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GDATA_UseEngine_ ähnelt.
        /// </summary>
        public static string GDATA_UseEngine_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataAcceptEulaViewModel_Agree_Beim_Speichern_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BgX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Software_Lizenzvereinbarung ähnelt.
        /// </summary>
        public static string GDataAcceptEulaViewModel_GDataAcceptEulaViewModel_G_DATA_Software_Lizenzvereinbarung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die https://www.gdata.de/agb/EULA ähnelt.
        /// </summary>
        public static string GDataAcceptEulaViewModel_OpenEula_https___www_gdata_de_eula {
            get {
                return ResourceManager.GetString(beltetra.iid.BgY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Business_Account_beantragen ähnelt.
        /// </summary>
        public static string GDATABusinessAccountBeantragen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Business_Account_beantragen (1) ähnelt.
        /// </summary>
        public static string GDATABusinessAccountBeantragen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BgZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Business_Account_bearbeiten ähnelt.
        /// </summary>
        public static string GDATABusinessAccountBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bgz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Business_Account_bearbeiten (1) ähnelt.
        /// </summary>
        public static string GDATABusinessAccountBearbeiten_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der_folgende_Fehler_ist_beim_Erstellen_des_G_DATA_Business_Accounts_aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataConnectionManager_CreateGDataBusinessAccount_Der_folgende_Fehler_ist_beim {
            get {
                return ResourceManager.GetString(beltetra.iid.BHa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ich bestätige, dass ich am G DATA Managed Service Provider (MSP) Programm teilnehme und erklaere mich mit den Programmbedingungen gemäß der EULA (https://www.gdata.de/agb/EULA) einverstanden. ähnelt.
        /// </summary>
        public static string GDataEditAccountView_CheckboxDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.BHB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die * Pflichtfelder ähnelt.
        /// </summary>
        public static string GDataEditAccountView_CheckboxDescription2 {
            get {
                return ResourceManager.GetString(beltetra.iid.BHb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie einen Kunden aus. ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_CanSave_Bitte_wählen_Sie_einen_Kunden_aus_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wählen Sie einen Kunden aus. (1) ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_CanSave_Bitte_wählen_Sie_einen_Kunden_aus__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Adressdaten des Kunden müssen vollständig sein. ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_CanSave_Die_Adressdaten_des_Kunden_müssen_vollständig_sein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kontaktdaten des Ansprechpartners müssen angegeben werden. ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_CanSave_Die_Kontaktdaten_des_Ansprechpartners_müssen_angegeben_werden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen zustimmen am MSP-Programm teilzunehmen. ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_CanSave_Sie_müssen_zustimmen_am_MSP_Programm_teilzunehmen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account_G_DATA_Beantragen ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_InitCreate_Account_Beantragen {
            get {
                return ResourceManager.GetString(beltetra.iid.BHe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account_G_DATA_Aktualisieren ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_InitEdit_Account_Aktualisieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BHF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Erstellen des G_DATA_Business_Accounts ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_Save_Beim_Erstellen_des_G_DATA_Business_Accounts_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des G_DATA_Business_Accounts ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_Save_Beim_Speichern_des_G_DATA_Business_Accounts_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business_Account_wird_bei_G_DATA_beantragt... ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_Save_Business_Account_wird_bei_G_DATA_beantragt___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business_Account_wird_gespeichert... ähnelt.
        /// </summary>
        public static string GDataEditAccountViewModel_Save_Business_Account_wird_gespeichert___ {
            get {
                return ResourceManager.GetString(beltetra.iid.BHH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Engine_beide_Engines ähnelt.
        /// </summary>
        public static string GDataEngineToTextConverter_BothEngines {
            get {
                return ResourceManager.GetString(beltetra.iid.BHh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Engine_nur_Engine_A ähnelt.
        /// </summary>
        public static string GDataEngineToTextConverter_EngineAOnly {
            get {
                return ResourceManager.GetString(beltetra.iid.BHI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_FileDetectionHandling_Dateizugriff_blockieren ähnelt.
        /// </summary>
        public static string GDataFileDetectionHandlingConverter_BlockFileAccess {
            get {
                return ResourceManager.GetString(beltetra.iid.BHi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_FileDetectionHandling_Löschen ähnelt.
        /// </summary>
        public static string GDataFileDetectionHandlingConverter_Delete {
            get {
                return ResourceManager.GetString(beltetra.iid.BHJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_FileDetectionHandling_Desinfizieren_und_in_Quarantäne_kopieren ähnelt.
        /// </summary>
        public static string GDataFileDetectionHandlingConverter_DisinfectAndCopyToQuarantine {
            get {
                return ResourceManager.GetString(beltetra.iid.BHj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_FileDetectionHandling_In_Quarantäne_verschieben ähnelt.
        /// </summary>
        public static string GDataFileDetectionHandlingConverter_MoveToQuarantine {
            get {
                return ResourceManager.GetString(beltetra.iid.BHK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Importiere Kunde ähnelt.
        /// </summary>
        public static string GDataImportAccountViewModel_Import_Importiere_Kunde {
            get {
                return ResourceManager.GetString(beltetra.iid.BHk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_Lizenzierung ähnelt.
        /// </summary>
        public static string GDataLicensing {
            get {
                return ResourceManager.GetString(beltetra.iid.BHL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_ScanDetectionHandling_Desinfizieren_und_in_Quarantäne_verschieben ähnelt.
        /// </summary>
        public static string GDataScanDetectionHandlingToStringConverter_Convert_Desinfizieren_und_in_Quarantäne_verschieben {
            get {
                return ResourceManager.GetString(beltetra.iid.BHl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_ScanDetectionHandling_In_Quarantäne_verschieben ähnelt.
        /// </summary>
        public static string GDataScanDetectionHandlingToStringConverter_Convert_In_Quarantäne_verschieben {
            get {
                return ResourceManager.GetString(beltetra.iid.BHM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_ScanDetectionHandling_Nur_protokollieren ähnelt.
        /// </summary>
        public static string GDataScanDetectionHandlingToStringConverter_Convert_Nur_protokollieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BHm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_ScanFileTypes_Alle_Dateien ähnelt.
        /// </summary>
        public static string GDataScanFileTypeToStringConverter_Convert_Alle_Dateien {
            get {
                return ResourceManager.GetString(beltetra.iid.BHN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G_DATA_ScanFileTypes_Nur_Programmverzeichnisse_und_Dokumente ähnelt.
        /// </summary>
        public static string GDataScanFileTypeToStringConverter_Convert_Nur_Programmverzeichnisse_und_Dokumente {
            get {
                return ResourceManager.GetString(beltetra.iid.BHn(), resourceCulture);
            }
        }
    }
}
