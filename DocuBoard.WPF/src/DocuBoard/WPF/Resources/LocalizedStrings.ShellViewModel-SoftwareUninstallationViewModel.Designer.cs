namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {

        public static string ShellViewModel_CreateRibbon_Netzwerkdienste {
            get {
                return ResourceManager.GetString(beltetra.iid.bLF(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_NetzwerkGesamt {
            get {
                return ResourceManager.GetString(beltetra.iid.bLf(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Schritt1 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLG(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Schritt2 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLg(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Schritt3 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLH(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Schritt4 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLh(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Schritt5 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLI(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_SoftwareKlassifizierung {
            get {
                return ResourceManager.GetString(beltetra.iid.bLi(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Sonstiges {
            get {
                return ResourceManager.GetString(beltetra.iid.bLJ(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_TaskManagement {
            get {
                return ResourceManager.GetString(beltetra.iid.bLj(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Verwalten {
            get {
                return ResourceManager.GetString(beltetra.iid.bLK(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bLk(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_VorlagenVerwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bLL(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_VorlagenVerwaltung2 {
            get {
                return ResourceManager.GetString(beltetra.iid.bLl(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Windows {
            get {
                return ResourceManager.GetString(beltetra.iid.bLM(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Zeitgesteuert {
            get {
                return ResourceManager.GetString(beltetra.iid.bLm(), resourceCulture);
            }
        }
        
        public static string ShellViewModel_CreateRibbon_Zugangsrichtlinienverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bLN(), resourceCulture);
            }
        }
        
        public static string ShowPassword {
            get {
                return ResourceManager.GetString(beltetra.iid.bLn(), resourceCulture);
            }
        }
        
        public static string ShowTrayIcon {
            get {
                return ResourceManager.GetString(beltetra.iid.bLO(), resourceCulture);
            }
        }
        
        public static string Sicherheitsabfrage {
            get {
                return ResourceManager.GetString(beltetra.iid.bLo(), resourceCulture);
            }
        }
        
        public static string SieHabenNochKeineVerteilungsregelnAngelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.bLP(), resourceCulture);
            }
        }
        
        public static string SieKönnenDieBrimeVanWeiterhinWieGewohntStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.bLp(), resourceCulture);
            }
        }
        
        public static string SieKönnenKeine64BitSoftwareAufEinem32BitGerätInstallieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bLQ(), resourceCulture);
            }
        }
        
        public static string SieVerwendenDenLokalAngemeldetenBenutzerEventuellStehenNichtAlleFunktionenZurVerfügung {
            get {
                return ResourceManager.GetString(beltetra.iid.bLq(), resourceCulture);
            }
        }
        
        public static string SingleDeviceCustomerSelectionViewModel_CommitSelection__0__wurde_zum_Kunde__1__verschoben {
            get {
                return ResourceManager.GetString(beltetra.iid.bLR(), resourceCulture);
            }
        }
        
        public static string Site {
            get {
                return ResourceManager.GetString(beltetra.iid.bLr(), resourceCulture);
            }
        }
        
        public static string SiteCredentialsView_Speichern {
            get {
                return ResourceManager.GetString(beltetra.iid.bLS(), resourceCulture);
            }
        }
        
        public static string SiteMasterConfigured {
            get {
                return ResourceManager.GetString(beltetra.iid.bLs(), resourceCulture);
            }
        }
        
        public static string SiteMasterConfigured_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bLT(), resourceCulture);
            }
        }
        
        public static string SiteMasterConfigured_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bLt(), resourceCulture);
            }
        }
        
        public static string SiteSelectionView_InfrastrukturstandortAuswählenOptional {
            get {
                return ResourceManager.GetString(beltetra.iid.bLU(), resourceCulture);
            }
        }
        
        public static string SiteSelectionViewModel_AddSite_FehlerKeinKundeAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.bLu(), resourceCulture);
            }
        }
        
        public static string SiteSelectionViewModel_SiteSelectionViewModel_Infrastrukturstandort {
            get {
                return ResourceManager.GetString(beltetra.iid.bLV(), resourceCulture);
            }
        }
        
        public static string Skript_Settings_Artikelcode {
            get {
                return ResourceManager.GetString(beltetra.iid.bLv(), resourceCulture);
            }
        }
        
        public static string Skript_Settings_Eindeutige_Id {
            get {
                return ResourceManager.GetString(beltetra.iid.bLW(), resourceCulture);
            }
        }
        
        public static string Skript_Settings_Fehler {
            get {
                return ResourceManager.GetString(beltetra.iid.bLw(), resourceCulture);
            }
        }
        
        public static string Skript_Settings_Nicht_Gefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bLX(), resourceCulture);
            }
        }
        
        public static string Skript_Settings_Nicht_Gesetzt {
            get {
                return ResourceManager.GetString(beltetra.iid.bLx(), resourceCulture);
            }
        }
        
        public static string SkriptSettings_Skript {
            get {
                return ResourceManager.GetString(beltetra.iid.bLY(), resourceCulture);
            }
        }
        
        public static string SmartCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.bLy(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_GeräteID {
            get {
                return ResourceManager.GetString(beltetra.iid.bLZ(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_ID {
            get {
                return ResourceManager.GetString(beltetra.iid.bLz(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_Index {
            get {
                return ResourceManager.GetString(beltetra.iid.blA(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_Modell {
            get {
                return ResourceManager.GetString(beltetra.iid.bla(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_Serialnummer {
            get {
                return ResourceManager.GetString(beltetra.iid.blB(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_StatuszusammenfassungDerDienste {
            get {
                return ResourceManager.GetString(beltetra.iid.blb(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsView_Temperatur {
            get {
                return ResourceManager.GetString(beltetra.iid.blC(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsViewModel_CreatePieChart_Running {
            get {
                return ResourceManager.GetString(beltetra.iid.blc(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsViewModel_CreatePieChart_Stopped {
            get {
                return ResourceManager.GetString(beltetra.iid.blD(), resourceCulture);
            }
        }
        
        public static string SmartCheckOutputResultDetailsViewModel_SmartCheckOutputResultDetailsViewModel_SmartCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bld(), resourceCulture);
            }
        }
        
        public static string SMTP_Authentifizierung_verwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.blE(), resourceCulture);
            }
        }
        
        public static string SMTP_Authentifizierung_verwenden_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.ble(), resourceCulture);
            }
        }
        
        public static string SMTP_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.blF(), resourceCulture);
            }
        }
        
        public static string SMTP_Einstellungen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.blf(), resourceCulture);
            }
        }
        
        public static string SNMPCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.blG(), resourceCulture);
            }
        }
        
        public static string SnmpCheckOutputResultDetailsView_CheckOutputs {
            get {
                return ResourceManager.GetString(beltetra.iid.blg(), resourceCulture);
            }
        }
        
        public static string SnmpCheckOutputResultDetailsView_Rückgabewert {
            get {
                return ResourceManager.GetString(beltetra.iid.blH(), resourceCulture);
            }
        }
        
        public static string SnmpCheckOutputResultDetailsViewModel_SnmpCheckOutputResultDetailsViewModel_SNMPCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.blh(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_AuthAlgorithmus {
            get {
                return ResourceManager.GetString(beltetra.iid.blI(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_AuthPasswort {
            get {
                return ResourceManager.GetString(beltetra.iid.bli(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_EngineI3D {
            get {
                return ResourceManager.GetString(beltetra.iid.blJ(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_Kontextname {
            get {
                return ResourceManager.GetString(beltetra.iid.blj(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_LocalizedAuthSchlüssel {
            get {
                return ResourceManager.GetString(beltetra.iid.blK(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_LocalizedPrivSchlüssel {
            get {
                return ResourceManager.GetString(beltetra.iid.blk(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_PrivacyAlgorithmus {
            get {
                return ResourceManager.GetString(beltetra.iid.blL(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_PrivacyPasswort {
            get {
                return ResourceManager.GetString(beltetra.iid.bll(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_Sicherheitsstufe {
            get {
                return ResourceManager.GetString(beltetra.iid.blM(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_TimeoutInMs {
            get {
                return ResourceManager.GetString(beltetra.iid.blm(), resourceCulture);
            }
        }
        
        public static string SnmpConfigurationView_USMBenutzer {
            get {
                return ResourceManager.GetString(beltetra.iid.blN(), resourceCulture);
            }
        }
        
        public static string SNMPDeviceDetailsView_UnterstütztHTTP {
            get {
                return ResourceManager.GetString(beltetra.iid.bln(), resourceCulture);
            }
        }
        
        public static string SNMPDeviceDetailsView_UnterstütztHTTPS {
            get {
                return ResourceManager.GetString(beltetra.iid.blO(), resourceCulture);
            }
        }
        
        public static string SNMPDeviceDetailsView_UnterstütztSNMP {
            get {
                return ResourceManager.GetString(beltetra.iid.blo(), resourceCulture);
            }
        }
        
        public static string SNMPDeviceDetailsView_UnterstütztSSH {
            get {
                return ResourceManager.GetString(beltetra.iid.blP(), resourceCulture);
            }
        }
        
        public static string SNMPDeviceDetailsView_UnterstütztTelnet {
            get {
                return ResourceManager.GetString(beltetra.iid.blp(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_Basisinformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.blQ(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_Frontansicht {
            get {
                return ResourceManager.GetString(beltetra.iid.blq(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_GeräteOID {
            get {
                return ResourceManager.GetString(beltetra.iid.blR(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_GrößeInHE {
            get {
                return ResourceManager.GetString(beltetra.iid.blr(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_Hinteransicht {
            get {
                return ResourceManager.GetString(beltetra.iid.blS(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_InformationenFürServerrack {
            get {
                return ResourceManager.GetString(beltetra.iid.bls(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_OIDWerte {
            get {
                return ResourceManager.GetString(beltetra.iid.blT(), resourceCulture);
            }
        }
        
        public static string SnmpDeviceView_SeriennummerDesGerätes {
            get {
                return ResourceManager.GetString(beltetra.iid.blt(), resourceCulture);
            }
        }
        
        public static string SNMPGroupedTreeItemViewModel_VerwendetesMIBFile {
            get {
                return ResourceManager.GetString(beltetra.iid.blU(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryView_AusgeschlosseneIPs {
            get {
                return ResourceManager.GetString(beltetra.iid.blu(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryView_IPBis {
            get {
                return ResourceManager.GetString(beltetra.iid.blV(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryView_IPVon {
            get {
                return ResourceManager.GetString(beltetra.iid.blv(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryView_VonDHCPLaden {
            get {
                return ResourceManager.GetString(beltetra.iid.blW(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryViewModel_LoadDHCP_EsWerdenNurDynamischeIPBereicheErkannt {
            get {
                return ResourceManager.GetString(beltetra.iid.blw(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryViewModel_LoadDHCP_EsWerdenNurDynamischeIPBereicheErkannt0StatischeIPBereicheMüssenSieVonHandHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.blX(), resourceCulture);
            }
        }
        
        public static string SnmpInventoryViewModel_SnmpInventoryViewModel_SNMPSysteme {
            get {
                return ResourceManager.GetString(beltetra.iid.blx(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_AllesZwischenFehlerUndOKIstEineWarnung {
            get {
                return ResourceManager.GetString(beltetra.iid.blY(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_AuthenticationDigest {
            get {
                return ResourceManager.GetString(beltetra.iid.bly(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_AuthentifizierungTyp {
            get {
                return ResourceManager.GetString(beltetra.iid.blZ(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_AuthSecret {
            get {
                return ResourceManager.GetString(beltetra.iid.blz(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_BeispielOIDAusgabewert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMA(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_BenötigteOIDHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMa(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_BenötigteOIDs {
            get {
                return ResourceManager.GetString(beltetra.iid.bMB(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_CheckOID {
            get {
                return ResourceManager.GetString(beltetra.iid.bMb(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Dienstname {
            get {
                return ResourceManager.GetString(beltetra.iid.bMC(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Ergebnis {
            get {
                return ResourceManager.GetString(beltetra.iid.bMc(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Ergebnisdatentyp {
            get {
                return ResourceManager.GetString(beltetra.iid.bMD(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Fehlerwert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMd(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Funktion {
            get {
                return ResourceManager.GetString(beltetra.iid.bME(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_IPAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bMe(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_MöglichenRückgabewerte {
            get {
                return ResourceManager.GetString(beltetra.iid.bMF(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_OID {
            get {
                return ResourceManager.GetString(beltetra.iid.bMf(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_OIDCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.bMG(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_OIDÜbernehmen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMg(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_OKWert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMH(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Operator {
            get {
                return ResourceManager.GetString(beltetra.iid.bMh(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Port {
            get {
                return ResourceManager.GetString(beltetra.iid.bMI(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_PrivSecret {
            get {
                return ResourceManager.GetString(beltetra.iid.bMi(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Provider {
            get {
                return ResourceManager.GetString(beltetra.iid.bMJ(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_RegexTesten {
            get {
                return ResourceManager.GetString(beltetra.iid.bMj(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_RückgabewertEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMK(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_SecurityName {
            get {
                return ResourceManager.GetString(beltetra.iid.bMk(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_SNMPEinstellungenVorlageneinträge {
            get {
                return ResourceManager.GetString(beltetra.iid.bML(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Testen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMl(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Version {
            get {
                return ResourceManager.GetString(beltetra.iid.bMM(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_VordefinierteGegenprüfung {
            get {
                return ResourceManager.GetString(beltetra.iid.bMm(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Warnungswert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMN(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryView_Wert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMn(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryViewModel_RegexTest_KeineErgebnisse {
            get {
                return ResourceManager.GetString(beltetra.iid.bMO(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryViewModel_Save_SpeichereEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMo(), resourceCulture);
            }
        }
        
        public static string SNMPOidSettingEntryViewModel_SNMPOidSettingEntryViewModel_SNMPEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMP(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsView_Anlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMp(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsView_SNMPVorlage {
            get {
                return ResourceManager.GetString(beltetra.iid.bMQ(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteDevice_Gerät_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMq(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteDevice_Lösche_Gerät {
            get {
                return ResourceManager.GetString(beltetra.iid.bMR(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteDevice_Wollen_Sie_das_Gerät__0__wirklich_entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMr(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteEntrys_Einstellungen_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMS(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteEntrys_Lösche_SNMP_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMs(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteEntrys_Wollen_Sie_die_Einstellungen_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bMT(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteProvider_Hersteller_löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMt(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteProvider_Lösche_Provider {
            get {
                return ResourceManager.GetString(beltetra.iid.bMU(), resourceCulture);
            }
        }
        
        public static string SnmpSettingsViewModel_DeleteProvider_Wollen_Sie_den_Hersteller__0__wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bMu(), resourceCulture);
            }
        }
        
        public static string SNMPTreeItemViewModel_DeleteDevice_WollenSieDiesesGerätWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMV(), resourceCulture);
            }
        }
        
        public static string SNMPTreeItemViewModel_HTTPSUnterstützung {
            get {
                return ResourceManager.GetString(beltetra.iid.bMv(), resourceCulture);
            }
        }
        
        public static string SNMPTreeItemViewModel_HTTPUnterstützung {
            get {
                return ResourceManager.GetString(beltetra.iid.bMW(), resourceCulture);
            }
        }
        
        public static string SNMPTreeItemViewModel_SNMPTreeItemViewModel_TreiberFinden {
            get {
                return ResourceManager.GetString(beltetra.iid.bMw(), resourceCulture);
            }
        }
        
        public static string SnmpV3SystemsView_SNMPV3Systeme {
            get {
                return ResourceManager.GetString(beltetra.iid.bMX(), resourceCulture);
            }
        }
        
        public static string SnmpV3SystemsView_SNMPV3SystemHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMx(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_DatenWerdenGefiltert {
            get {
                return ResourceManager.GetString(beltetra.iid.bMY(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_DSGVOFlaggenEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bMy(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_Gruppieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bMZ(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_Klassifikation {
            get {
                return ResourceManager.GetString(beltetra.iid.bMz(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_Klassifizierungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmA(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_KlassifizierungenBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bma(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_KlassifizierungEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmB(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_KlassifizierungZuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmb(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_NurKlassifizierte {
            get {
                return ResourceManager.GetString(beltetra.iid.bmC(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_NurNichtKlassifizierte {
            get {
                return ResourceManager.GetString(beltetra.iid.bmc(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_OnlineSuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmD(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_WählenSieEinenOderMehrereHerstellerAus {
            get {
                return ResourceManager.GetString(beltetra.iid.bmd(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationView_Zuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmE(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationViewModel_LoadCommandImpl_AusstehendeÄnderungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bme(), resourceCulture);
            }
        }
        
        public static string SoftwareClassificationViewModel_LoadCommandImpl_GeänderteDatenWerdenVerworfen0ZuerstSpeichern {
            get {
                return ResourceManager.GetString(beltetra.iid.bmF(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementView_ExportToExcel_Excel_öffnen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmf(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementView_ExportToExcel_Wollen_Sie_die_Datei_öffnen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmG(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_AutomaticDistributionOptions {
            get {
                return ResourceManager.GetString(beltetra.iid.bmg(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Customer {
            get {
                return ResourceManager.GetString(beltetra.iid.bmH(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Date {
            get {
                return ResourceManager.GetString(beltetra.iid.bmh(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_DeleteAssignedDevice_Wollen_Sie_die_ausgewählten_Geräte_wirklich_aus_dem_Job_entfernen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bmI(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_DeployViaTheSoftwareKiosk {
            get {
                return ResourceManager.GetString(beltetra.iid.bmi(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Device {
            get {
                return ResourceManager.GetString(beltetra.iid.bmJ(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_DistributeAutomatically {
            get {
                return ResourceManager.GetString(beltetra.iid.bmj(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_General {
            get {
                return ResourceManager.GetString(beltetra.iid.bmK(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Product {
            get {
                return ResourceManager.GetString(beltetra.iid.bmk(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_SearchForJobsOrTags {
            get {
                return ResourceManager.GetString(beltetra.iid.bmL(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_SelectedJob {
            get {
                return ResourceManager.GetString(beltetra.iid.bml(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Software {
            get {
                return ResourceManager.GetString(beltetra.iid.bmM(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_SoftwareKiosk {
            get {
                return ResourceManager.GetString(beltetra.iid.bmm(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Status {
            get {
                return ResourceManager.GetString(beltetra.iid.bmN(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_UpgradeAllWinGetPackages {
            get {
                return ResourceManager.GetString(beltetra.iid.bmn(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_Version {
            get {
                return ResourceManager.GetString(beltetra.iid.bmO(), resourceCulture);
            }
        }
        
        public static string SoftwareDeploymentJobManagementViewModel_WinGetPackageAvailable {
            get {
                return ResourceManager.GetString(beltetra.iid.bmo(), resourceCulture);
            }
        }
        
        public static string SoftwarepaketeAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmP(), resourceCulture);
            }
        }
        
        public static string SoftwareUninstallationView_GeräteMitDerAusgewähltenSoftware {
            get {
                return ResourceManager.GetString(beltetra.iid.bmp(), resourceCulture);
            }
        }
        
        public static string SoftwareUninstallationView_SoftwareZurDeinstallationAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.bmQ(), resourceCulture);
            }
        }
        
        public static string SoftwareUninstallationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerBetriebssystemeAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bmq(), resourceCulture);
            }
        }
    }
}
