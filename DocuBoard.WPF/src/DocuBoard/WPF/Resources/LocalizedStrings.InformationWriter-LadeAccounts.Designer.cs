namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen lokalisierter Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BrimeVan Inventory-Logpaket ähnelt.
        /// </summary>
        public static string InformationWriter_WriteFileHeaderAsync_BrimeVanInventoryLogPaket {
            get {
                return ResourceManager.GetString("InformationWriter_WriteFileHeaderAsync_BrimeVanInventoryLogPaket", resourceCulture);
            }
        }
        
        public static string InformationWriter_WriteInformation_64Bit {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_64-Bit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die .NET CLR Version ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_CLRVersion {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_CLRVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ist Administator ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_IstAdministator {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_IstAdministator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die .NET Framework 4.5.2 Version ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_NETFramework452Version {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_NETFramework452Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozessor Kerne ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_ProzessorKerne {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_ProzessorKerne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brimevan Inventory Version ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_BrimevanInventoryVersion {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_BrimevanInventoryVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webservice Version ähnelt.
        /// </summary>
        public static string InformationWriter_WriteInformation_WebServiceVersion {
            get {
                return ResourceManager.GetString("InformationWriter_WriteInformation_WebServiceVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Infrastrukturstandort auswählen:“ ähnelt.
        /// </summary>
        public static string InfrastrukturstandortAuswählen {
            get {
                return ResourceManager.GetString("InfrastrukturstandortAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Benutzer aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerBenutzerAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerBenutzerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Gruppen aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerGruppenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Gruppen-zu-Benutzer-Verknüpfungen aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuBenutzerVerknüpfungenAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuBenutzerVerknüpfungenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Gruppen-zu-Rechten-Verknüpfungen aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuRechtVerknüpfungenAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerGruppenZuRechtVerknüpfungenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Mitarbeiter aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerMitarbeiterAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerMitarbeiterAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Folgender Fehler ist beim Laden der Rechte aufgetreten: {0}&quot; ähnelt.
        /// </summary>
        public static string Initialize_FolgenderFehlerIstBeimLadenDerRechteAufgetreten01 {
            get {
                return ResourceManager.GetString("Initialize_FolgenderFehlerIstBeimLadenDerRechteAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Daten...&quot; ähnelt.
        /// </summary>
        public static string Initialize_LadeDaten {
            get {
                return ResourceManager.GetString("Initialize_LadeDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Bitte aktualisieren Sie Ihre RDP-Client auf Version 6.0! Download dazu finden Sie bei „MachinenName-Support-Software-Microsoft-RemoteDesktopVerbindung60.exe“ oder bei http://windows.microsoft.com/de-de/windows/what-is-remote-desktop-connection#1TC=windows-7&quot; ähnelt.
        /// </summary>
        public static string InitializeClientControl_BitteAktualisierenSieIhreRDPClientAufVersion6 {
            get {
                return ResourceManager.GetString("InitializeClientControl_BitteAktualisierenSieIhreRDPClientAufVersion6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Neue Paketversion...“ ähnelt.
        /// </summary>
        public static string InitializeNewVersionPackage_NeuePaketVersion {
            get {
                return ResourceManager.GetString("InitializeNewVersionPackage_NeuePaketVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Innendienst ähnelt.
        /// </summary>
        public static string Innendienst {
            get {
                return ResourceManager.GetString("Innendienst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Benötigt Neustart“ ähnelt.
        /// </summary>
        public static string InstallationRebootBehaviorToLocalizableStringConverter_Convert_Benötigt_Neustart {
            get {
                return ResourceManager.GetString("InstallationRebootBehaviorToLocalizableStringConverter_Convert_Benötigt_Neustart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Kein Neustart“ ähnelt.
        /// </summary>
        public static string InstallationRebootBehaviorToLocalizableStringConverter_Convert_Kein_Neustart {
            get {
                return ResourceManager.GetString("InstallationRebootBehaviorToLocalizableStringConverter_Convert_Kein_Neustart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Neustart optional“ ähnelt.
        /// </summary>
        public static string InstallationRebootBehaviorToLocalizableStringConverter_Convert_Neustart_optional {
            get {
                return ResourceManager.GetString("InstallationRebootBehaviorToLocalizableStringConverter_Convert_Neustart_optional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Sofortige Installation“ ähnelt.
        /// </summary>
        public static string InstallationSettingToLocalizableStringConverter_Convert_Sofortige_Installation {
            get {
                return ResourceManager.GetString("InstallationSettingToLocalizableStringConverter_Convert_Sofortige_Installation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Zeitabhängige Installation&quot; ähnelt.
        /// </summary>
        public static string InstallationSettingToLocalizableStringConverter_Convert_Zeitabhängige_Installation {
            get {
                return ResourceManager.GetString("InstallationSettingToLocalizableStringConverter_Convert_Zeitabhängige_Installation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationspaket ähnelt.
        /// </summary>
        public static string Installationspaket {
            get {
                return ResourceManager.GetString("Installationspaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsskript generieren ähnelt.
        /// </summary>
        public static string Installationsskript_generieren {
            get {
                return ResourceManager.GetString("Installationsskript_generieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationstoken ähnelt.
        /// </summary>
        public static string Installationstoken {
            get {
                return ResourceManager.GetString("Installationstoken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationstoken ähnelt.
        /// </summary>
        public static string Installationstoken_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Installationstoken_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Desktopsymbol anlegen ähnelt.
        /// </summary>
        public static string InstallationTreeItemView_DesktopsymbolAnlegen {
            get {
                return ResourceManager.GetString("InstallationTreeItemView_DesktopsymbolAnlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eintrag in das Startmenü ähnelt.
        /// </summary>
        public static string InstallationTreeItemView_EintragInDasStartmenü {
            get {
                return ResourceManager.GetString("InstallationTreeItemView_EintragInDasStartmenü", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neustart - Nachricht anzeigen ähnelt.
        /// </summary>
        public static string InstallationTreeItemView_NeustartNachrichtAnzeigen {
            get {
                return ResourceManager.GetString("InstallationTreeItemView_NeustartNachrichtAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Readme anzeigen ähnelt.
        /// </summary>
        public static string InstallationTreeItemView_ReadMeAnzeigen {
            get {
                return ResourceManager.GetString("InstallationTreeItemView_ReadMeAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows nach der Installation neu starten ähnelt.
        /// </summary>
        public static string InstallationTreeItemView_WindowsNachDerInstallationNeustarten {
            get {
                return ResourceManager.GetString("InstallationTreeItemView_WindowsNachDerInstallationNeustarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installierte Updates ähnelt.
        /// </summary>
        public static string InstalledUpdates {
            get {
                return ResourceManager.GetString("InstalledUpdates", resourceCulture);
            }
        }
        
        public static string Installiert_am {
            get {
                return ResourceManager.GetString("Installiert_am", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installiert durch ähnelt.
        /// </summary>
        public static string Installiert_durch {
            get {
                return ResourceManager.GetString("Installiert_durch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installation ähnelt.
        /// </summary>
        public static string InstallingUpdate {
            get {
                return ResourceManager.GetString("InstallingUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Installiert&quot; ähnelt.
        /// </summary>
        public static string InstallStatusToLocalizableStringConverter_Convert_Installiert {
            get {
                return ResourceManager.GetString("InstallStatusToLocalizableStringConverter_Convert_Installiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Nicht installiert&quot; ähnelt.
        /// </summary>
        public static string InstallStatusToLocalizableStringConverter_Convert_Nicht_installiert {
            get {
                return ResourceManager.GetString("InstallStatusToLocalizableStringConverter_Convert_Nicht_installiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Nicht mehr verfügbar&quot; ähnelt.
        /// </summary>
        public static string InstallStatusToLocalizableStringConverter_Convert_Nicht_mehr_verfügbar {
            get {
                return ResourceManager.GetString("InstallStatusToLocalizableStringConverter_Convert_Nicht_mehr_verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Wird gerade installiert&quot; ähnelt.
        /// </summary>
        public static string InstallStatusToLocalizableStringConverter_Convert_Wird_gerade_installiert {
            get {
                return ResourceManager.GetString("InstallStatusToLocalizableStringConverter_Convert_Wird_gerade_installiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Tag&quot; ähnelt.
        /// </summary>
        public static string IntAsDayConverter_Day {
            get {
                return ResourceManager.GetString("IntAsDayConverter_Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Tage&quot; ähnelt.
        /// </summary>
        public static string IntAsDayConverter_Days {
            get {
                return ResourceManager.GetString("IntAsDayConverter_Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Nie&quot; ähnelt.
        /// </summary>
        public static string IntAsDayConverter_Never {
            get {
                return ResourceManager.GetString("IntAsDayConverter_Never", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „0 Tage&quot; ähnelt.
        /// </summary>
        public static string IntegerToDaysStringConverter_Convert_0Tage {
            get {
                return ResourceManager.GetString("IntegerToDaysStringConverter_Convert_0Tage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Intelligente Updateverteilung ähnelt.
        /// </summary>
        public static string IntelligentUpdateOnWorkstations {
            get {
                return ResourceManager.GetString("IntelligentUpdateOnWorkstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisierte Updates ähnelt.
        /// </summary>
        public static string Inventarisierte_Updates {
            get {
                return ResourceManager.GetString("Inventarisierte_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisierung ähnelt.
        /// </summary>
        public static string Inventarisierung {
            get {
                return ResourceManager.GetString("Inventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory ähnelt.
        /// </summary>
        public static string Inventory_active_directory {
            get {
                return ResourceManager.GetString("Inventory_active_directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory ähnelt.
        /// </summary>
        public static string Inventory_active_directory_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Inventory_active_directory_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte ähnelt.
        /// </summary>
        public static string InventoryAllCustomersDashboardViewModel_Devices {
            get {
                return ResourceManager.GetString("InventoryAllCustomersDashboardViewModel_Devices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Kunden ähnelt.
        /// </summary>
        public static string InventoryAllCustomersTreeItemViewModel_AllCustomers {
            get {
                return ResourceManager.GetString("InventoryAllCustomersTreeItemViewModel_AllCustomers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Arbeitspläne wurden hinzugefügt ähnelt.
        /// </summary>
        public static string InventoryAnalyserView_ArbeitspläneWurdenHinzugefügt {
            get {
                return ResourceManager.GetString("InventoryAnalyserView_ArbeitspläneWurdenHinzugefügt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In Kalkulationspositionen übernehmen ähnelt.
        /// </summary>
        public static string InventoryAnalyserView_InKalkulationAufnehmen {
            get {
                return ResourceManager.GetString("InventoryAnalyserView_InKalkulationAufnehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konvertiere ähnelt.
        /// </summary>
        public static string InventoryAnalyserView_Konvertiere {
            get {
                return ResourceManager.GetString("InventoryAnalyserView_Konvertiere", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konvertiert ähnelt.
        /// </summary>
        public static string InventoryAnalyserView_Konvertiert {
            get {
                return ResourceManager.GetString("InventoryAnalyserView_Konvertiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Arbeitspläne...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserView_LadeArbeitspläne {
            get {
                return ResourceManager.GetString("InventoryAnalyserView_LadeArbeitspläne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitspläne ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_AddToCalculation_Arbeitspläne {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_AddToCalculation_Arbeitspläne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Wollen Sie auswählen, welche Arbeitspläne übernommen werden? Ansonsten werden alle gefundenen Arbeitspläne übernommen.&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_AddToCalculation_WollenSieAuswählenWelcheArbeitspläneÜbernommenWerdenAnsonstenWerdenAlleGefundenenArbeitspläneÜbernommen {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_AddToCalculation_WollenSieAuswählenWelcheArbeitspläneÜbernommenW" +
                        "erdenAnsonstenWerdenAlleGefundenenArbeitspläneÜbernommen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Inventardatenanalyse&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_InventoryAnalyserViewModel_InventardatenAnalyse {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_InventoryAnalyserViewModel_InventardatenAnalyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active-Directory-Computer ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryComputer_ActiveDirectoryComputer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryComputer_ActiveDirectoryComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Active-Directory-Computer aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryComputer_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryComputerAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryComputer_EsIstFolgenderFehlerBeimLadenDerAc" +
                        "tiveDirectoryComputerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active-Directory-Gruppen ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryGroups_ActiveDirectoryGruppen {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryGroups_ActiveDirectoryGruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Active-Directory-Gruppen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryGroups_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryGroups_EsIstFolgenderFehlerBeimLadenDerActi" +
                        "veDirectoryGruppenAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active-Directory-Benutzer ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryUser_ActiveDirectoryBenutzer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryUser_ActiveDirectoryBenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Active-Directory-Benutzer aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadActiveDirectoryUser_EsIstFolgenderFehlerBeimLadenDerActiveDirectoryBenutzerAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadActiveDirectoryUser_EsIstFolgenderFehlerBeimLadenDerActive" +
                        "DirectoryBenutzerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Aktive-Directory-Benutzer...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryBenutzer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryBenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Active-Directory-Computer...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryComputer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Active-Directory-Gruppen...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryGruppen {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeActiveDirectoryGruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade DHCP-Server...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeDHCPServer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeDHCPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Geräte...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeGeräte {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Mailserver...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeMailserver {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeMailserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade SNMP-Geräte...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeSNMPGeräte {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeSNMPGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade SQL-Server...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeSQLServer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeSQLServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade EvteTo-Hosts...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeEvteToHosts {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeEvteToHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Lade Webserver...&quot; ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadData_LadeWebserver {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadData_LadeWebserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP-Server ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadDHCPst_DHCPServer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadDHCPst_DHCPServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der DHCP-Server aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadDHCPst_EsIstFolgenderFehlerBeimLadenDerDHCPServerAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadDHCPst_EsIstFolgenderFehlerBeimLadenDerDHCPServerAufgetret" +
                        "en01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Mailserver aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadExchangeServer_EsIstFolgenderFehlerBeimLadenDerMailserverAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadExchangeServer_EsIstFolgenderFehlerBeimLadenDerMailserverA" +
                        "ufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mailserver ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadExchangeServer_Mailserver {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadExchangeServer_Mailserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Webserver aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadIisServer_EsIstFolgenderFehlerBeimLadenDerWebserverAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadIisServer_EsIstFolgenderFehlerBeimLadenDerWebserverAufgetre" +
                        "ten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webserver ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadIisServer_Webserver {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadIisServer_Webserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der SNMP-Geräte aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadSNMP_EsIstFolgenderFehlerBeimLadenDerSNMPGeräteAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadSNMP_EsIstFolgenderFehlerBeimLadenDerSNMPGeräteAufgetreten" +
                        "01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Geräte ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadSNMP_SNMPGeräte {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadSNMP_SNMPGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der SQL-Server aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadSqlServer_EsIstFolgenderFehlerBeimLadenDerSQLServerAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadSqlServer_EsIstFolgenderFehlerBeimLadenDerSQLServerAufgett" +
                        "reten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL-Server ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadSqlServer_SQLServer {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadSqlServer_SQLServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der EvteTo-Hosts aufgetreten: {0} ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadEvteToHost_EsIstFolgenderFehlerBeimLadenDerEvteToHostsAufgetreten01 {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadEvteToHost_EsIstFolgenderFehlerBeimLadenDerEvteToHostsAufge" +
                        "treten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvteTo-Hosts ähnelt.
        /// </summary>
        public static string InventoryAnalyserViewModel_LoadEvteToHost_EvteToHosts {
            get {
                return ResourceManager.GetString("InventoryAnalyserViewModel_LoadEvteToHost_EvteToHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einmalig sofort ähnelt.
        /// </summary>
        public static string InventoryTypeExtensions_GetReadableString_EinmaligSofort {
            get {
                return ResourceManager.GetString("InventoryTypeExtensions_GetReadableString_EinmaligSofort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sofort und verzögert oder regelmäßig ähnelt.
        /// </summary>
        public static string InventoryTypeExtensions_GetReadableString_SofortUndVerzögertOderRegelmäßig {
            get {
                return ResourceManager.GetString("InventoryTypeExtensions_GetReadableString_SofortUndVerzögertOderRegelmäßig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verzögert oder regelmäßig ähnelt.
        /// </summary>
        public static string InventoryTypeExtensions_GetReadableString_VerzögertOderRegelmäßig {
            get {
                return ResourceManager.GetString("InventoryTypeExtensions_GetReadableString_VerzögertOderRegelmäßig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agentbasiert ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionView_AgentBasedInventory {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionView_AgentBasedInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agentenlos ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionView_AgentlessInventory {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionView_AgentlessInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Da Ihr regulärer Update Check auf die Nutzung eines Agenten angewiesen ist, empfehlen wir Ihnen auch eine agentenbasierte Inventarisierung.“ ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionView_AngentBasedInventoryExplanation1 {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionView_AngentBasedInventoryExplanation1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Die angefügten Computer werden damit regelmäßig auf Updates überprüft. Eine agentenlose Inventarisierung kann auch nach der agentenbasierten noch ausgeführt werden.“ ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionView_AngentBasedInventoryExplanation2 {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionView_AngentBasedInventoryExplanation2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionView_Attention {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionView_Attention", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisierungsart ähnelt.
        /// </summary>
        public static string InventoryTypeSelectionViewModel_InventoryTypeSelectionViewModel_Inventarisierungsart {
            get {
                return ResourceManager.GetString("InventoryTypeSelectionViewModel_InventoryTypeSelectionViewModel_Inventarisierungsart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neu ähnelt.
        /// </summary>
        public static string InventoryView_New {
            get {
                return ResourceManager.GetString("InventoryView_New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string InventoryView_Password {
            get {
                return ResourceManager.GetString("InventoryView_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entfernen ähnelt.
        /// </summary>
        public static string InventoryView_Remove {
            get {
                return ResourceManager.GetString("InventoryView_Remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string InventoryView_Username {
            get {
                return ResourceManager.GetString("InventoryView_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird abgebrochen ähnelt.
        /// </summary>
        public static string InventoryWizardPage_CancelWork_WirdAbgebrochen {
            get {
                return ResourceManager.GetString("InventoryWizardPage_CancelWork_WirdAbgebrochen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zurück ähnelt.
        /// </summary>
        public static string InventoryWizardView_Zurück {
            get {
                return ResourceManager.GetString("InventoryWizardView_Zurück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beenden ähnelt.
        /// </summary>
        public static string InventoryWizardViewModel_InventoryWizardViewModel_Beenden {
            get {
                return ResourceManager.GetString("InventoryWizardViewModel_InventoryWizardViewModel_Beenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse eingeben ähnelt.
        /// </summary>
        public static string IPAdresseEingeben {
            get {
                return ResourceManager.GetString("IPAdresseEingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adressen von: ähnelt.
        /// </summary>
        public static string IPAdressenVon {
            get {
                return ResourceManager.GetString("IPAdressenVon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse/Hostname ähnelt.
        /// </summary>
        public static string IPAdressHostname {
            get {
                return ResourceManager.GetString("IPAdressHostname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Bereich ähnelt.
        /// </summary>
        public static string IPBereich {
            get {
                return ResourceManager.GetString("IPBereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC-Adresse ähnelt.
        /// </summary>
        public static string IpformationView_MACAdresse {
            get {
                return ResourceManager.GetString("IpformationView_MACAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP ähnelt.
        /// </summary>
        public static string IpInformationView_IP {
            get {
                return ResourceManager.GetString("IpInformationView_IP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Gerät &quot;{0}&quot; wirklich löschen? ähnelt.
        /// </summary>
        public static string IpInformationViewModel_Delete_Folgendes_Geraet_loeschen {
            get {
                return ResourceManager.GetString("IpInformationViewModel_Delete_Folgendes_Geraet_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installiert ähnelt.
        /// </summary>
        public static string IsInstalled {
            get {
                return ResourceManager.GetString("IsInstalled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird installiert ähnelt.
        /// </summary>
        public static string IsInstalling {
            get {
                return ResourceManager.GetString("IsInstalling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ja ähnelt.
        /// </summary>
        public static string Ja {
            get {
                return ResourceManager.GetString("Ja", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jeden ähnelt.
        /// </summary>
        public static string Jeden {
            get {
                return ResourceManager.GetString("Jeden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Jeder Benutzer kann die aktivierten Module benutzen.&quot; ähnelt.
        /// </summary>
        public static string Jeder_Benutzer_kann_die_aktivierten_Module_benutzen {
            get {
                return ResourceManager.GetString("Jeder_Benutzer_kann_die_aktivierten_Module_benutzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jeder Wochentag ähnelt.
        /// </summary>
        public static string JederWochentag {
            get {
                return ResourceManager.GetString("JederWochentag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job bearbeiten ähnelt.
        /// </summary>
        public static string Job_bearbeiten {
            get {
                return ResourceManager.GetString("Job_bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job Einstellungen ähnelt.
        /// </summary>
        public static string Job_Einstellungen {
            get {
                return ResourceManager.GetString("Job_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job Uebersicht ähnelt.
        /// </summary>
        public static string Job_Uebersicht {
            get {
                return ResourceManager.GetString("Job_Uebersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job aus Vorlage erstellen ähnelt.
        /// </summary>
        public static string JobAusVorlageErstellen {
            get {
                return ResourceManager.GetString("JobAusVorlageErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Jobs werden geladen...&quot; ähnelt.
        /// </summary>
        public static string JobDashboardViewModel_LoadingJobs {
            get {
                return ResourceManager.GetString("JobDashboardViewModel_LoadingJobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job konfigurieren ähnelt.
        /// </summary>
        public static string JobKonfigurieren {
            get {
                return ResourceManager.GetString("JobKonfigurieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string JobRepeatFilterOption_All {
            get {
                return ResourceManager.GetString("JobRepeatFilterOption_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die einmalig ähnelt.
        /// </summary>
        public static string JobRepeatFilterOption_OneTime {
            get {
                return ResourceManager.GetString("JobRepeatFilterOption_OneTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederholend ähnelt.
        /// </summary>
        public static string JobRepeatFilterOption_Repeating {
            get {
                return ResourceManager.GetString("JobRepeatFilterOption_Repeating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jobs neu laden ähnelt.
        /// </summary>
        public static string Jobs_neu_laden {
            get {
                return ResourceManager.GetString("Jobs_neu_laden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler bei der Installation ähnelt.
        /// </summary>
        public static string JobStateToStringConverter_Convert_FehlerBeiDerInstallation {
            get {
                return ResourceManager.GetString("JobStateToStringConverter_Convert_FehlerBeiDerInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installation durchgeführt ähnelt.
        /// </summary>
        public static string JobStateToStringConverter_Convert_InstallationDurchgeführt {
            get {
                return ResourceManager.GetString("JobStateToStringConverter_Convert_InstallationDurchgeführt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Kann in den Einstellungen unter Monitoring-Einstellungen -&gt; Ignorierte Fehlermeldungen eingerichtet werden.&quot; ähnelt.
        /// </summary>
        public static string Kann_in_den_Einstellungen_unter_Monitoring_Einstellungen_Ignorierte_Fehlermeldungen_eingerichtet_werden {
            get {
                return ResourceManager.GetString("Kann_in_den_Einstellungen_unter_Monitoring_Einstellungen_Ignorierte_Fehlermeldungen_einger" +
                        "ichtet_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorie hinzufügen ähnelt.
        /// </summary>
        public static string KategorieHinzufügen {
            get {
                return ResourceManager.GetString("KategorieHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Sicherungen für immer behalten ähnelt.
        /// </summary>
        public static string KeepAllBackupsForever {
            get {
                return ResourceManager.GetString("KeepAllBackupsForever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die folgenden Vorlagen-Parameter sind in der neuen Version neu.  Diese können mit gewünschten Werten gefüllt werden. ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_Description {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Werte übernehmen ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_KeepAll {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_KeepAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bisherige Werte übernehmen ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_KeepOld {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_KeepOld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Wert ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_NewValue {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_NewValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bisheriger Wert ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_OldValue {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_OldValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parameter ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_ParameterColumn {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_ParameterColumn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Umbenannt von ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_RenamedFrom {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_RenamedFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderung des Typs möglich ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypeChangeWarning {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypeChangeWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl aus Liste ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypeCustomCategory {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypeCustomCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datum ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypeDate {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypeDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahl ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypeNumber {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypeNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypePassword {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Text ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_TypeText {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_TypeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle aktualisieren ähnelt.
        /// </summary>
        public static string KeepParameterValuesView_UpdateAll {
            get {
                return ResourceManager.GetString("KeepParameterValuesView_UpdateAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlagenparameter für die Aktualisierung ähnelt.
        /// </summary>
        public static string KeepParameterValuesViewModel_Title {
            get {
                return ResourceManager.GetString("KeepParameterValuesViewModel_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Installationstoken vorhanden ähnelt.
        /// </summary>
        public static string Keine_Installationstoken_vorhanden {
            get {
                return ResourceManager.GetString("Keine_Installationstoken_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Installationstoken vorhanden ähnelt.
        /// </summary>
        public static string Keine_Installationstoken_vorhanden_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Keine_Installationstoken_vorhanden_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Warnung ähnelt.
        /// </summary>
        public static string KeineWarnung {
            get {
                return ResourceManager.GetString("KeineWarnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie müssen einen Kunden auswählen. ähnelt.
        /// </summary>
        public static string KeinKundeSelektiert {
            get {
                return ResourceManager.GetString("KeinKundeSelektiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort speichern ähnelt.
        /// </summary>
        public static string KennwortSpeichern {
            get {
                return ResourceManager.GetString("KennwortSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn man beim Einschalten eines System eine bestimmte Taste drückt, wird es kurz nach dem Einschalten deaktiviert.
        ///So können Systemsoftware-Einstellungen geändert werden, bei denen ein Neustart erforderlich ist ähnelt.
        /// </summary>
        public static string KeyboardGuardDescription {
            get {
                return ResourceManager.GetString("KeyboardGuardDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim nächsten Start nicht erneut fragen ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_BeimNächstenStartNichtErneutFragen {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_BeimNächstenStartNichtErneutFragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bradefen-Softwarepakete ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_TaldaLiapakete {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_TaldaLiapakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellen ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_Erstellen {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_Erstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennen Sie bereits unsere Kiosk-Funktion? Damit können Sie Ihren User Softwarepakete zur Verfügung stellen ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_KennenSieBereitsUnsereKioskFunktionDamitKönnenSieIhrenUsernSoftwarePaketeZurVerfügungStellen {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_KennenSieBereitsUnsereKioskFunktionDamitKönnenSieIhrenUsernSoftwareP" +
                        "aketeZurVerfügungStellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sollen die beiden Jobs als Vorlagen erzeugt werden? ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_SollenDieBeidenJobsAlsVorlagenErzeugtWerden {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_SollenDieBeidenJobsAlsVorlagenErzeugtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmenssoftwarepakete ähnelt.
        /// </summary>
        public static string KioskDemoCreationView_Unternehmenssoftwarepakete {
            get {
                return ResourceManager.GetString("KioskDemoCreationView_Unternehmenssoftwarepakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RMM-Agent Softwarekiosk-Job ähnelt.
        /// </summary>
        public static string KioskDemoCreationViewModel_KioskDemoCreationViewModel_RMMAgentSoftwarekiosk {
            get {
                return ResourceManager.GetString("KioskDemoCreationViewModel_KioskDemoCreationViewModel_RMMAgentSoftwarekiosk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiner Einblick in eigene Pakete ähnelt.
        /// </summary>
        public static string KleinerEinblickInEigenePakete {
            get {
                return ResourceManager.GetString("KleinerEinblickInEigenePakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die „Klicken Sie auf den Button um eine neue Verteilungsregel anzulegen&quot; ähnelt.
        /// </summary>
        public static string KlickenSieAufDenButtonUmEineNeueVerteilungsregelAnzulegen {
            get {
                return ResourceManager.GetString("KlickenSieAufDenButtonUmEineNeueVerteilungsregelAnzulegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die können die aktivierten Module benutzen. ähnelt.
        /// </summary>
        public static string koennen_die_aktivierten_Module_benutzen {
            get {
                return ResourceManager.GetString("koennen_die_aktivierten_Module_benutzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komponente ähnelt.
        /// </summary>
        public static string Komponente {
            get {
                return ResourceManager.GetString("Komponente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration ähnelt.
        /// </summary>
        public static string KONFIGURATION {
            get {
                return ResourceManager.GetString("KONFIGURATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfiguration exportieren ähnelt.
        /// </summary>
        public static string KonfigurationExportieren {
            get {
                return ResourceManager.GetString("KonfigurationExportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationszuordnung ähnelt.
        /// </summary>
        public static string Konfigurationszuordnung {
            get {
                return ResourceManager.GetString("Konfigurationszuordnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontaktdaten ähnelt.
        /// </summary>
        public static string Kontaktdaten {
            get {
                return ResourceManager.GetString("Kontaktdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontaktdaten ähnelt.
        /// </summary>
        public static string Kontaktdaten_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Kontaktdaten_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontakte ähnelt.
        /// </summary>
        public static string Kontakte {
            get {
                return ResourceManager.GetString("Kontakte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontingent für senden ähnelt.
        /// </summary>
        public static string KontingentFürSenden {
            get {
                return ResourceManager.GetString("KontingentFürSenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde ähnelt.
        /// </summary>
        public static string Kunde {
            get {
                return ResourceManager.GetString("Kunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde abwählen ähnelt.
        /// </summary>
        public static string KundeAbwählen {
            get {
                return ResourceManager.GetString("KundeAbwählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde hinzufügen ähnelt.
        /// </summary>
        public static string KundeHinzufügen {
            get {
                return ResourceManager.GetString("KundeHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde konnte über die Suche nicht gefunden werden. ähnelt.
        /// </summary>
        public static string KundeKonnteÜberDieSucheNichtGefundenWerden {
            get {
                return ResourceManager.GetString("KundeKonnteÜberDieSucheNichtGefundenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden aus bradefen synchronisieren ähnelt.
        /// </summary>
        public static string Kunden_aus_bradefen_synchronisieren {
            get {
                return ResourceManager.GetString("Kunden_aus_bradefen_synchronisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden jetzt synchronisieren ähnelt.
        /// </summary>
        public static string Kunden_jetzt_synchronisieren {
            get {
                return ResourceManager.GetString("Kunden_jetzt_synchronisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden Sync jetzt starten ähnelt.
        /// </summary>
        public static string Kunden_Sync_jetzt_starten {
            get {
                return ResourceManager.GetString("Kunden_Sync_jetzt_starten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden Sync starten ähnelt.
        /// </summary>
        public static string Kunden_Sync_starten {
            get {
                return ResourceManager.GetString("Kunden_Sync_starten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden werden verarbeitet ähnelt.
        /// </summary>
        public static string Kunden_werden_verarbeitet {
            get {
                return ResourceManager.GetString("Kunden_werden_verarbeitet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden können per Drag &amp; Drop zugewiesen und mit DEL wieder entfernt werden ähnelt.
        /// </summary>
        public static string KundenKönnenÜberDragAndDropZugewiesenUndÜberENTFWiederEntfernenWerden {
            get {
                return ResourceManager.GetString("KundenKönnenÜberDragAndDropZugewiesenUndÜberENTFWiederEntfernenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenverwaltung ähnelt.
        /// </summary>
        public static string Kundenverwaltung {
            get {
                return ResourceManager.GetString("Kundenverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abgelaufenen Token anzeigen ähnelt.
        /// </summary>
        public static string Label_AbgelaufeneTokensAnzeigen {
            get {
                return ResourceManager.GetString("Label_AbgelaufeneTokensAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Accounts ähnelt.
        /// </summary>
        public static string LadeAccounts {
            get {
                return ResourceManager.GetString("LadeAccounts", resourceCulture);
            }
        }
    }
}
