namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigaben an Webservice übertragen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_FreigabenAnWebserviceÜbertragen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_FreigabenAnWebserviceÜbertragen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigaben wurden inventarisiert ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_FreigabenWurdenInventarisiert {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_FreigabenWurdenInventarisiert), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Freigaben ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_LadeFreigaben {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_LadeFreigaben), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade lokale Gruppen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_LadeLokaleGruppen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_LadeLokaleGruppen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche Altbestand ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_LöscheAltbestand {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_LöscheAltbestand), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übertrage lokale Gruppen an Webservice ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_ÜbertrageLokaleGruppenAnWebservice {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_InventoryItem_ÜbertrageLokaleGruppenAnWebservice), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte für Sicherheitsanalyse laden ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_Search_GeräteFürSicherheitsanalyseLaden {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_Search_GeräteFürSicherheitsanalyseLaden), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte werden für die Sicherheitsanalyse aufbereiten ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_Search_GeräteWerdenFürDieSicherheitsanalyseAufbereiten {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_Search_GeräteWerdenFürDieSicherheitsanalyseAufbereiten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte wurden für die Berechtigungsanalyse aufbereiten ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_Search_GeräteWurdenFürDieBerechtigungsanalyseAufbereiten {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_Search_GeräteWurdenFürDieBerechtigungsanalyseAufbereiten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Vorgang wurde durch den Benutzer abgebrochen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_StartInventory_DerVorgangWurdeDurchDenBenutzerAbgebrochen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_StartInventory_DerVorgangWurdeDurchDenBenutzerAbgebrochen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erfolgreich inventarisiert ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_StartInventory_ErfolgreichInventarisiert {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_StartInventory_ErfolgreichInventarisiert), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Systeme würden erfolgreich überprüft ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisInventoryViewModel_StartInventory_SystemeWürdenErfolgreichÜberprüft {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisInventoryViewModel_StartInventory_SystemeWürdenErfolgreichÜberprüft), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Berechtigungsanalyse Daten löschen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisRootTreeItemViewModel_AlleBerechtigungsanalyseDatenLöschen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisRootTreeItemViewModel_AlleBerechtigungsanalyseDatenLöschen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Berechtigungen laden ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_AlleBerechtigungenLaden {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_AlleBerechtigungenLaden), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer und Gruppen werden geladen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_BenutzerUndGruppenWerdenGeladen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_BenutzerUndGruppenWerdenGeladen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Freigabe zu Benutzer ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_FreigabeZuBenutzer {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_FreigabeZuBenutzer), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordner Struktur ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_OrdnerStruktur {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_OrdnerStruktur), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Recht ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_Recht {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_Recht), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechte ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_Rechte {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_Rechte), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rechteart ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisView_Rechteart {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisView_Rechteart), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstelle Objekte ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_InitializeTree_ErstelleObjekte {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_InitializeTree_ErstelleObjekte), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeite Ad Gruppenzuweisungen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteAdGruppenzuweisungen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteAdGruppenzuweisungen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeite Benutzer Gruppenzuweisungen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteBenutzerGruppenzuweisungen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteBenutzerGruppenzuweisungen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verarbeite Lokale Gruppenzuweisungen ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteLokaleGruppenzuweisungen {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_InitializeTree_VerarbeiteLokaleGruppenzuweisungen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Active Directory Gruppen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryGruppenAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Gruppen Zuweisungen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerGruppenZuweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadAdGroups_EsIstFolgenderFehlerBeimLadenDerGruppenZuweisungenAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Active Directory User aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryUserAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryUserAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Benutzer Gruppen Zuweisung aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerBenutzerGruppenZuweisungAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadAdUsers_EsIstFolgenderFehlerBeimLadenDerBenutzerGruppenZuweisungAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Geräte aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadFolderInformationDevices_EsIstFolgenderFehlerBeimLadenDerGeräteAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der lokalen Gruppen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerLokalenGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerLokalenGruppenAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Zuweisungen von den lokalen Gruppen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerZuweisungenVonDenLokalenGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_LoadLocalGroups_EsIstFolgenderFehlerBeimLadenDerZuweisungenVonDenLokalenGruppenAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NTFS-Rechte ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_NTFSSecurity {
            get {
                return ResourceManager.GetString(nameof(AuthorisationAnalysisViewModel_NTFSSecurity), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ignorieren ähnelt.
        /// </summary>
        public static string AutoApprovalSettingsToLocalizableStringConverter_Convert_Ignorieren {
            get {
                return ResourceManager.GetString(nameof(AutoApprovalSettingsToLocalizableStringConverter_Convert_Ignorieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manuell ähnelt.
        /// </summary>
        public static string AutoApprovalSettingsToLocalizableStringConverter_Convert_Manuell {
            get {
                return ResourceManager.GetString(nameof(AutoApprovalSettingsToLocalizableStringConverter_Convert_Manuell), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zulassen ähnelt.
        /// </summary>
        public static string AutoApprovalSettingsToLocalizableStringConverter_Convert_Zulassen {
            get {
                return ResourceManager.GetString(nameof(AutoApprovalSettingsToLocalizableStringConverter_Convert_Zulassen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatisch ähnelt.
        /// </summary>
        public static string Automatic {
            get {
                return ResourceManager.GetString(nameof(Automatic), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Autostart-Einstellungen ähnelt.
        /// </summary>
        public static string AutostartEinstellungen {
            get {
                return ResourceManager.GetString(nameof(AutostartEinstellungen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte mit ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentView_GeräteMit {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentView_GeräteMit), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markierte Geräte am bzw. anhaken ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentView_MarkierteGeräteAnAbhaken {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentView_MarkierteGeräteAnAbhaken), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfe auf Updates ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentView_PrüfeAufUpdates {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentView_PrüfeAufUpdates), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbaren Software-Updates ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentView_VerfügbarenSoftwareUpdates {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentView_VerfügbarenSoftwareUpdates), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zusätzliche Optionen ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentView_ZusätzlicheOptionen {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentView_ZusätzlicheOptionen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Updates ähnelt.
        /// </summary>
        public static string AvailableUpdatesDeploymentViewModel_AvailableUpdatesDeploymentViewModel_VerfügbareUpdates {
            get {
                return ResourceManager.GetString(nameof(AvailableUpdatesDeploymentViewModel_AvailableUpdatesDeploymentViewModel_VerfügbareUpdates), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G DATA - Cloudbasierter Schutz ähnelt.
        /// </summary>
        public static string AVCloudbasedProtectionHeaderConverter_Convert_G_DATA_Cloudbasierter_Schutz {
            get {
                return ResourceManager.GetString(nameof(AVCloudbasedProtectionHeaderConverter_Convert_G_DATA_Cloudbasierter_Schutz), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ablaufdatum ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_Ablaufdatum {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_Ablaufdatum), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktive Dalrotia Lizenz ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_AktiveDalrotiaLizenz {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_AktiveDalrotiaLizenz), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_Ansprechpartner {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_Ansprechpartner), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia OTC ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_DalrotiaOTC {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_DalrotiaOTC), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMail-Adresse ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_EMailAdresse {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_EMailAdresse), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenname ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_Kundenname {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_Kundenname), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenpreise ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_Kundenpreise {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_Kundenpreise), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzanzahl ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_Lizenzanzahl {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_Lizenzanzahl), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Dalrotia Lizenz aktivieren ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_NeueDalrotiaLizenzAktivieren {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_NeueDalrotiaLizenzAktivieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwendete Lizenzen ähnelt.
        /// </summary>
        public static string DalrotiaActivationView_VerwendeteLizenzen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationView_VerwendeteLizenzen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die E-Mail-Adresse ist bereits mit einem anderen Lizenzschlüssel verknüpft.\r\n\r\nBitte geben Sie eine andere E-Mailadresse an ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Activate_DieEmailAdresseIstBereitsMitEinemAnderenLizenzschlüsselVerknüpft0BitteGebenSieEineAndereEmailAdresseAn {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Activate_DieEmailAdresseIstBereitsMitEinemAnderenLizenzschlüsselVerknüpft0BitteGebenSieEineAndereEmailAdresseAn), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender beim Prüfen der Email-Adresse aufgreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Activate_EsIstFolgenderBeimPrüfenDerEmailAdresseAufgreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Activate_EsIstFolgenderBeimPrüfenDerEmailAdresseAufgreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Aktivieren der Lizenz aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Aktivieren der Lizenz aufgetreten. Fehler(OSID load): {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetretenOSIDLoadError {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetretenOSIDLoadError), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Aktivieren der Lizenz aufgetreten. Fehler(OTC info save): {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetretenOTCInfoSaveError {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Activate_FolgenderFehlerIstBeimAktivierenDerLizenzAufgetretenOTCInfoSaveError), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia aktivieren ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_DalrotiaActivationViewModel_DalrotiaAktivieren {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_DalrotiaActivationViewModel_DalrotiaAktivieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Paket wurde nicht gefunden. Bitte synchronisieren Sie im Paket Manager mit dem Portal Service ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_GenerateLocalFilePath_DasPaketWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_GenerateLocalFilePath_DasPaketWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Laden des Paketes aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDesPaketesAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDesPaketesAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender fehler ist beim laden der Lizenzinformationen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerLizenzinformationenAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerLizenzinformationenAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Kundenpreise aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_LoadDalrotiaCustomerPrices_EsIstFolgenderFehlerBeimLadenDerKundenpreiseAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_LoadDalrotiaCustomerPrices_EsIstFolgenderFehlerBeimLadenDerKundenpreiseAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Speichern der Kundenpreise aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_SaveDalrotiaCustomerPrices_EsIstFolgenderFehlerBeimSpeichernDerKundenpreiseAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_SaveDalrotiaCustomerPrices_EsIstFolgenderFehlerBeimSpeichernDerKundenpreiseAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Speichern der Lizenzinformationen aufgetreten:\r\n{0} ähnelt.
        /// </summary>
        public static string DalrotiaActivationViewModel_SaveLicenseInformation_FolgenderFehlerIstBeimSpeichernDerLizenzinformationenAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaActivationViewModel_SaveLicenseInformation_FolgenderFehlerIstBeimSpeichernDerLizenzinformationenAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarantäne ähnelt.
        /// </summary>
        public static string DalrotiaAntivirusQuarantäne {
            get {
                return ResourceManager.GetString(nameof(DalrotiaAntivirusQuarantäne), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwenden &amp; Speichern ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationView_AnwendenAmpSpeichern {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationView_AnwendenAmpSpeichern), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration anpassen ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_DalrotiaChangeConfigurationViewModel_KonfigurationAnpassen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_DalrotiaChangeConfigurationViewModel_KonfigurationAnpassen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden des Templates aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_GetConfiguration_FolgenderFehlerIstBeimLadenDerTemplatesAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_GetConfiguration_FolgenderFehlerIstBeimLadenDerTemplatesAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration anpassen ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_Initialize_KonfigurationAnpassen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_Initialize_KonfigurationAnpassen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Dalrotia-Konfiguration konnte auf folgenden Geräten nicht ausgerollt werden: {0}\r\n\r\nMöchten Sie die Konfiguration dennoch speichern, ohne die Geräte mit dieser Konfiguration zu aktualisieren? ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_DieDalrotiaKonfigurationKonnteAufFolgendenGerätenNichtAusgerolltWerden {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_DieDalrotiaKonfigurationKonnteAufFolgendenGerätenNichtAusgerolltWerden), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Dalrotia-Konfiguration konnte nicht auf dem folgenden Gerät ausgerollt werden: {0}\r\n\r\nMöchten Sie die Konfiguration dennoch speichern, ohne das Gerät mit dieser Konfiguration zu aktualisieren? ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_DieDalrotiaKonfigurationKonnteNichtAufDemFolgendenGerätAusgerolltWerden {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_DieDalrotiaKonfigurationKonnteNichtAufDemFolgendenGerätAusgerolltWerden), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration konnte nicht gespeichert werden. Folgender Fehler ist aufgetreten {0} ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_KonfigurationKonnteNichtGespeichertWerdenFolgenderFehlerIstAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_KonfigurationKonnteNichtGespeichertWerdenFolgenderFehlerIstAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Konfiguration dennoch speichern, ohne auf dem Gerät zu aktualisieren? ähnelt.
        /// </summary>
        public static string DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_MöchtenSieDieKonfigurationDennochSpeichernOhneAufDemGerätZuAktualisieren {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeConfigurationViewModel_UseAndSaveConfiguration_MöchtenSieDieKonfigurationDennochSpeichernOhneAufDemGerätZuAktualisieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Template anpassen ähnelt.
        /// </summary>
        public static string DalrotiaChangeTemplateViewModel_DalrotiaChangeTemplateViewModel_TemplateAnpassen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeTemplateViewModel_DalrotiaChangeTemplateViewModel_TemplateAnpassen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage &apos;{0}&apos; anpassen ähnelt.
        /// </summary>
        public static string DalrotiaChangeTemplateViewModel_Initialize_Vorlage0Anpassen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeTemplateViewModel_Initialize_Vorlage0Anpassen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Template anlegen ähnelt.
        /// </summary>
        public static string DalrotiaChangeTemplateViewModel_InitializeCreateNew_TemplateAnlegen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeTemplateViewModel_InitializeCreateNew_TemplateAnlegen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage &apos;{0}&apos; anlegen ähnelt.
        /// </summary>
        public static string DalrotiaChangeTemplateViewModel_InitializeCreateNew_Vorlage0Anlegen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeTemplateViewModel_InitializeCreateNew_Vorlage0Anlegen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Template konnte nicht gespeichert werden: Folgender Fehler ist aufgetreten {0} ähnelt.
        /// </summary>
        public static string DalrotiaChangeTemplateViewModel_SaveTemplate_TemplateKonnteNichtGespeichertWerdenFolgenderFehlerIstAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaChangeTemplateViewModel_SaveTemplate_TemplateKonnteNichtGespeichertWerdenFolgenderFehlerIstAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Vorlage ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationView_AusgewählteVorlage {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationView_AusgewählteVorlage), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Internetsicherheit ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationView_InternetSicherheit {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationView_InternetSicherheit), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PC Sicherheit ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationView_PCSicherheit {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationView_PCSicherheit), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übersicht ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationView_Übersicht {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationView_Übersicht), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia Antivirus Pro ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationViewModel_DalrotiaAntivirusPro {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationViewModel_DalrotiaAntivirusPro), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefiniert ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationViewModel_OnDalrotiaModified_Benutzerdefiniert {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationViewModel_OnDalrotiaModified_Benutzerdefiniert), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Templates aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationViewModel_OnDalrotiaModified_FolgenderFehlerIstBeimLadenDerTemplatesAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationViewModel_OnDalrotiaModified_FolgenderFehlerIstBeimLadenDerTemplatesAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerdefiniert ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationViewModel_SetDefaultConfiguration_Benutzerdefiniert {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationViewModel_SetDefaultConfiguration_Benutzerdefiniert), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsart ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationWizardView_Installationsart {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationWizardView_Installationsart), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Programmoptionen ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationWizardView_ProgrammOptionen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationWizardView_ProgrammOptionen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia konfigurieren ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationWizardViewModel_DalrotiaConfigurationWizardViewModel_DalrotiaKonfigurieren {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationWizardViewModel_DalrotiaConfigurationWizardViewModel_DalrotiaKonfigurieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia Antivirus ähnelt.
        /// </summary>
        public static string DalrotiaConfigurationWrapperViewModel_DalrotiaConfigurationWrapperViewModel_DalrotiaAntivirus {
            get {
                return ResourceManager.GetString(nameof(DalrotiaConfigurationWrapperViewModel_DalrotiaConfigurationWrapperViewModel_DalrotiaAntivirus), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Report ähnelt.
        /// </summary>
        public static string DalrotiaCustomerPriceReportView_LadeReport {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerPriceReportView_LadeReport), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia Kunden Report ähnelt.
        /// </summary>
        public static string DalrotiaCustomerPriceReportViewModel_DalrotiaCustomerPriceReportViewModel_DalrotiaKundenReport {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerPriceReportViewModel_DalrotiaCustomerPriceReportViewModel_DalrotiaKundenReport), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden des Reports aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaCustomerPriceReportViewModel_GenerateReport_EsIstFolgenderFehlerBeimLadenDesReportsAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerPriceReportViewModel_GenerateReport_EsIstFolgenderFehlerBeimLadenDesReportsAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report konnte nicht gefunden werden. Bitte importieren Sie die Dalrotia Reports ähnelt.
        /// </summary>
        public static string DalrotiaCustomerPriceReportViewModel_GenerateReport_ReportKonnteNichtGefundenWerdenBitteImportierenSieDieDalrotiaReports {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerPriceReportViewModel_GenerateReport_ReportKonnteNichtGefundenWerdenBitteImportierenSieDieDalrotiaReports), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wenden Sie sich an Ihren Dalrotia-Vertriebli[chen Ansprechpartner] ähnelt.
        /// </summary>
        public static string DalrotiaCustomerSelectionView_BitteWendenSieSichAnIhrenDalrotiaVerTriebLichenAnsprechpartner {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerSelectionView_BitteWendenSieSichAnIhrenDalrotiaVerTriebLichenAnsprechpartner), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eine Ihrer Dalrotia-Lizenzen wurde widerrufen ähnelt.
        /// </summary>
        public static string DalrotiaCustomerSelectionView_EineIhrerDalrotiaLizenzenWurdeWiderrufen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerSelectionView_EineIhrerDalrotiaLizenzenWurdeWiderrufen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Abfragen der Portal-Webservices aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaCustomerSelectionViewModel_CheckIsRevoked_EsIstFolgenderFehlerBeimAbfragenDerGarteRexWebservicesAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaCustomerSelectionViewModel_CheckIsRevoked_EsIstFolgenderFehlerBeimAbfragenDerGarteRexWebservicesAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Geräte ähnelt.
        /// </summary>
        public static string DalrotiaDeviceSelectionView_AlleGeräte {
            get {
                return ResourceManager.GetString(nameof(DalrotiaDeviceSelectionView_AlleGeräte), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Version wurde nicht gefunden. Bitte synchronisieren Sie im Paket Manager mit dem Portal Service ähnelt.
        /// </summary>
        public static string DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_DieVersionWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService {
            get {
                return ResourceManager.GetString(nameof(DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_DieVersionWurdeNichtGefundenBitteSynchronisierenSieImPaketManagerMitDemPortalService), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler ist beim Laden der Versionen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDerVersionenAufgetreten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaDeviceSelectionViewModel_GenerateLocalFilePath_FolgenderFehlerIstBeimLadenDerVersionenAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Dalrotia Paketaten ähnelt.
        /// </summary>
        public static string DalrotiaDeviceSelectionViewModel_Initialize_LadeDalrotiaPaketaten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaDeviceSelectionViewModel_Initialize_LadeDalrotiaPaketaten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia Antivirus Pro Installation ähnelt.
        /// </summary>
        public static string DalrotiaInstallView_DalrotiaAntivirusProInstallation {
            get {
                return ResourceManager.GetString(nameof(DalrotiaInstallView_DalrotiaAntivirusProInstallation), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Quarantäne ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineView_LadeQuarantäne {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineView_LadeQuarantäne), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dalrotia Live Quarantäne ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineViewModel_DalrotiaQuarantineViewModel_DalrotiaLiveQuarantäne {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineViewModel_DalrotiaQuarantineViewModel_DalrotiaLiveQuarantäne), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Geräte ausgewählt ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineViewModel_DeleteQuarantineFiles_KeineGeräteAusgewählt {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineViewModel_DeleteQuarantineFiles_KeineGeräteAusgewählt), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineViewModel_DeleteQuarantineFiles_Löschen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineViewModel_DeleteQuarantineFiles_Löschen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Datei en wirklich löschen ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineViewModel_DeleteQuarantineFiles_WollenSieDieDateiEnWirklichLöschen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineViewModel_DeleteQuarantineFiles_WollenSieDieDateiEnWirklichLöschen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die De ähnelt.
        /// </summary>
        public static string DalrotiaQuarantineViewModel_OpenWebLink_De {
            get {
                return ResourceManager.GetString(nameof(DalrotiaQuarantineViewModel_OpenWebLink_De), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fenster auf Endgerät anzeigen ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_FensterAufEndgerätAnzeigen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_FensterAufEndgerätAnzeigen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intervall in Minuten ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_IntervalInMinuten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_IntervalInMinuten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Minuten ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_Minuten {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_Minuten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuen Scan planen ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_NeuenScanPlanen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_NeuenScanPlanen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan Name ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_ScanName {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_ScanName), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan Typ ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerView_ScanTyp {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerView_ScanTyp), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie das Profil &apos;{0}&apos; wirklich löschen? ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerViewModel_DeleteSchedulerProfile_WollenSieDasProfil0WirklichLöschen {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerViewModel_DeleteSchedulerProfile_WollenSieDasProfil0WirklichLöschen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Scanprofile wurden auf allen Geräten erfolgreich ausgerollt ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerViewModel_DeployScanProfileToDevices_DieScanprofileWurdenAufAllenGerätenErfolgreichAusgerollt {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerViewModel_DeployScanProfileToDevices_DieScanprofileWurdenAufAllenGerätenErfolgreichAusgerollt), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Scanprofile wurden bis auf folgende Geräten erfolgreich ausgerollt: {0} ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerViewModel_DeployScanProfileToDevices_DieScanprofileWurdenBisAufFolgendeGerätenErfolgreichAusgerollt {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerViewModel_DeployScanProfileToDevices_DieScanprofileWurdenBisAufFolgendeGerätenErfolgreichAusgerollt), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Dalrotia Scheduler-Profile ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerViewModel_LoadProfilesFromDatabase_FehlerBeimLadenDerDalrotiaSchedulerProfile {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerViewModel_LoadProfilesFromDatabase_FehlerBeimLadenDerDalrotiaSchedulerProfile), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern des Dalrotia Scheduler Profils ähnelt.
        /// </summary>
        public static string DalrotiaSchedulerViewModel_SafeSchedulerJobToDatabase_FehlerBeimSpeichernDesDalrotiaSchedulerProfils {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSchedulerViewModel_SafeSchedulerJobToDatabase_FehlerBeimSpeichernDesDalrotiaSchedulerProfils), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Benachrichtigung bei Virenfund ähnelt.
        /// </summary>
        public static string DalrotiaSelectEmailView_EMailBenachrichtigungBeiVirenfund {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSelectEmailView_EMailBenachrichtigungBeiVirenfund), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail konfigurieren ähnelt.
        /// </summary>
        public static string DalrotiaSelectEmailViewModel_DalrotiaSelectEmailViewModel_EMailKonfigurieren {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSelectEmailViewModel_DalrotiaSelectEmailViewModel_EMailKonfigurieren), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Konfiguration ist folgender Fehler aufgetreten:\r\n{0} ähnelt.
        /// </summary>
        public static string DalrotiaSelectEmailViewModel_Save_BeimSpeichernDerKonfigurationIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(DalrotiaSelectEmailViewModel_Save_BeimSpeichernDerKonfigurationIstFolgenderFehlerAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltung ähnelt.
        /// </summary>
        public static string DalrotiaVerwaltung {
            get {
                return ResourceManager.GetString(nameof(DalrotiaVerwaltung), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verdächtige Datei ähnelt.
        /// </summary>
        public static string DalrotiaVirusNameToImageConverter_GetDisplayString_VerdächtigeDatei {
            get {
                return ResourceManager.GetString(nameof(DalrotiaVirusNameToImageConverter_GetDisplayString_VerdächtigeDatei), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AV-Lösung ähnelt.
        /// </summary>
        public static string AVLösung {
            get {
                return ResourceManager.GetString(nameof(AVLösung), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die G DATA - Echtzeitschutz ähnelt.
        /// </summary>
        public static string AVRealtimeProtectionHeaderConverter_Convert_G_DATA_Echtzeitschutz {
            get {
                return ResourceManager.GetString(nameof(AVRealtimeProtectionHeaderConverter_Convert_G_DATA_Echtzeitschutz), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender ähnelt.
        /// </summary>
        public static string AVRTPHeaderConverter_Bitdefender {
            get {
                return ResourceManager.GetString(nameof(AVRTPHeaderConverter_Bitdefender), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string Backup {
            get {
                return ResourceManager.GetString(nameof(Backup), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job-GUID ähnelt.
        /// </summary>
        public static string BackupCheckOutputResultDetailsView_JobGUID {
            get {
                return ResourceManager.GetString(nameof(BackupCheckOutputResultDetailsView_JobGUID), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nächstes Backup am ähnelt.
        /// </summary>
        public static string BackupCheckOutputResultDetailsView_NächstesBackupAm {
            get {
                return ResourceManager.GetString(nameof(BackupCheckOutputResultDetailsView_NächstesBackupAm), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwende integrierte Security ähnelt.
        /// </summary>
        public static string BackupCheckOutputResultDetailsView_VerwendeIntegrierteSecurity {
            get {
                return ResourceManager.GetString(nameof(BackupCheckOutputResultDetailsView_VerwendeIntegrierteSecurity), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt ausgeführt am ähnelt.
        /// </summary>
        public static string BackupCheckOutputResultDetailsView_ZuletztAusgeführtAm {
            get {
                return ResourceManager.GetString(nameof(BackupCheckOutputResultDetailsView_ZuletztAusgeführtAm), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup Check Details ähnelt.
        /// </summary>
        public static string BackupCheckOutputResultDetailsViewModel_BackupCheckOutputResultDetailsViewModel_BackupCheckDetails {
            get {
                return ResourceManager.GetString(nameof(BackupCheckOutputResultDetailsViewModel_BackupCheckOutputResultDetailsViewModel_BackupCheckDetails), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup Produkt löschen ähnelt.
        /// </summary>
        public static string BackupGroupedTreeItemViewModel_BackupProduktLöschen {
            get {
                return ResourceManager.GetString(nameof(BackupGroupedTreeItemViewModel_BackupProduktLöschen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche Backup Produkt ähnelt.
        /// </summary>
        public static string BackupGroupedTreeItemViewModel_DeleteProduct_LöscheBackupProdukt {
            get {
                return ResourceManager.GetString(nameof(BackupGroupedTreeItemViewModel_DeleteProduct_LöscheBackupProdukt), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Weitere Informationen ähnelt.
        /// </summary>
        public static string BackupGroupedTreeItemViewModel_WeitereInformationen {
            get {
                return ResourceManager.GetString(nameof(BackupGroupedTreeItemViewModel_WeitereInformationen), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backups ähnelt.
        /// </summary>
        public static string Backups {
            get {
                return ResourceManager.GetString(nameof(Backups), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Grünes Datum für X Tage ähnelt.
        /// </summary>
        public static string BackupSettingsView_GrünesDatumFürXTage {
            get {
                return ResourceManager.GetString(nameof(BackupSettingsView_GrünesDatumFürXTage), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Orangenes Datum für X Tage ähnelt.
        /// </summary>
        public static string BackupSettingsView_OrangenesDatumFürXTage {
            get {
                return ResourceManager.GetString(nameof(BackupSettingsView_OrangenesDatumFürXTage), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abweichender Port ähnelt.
        /// </summary>
        public static string BackupSystemInventoryView_AbweichenderPort {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryView_AbweichenderPort), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenbank ähnelt.
        /// </summary>
        public static string BackupSystemInventoryView_Datenbank {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryView_Datenbank), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datenbanken ähnelt.
        /// </summary>
        public static string BackupSystemInventoryView_Datenbanken {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryView_Datenbanken), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL-Benutzername ähnelt.
        /// </summary>
        public static string BackupSystemInventoryView_SQLBenutzername {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryView_SQLBenutzername), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL-Instanz ähnelt.
        /// </summary>
        public static string BackupSystemInventoryView_SQLInstanz {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryView_SQLInstanz), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup Inventarisierung ähnelt.
        /// </summary>
        public static string BackupSystemInventoryViewModel_BackupSystemInventoryViewModel_BackupInventarisierung {
            get {
                return ResourceManager.GetString(nameof(BackupSystemInventoryViewModel_BackupSystemInventoryViewModel_BackupInventarisierung), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string Bearbeiten {
            get {
                return ResourceManager.GetString(nameof(Bearbeiten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeitergruppe ähnelt.
        /// </summary>
        public static string Bearbeitergruppe {
            get {
                return ResourceManager.GetString(nameof(Bearbeitergruppe), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die KI von Dalrotia verbessert das Sicherheitssystem fortlaufend:\r\n\r\nWissen Sie als Erster über die neuesten Bedrohungen Bescheid?\r\nDie KI von Dalrotia wertet riesige Mengen an Informationen zu neuen Bedrohungen aus. [Rest der Zeichenfolge wurde abgeschnitten] ähnelt.
        /// </summary>
        public static string BeastDescription {
            get {
                return ResourceManager.GetString(nameof(BeastDescription), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedrohung ähnelt.
        /// </summary>
        public static string Bedrohung {
            get {
                return ResourceManager.GetString(nameof(Bedrohung), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei Systemstart ähnelt.
        /// </summary>
        public static string Bei_Systemstart {
            get {
                return ResourceManager.GetString(nameof(Bei_Systemstart), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Anzeigen des Reports ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string BeimAnzeigenDesReportsIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(nameof(BeimAnzeigenDesReportsIstEinFehlerAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim deaktivieren des Standorts ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string BeimDeaktivierenDesStandortsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(BeimDeaktivierenDesStandortsIstFolgenderFehlerAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Herstellen der Verbindung zum Webservice ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string BeimHerstellenDerVerbindungZumWebserviceIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(nameof(BeimHerstellenDerVerbindungZumWebserviceIstEinFehlerAufgetreten), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Abteilungen ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string BeimLadenDerAbteilungenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(BeimLadenDerAbteilungenIstFolgenderFehlerAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Active Directory Computer ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string BeimLadenDerActiveDirectoryComputerIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(BeimLadenDerActiveDirectoryComputerIstEinFehlerAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Geräte ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string BeimLadenDerGeräteIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(nameof(BeimLadenDerGeräteIstEinFehlerAufgetreten01), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim laden der SNMP-Geräte ist folgender Fehler aufgetreten ähnelt.
        /// </summary>
        public static string BeimLadenDerSNMPGeräteIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString(nameof(BeimLadenDerSNMPGeräteIstFolgenderFehlerAufgetreten), resourceCulture);
            }
        }
    }
}
