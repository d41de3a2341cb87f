namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string VLanSettingsView_SubnetMaske {
            get {
                return ResourceManager.GetString(beltetra.iid.bTW(), resourceCulture);
            }
        }
        
        public static string VLanSettingsViewModel_Header_VLAN___0____1__ {
            get {
                return ResourceManager.GetString(beltetra.iid.bTw(), resourceCulture);
            }
        }
        
        public static string VLanSettingsViewModel_SaveVLan_Beim_Speichern_des_VLans__2__ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bTX(), resourceCulture);
            }
        }
        
        public static string VLanSettingsViewModel_SaveVLan_Das_VLan__0__wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bTx(), resourceCulture);
            }
        }
        
        public static string VLanSettingsViewModel_SaveVLan_Speichere_VLAN____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bTY(), resourceCulture);
            }
        }
        
        public static string VLanSettingsViewModel_SaveVLan_Speichern_erfolgreich_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bTy(), resourceCulture);
            }
        }
        
        public static string VLanTreeItemViewModel_DeleteVLan_Löschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bTZ(), resourceCulture);
            }
        }
        
        public static string VLanTreeItemViewModel_DeleteVLan_Wollen_sie_das_VLan_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bTz(), resourceCulture);
            }
        }
        
        public static string VLanTreeItemViewModel_VLanTreeItemViewModel_Entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.btA(), resourceCulture);
            }
        }
        
        public static string VmHostSystemConnectionStateToStringConverter_Convert_AntwortetNicht {
            get {
                return ResourceManager.GetString(beltetra.iid.bta(), resourceCulture);
            }
        }
        
        public static string VmHostSystemConnectionStateToStringConverter_Convert_Getrennt {
            get {
                return ResourceManager.GetString(beltetra.iid.btB(), resourceCulture);
            }
        }
        
        public static string VmHostSystemConnectionStateToStringConverter_Convert_Verbunden {
            get {
                return ResourceManager.GetString(beltetra.iid.btb(), resourceCulture);
            }
        }
        
        public static string EvteToCheckEdit_CheckAlarms {
            get {
                return ResourceManager.GetString(beltetra.iid.btC(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_Alert {
            get {
                return ResourceManager.GetString(beltetra.iid.btc(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_DataStoreErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.btD(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_DataStoreKonfigurationen {
            get {
                return ResourceManager.GetString(beltetra.iid.btd(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_DataStoreWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.btE(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_GesamtRam {
            get {
                return ResourceManager.GetString(beltetra.iid.bte(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsView_VMOutputs {
            get {
                return ResourceManager.GetString(beltetra.iid.btF(), resourceCulture);
            }
        }
        
        public static string EvteToCheckOutputResultDetailsViewModel_EvteToCheckOutputResultDetailsViewModel_EvteToCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.btf(), resourceCulture);
            }
        }
        
        public static string EvteToHostTreeItemViewModel_DeleteDevice_WollenSieDiesenVMHostWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.btG(), resourceCulture);
            }
        }
        
        public static string EvteToHostTreeItemViewModel_Hostet {
            get {
                return ResourceManager.GetString(beltetra.iid.btg(), resourceCulture);
            }
        }
        
        public static string EvteToHostTreeItemViewModel_KonfigurationsVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.btH(), resourceCulture);
            }
        }
        
        public static string EvteToHostTreeItemViewModel_RAM {
            get {
                return ResourceManager.GetString(beltetra.iid.bth(), resourceCulture);
            }
        }
        
        public static string EvteToHostTreeItemViewModel_EvteToHostTreeItemViewModel_VMHostLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.btI(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_DHCPIPBereicheHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bti(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_EigenenIPBereichHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.btJ(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_IPBereicheScannen {
            get {
                return ResourceManager.GetString(beltetra.iid.btj(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_StartIP {
            get {
                return ResourceManager.GetString(beltetra.iid.btK(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_Subnetmask {
            get {
                return ResourceManager.GetString(beltetra.iid.btk(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_EvteToServer {
            get {
                return ResourceManager.GetString(beltetra.iid.btL(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_EvteToServerPrüfen {
            get {
                return ResourceManager.GetString(beltetra.iid.btl(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryView_EvteToServerSuche {
            get {
                return ResourceManager.GetString(beltetra.iid.btM(), resourceCulture);
            }
        }
        
        public static string EvteToInventoryViewModel_CheckServers_Fehlgeschlagen {
            get {
                return ResourceManager.GetString(beltetra.iid.btm(), resourceCulture);
            }
        }
        
        public static string EvteToLUNs {
            get {
                return ResourceManager.GetString(beltetra.iid.btN(), resourceCulture);
            }
        }
        
        public static string EvteToLunTreeItemViewModel_LunTyp {
            get {
                return ResourceManager.GetString(beltetra.iid.btn(), resourceCulture);
            }
        }
        
        public static string EvteToMaschinen {
            get {
                return ResourceManager.GetString(beltetra.iid.btO(), resourceCulture);
            }
        }
        
        public static string VNCConnectionView_Credentials {
            get {
                return ResourceManager.GetString(beltetra.iid.bto(), resourceCulture);
            }
        }
        
        public static string VNCConnectionView_NurAnzeige {
            get {
                return ResourceManager.GetString(beltetra.iid.btP(), resourceCulture);
            }
        }
        
        public static string VNCConnectionView_Ziel {
            get {
                return ResourceManager.GetString(beltetra.iid.btp(), resourceCulture);
            }
        }
        
        public static string VomWebschutzAuszulassendeURLs {
            get {
                return ResourceManager.GetString(beltetra.iid.btQ(), resourceCulture);
            }
        }
        
        public static string Von {
            get {
                return ResourceManager.GetString(beltetra.iid.btq(), resourceCulture);
            }
        }
        
        public static string Vorame {
            get {
                return ResourceManager.GetString(beltetra.iid.btR(), resourceCulture);
            }
        }
        
        public static string VorlagenWerdenGeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.btr(), resourceCulture);
            }
        }
        
        public static string Vorname {
            get {
                return ResourceManager.GetString(beltetra.iid.btS(), resourceCulture);
            }
        }
        
        public static string Währung {
            get {
                return ResourceManager.GetString(beltetra.iid.bts(), resourceCulture);
            }
        }
        
        public static string WakeOnLanAddMacAddressesViewModel_AddDeviceForWakeOnLan {
            get {
                return ResourceManager.GetString(beltetra.iid.btT(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_Absenderadresse {
            get {
                return ResourceManager.GetString(beltetra.iid.btt(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_AuthentifizierungVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.btU(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_Benutzername {
            get {
                return ResourceManager.GetString(beltetra.iid.btu(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_EmailNachrichten {
            get {
                return ResourceManager.GetString(beltetra.iid.btV(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_Kennwort {
            get {
                return ResourceManager.GetString(beltetra.iid.btv(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_Port {
            get {
                return ResourceManager.GetString(beltetra.iid.btW(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_SenderAddress_OnMouseEnter_GebenSieInDiesemFeldDieEmailAdresseDesAbsendersAnDieAbsenderadresseDarfMaximal127ZeichenLangSein {
            get {
                return ResourceManager.GetString(beltetra.iid.btw(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_SMTPServer {
            get {
                return ResourceManager.GetString(beltetra.iid.btX(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemView_SMTPServer_OnMouseEnter_GebenSieHierDenNamenDesZuVerwendendenHostsAnEntwederSeineIPAdresseOderDenDirektenHostnamenDieMaximalMöglicheLängeDesHostnamensBeträgt127Zeichen {
            get {
                return ResourceManager.GetString(beltetra.iid.btx(), resourceCulture);
            }
        }
        
        public static string WarningEmailTreeItemViewModel_Email {
            get {
                return ResourceManager.GetString(beltetra.iid.btY(), resourceCulture);
            }
        }
        
        public static string Warnung {
            get {
                return ResourceManager.GetString(beltetra.iid.lP(), resourceCulture);
            }
        }
        
        public static string WarnungAb {
            get {
                return ResourceManager.GetString(beltetra.iid.bty(), resourceCulture);
            }
        }
        
        public static string WarnungBeiAusstehendemNeustart {
            get {
                return ResourceManager.GetString(beltetra.iid.btZ(), resourceCulture);
            }
        }
        
        public static string WarnungUmUsernameUndLetzterLoginAnzuzeigenBitteActiveDirectoryInventarisierungDurchführen {
            get {
                return ResourceManager.GetString(beltetra.iid.btz(), resourceCulture);
            }
        }
        
        public static string WebAccount_Rechte_koennen_in_c_entron_konfiguriert_werden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUA(), resourceCulture);
            }
        }
        
        public static string WebAccount_Rechtepruefung_deaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bUa(), resourceCulture);
            }
        }
        
        public static string WebAccount_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bUB(), resourceCulture);
            }
        }
        
        public static string WebAccounts_werden_mit_dem_selektierten_Ansprechpartner_verknüpft {
            get {
                return ResourceManager.GetString(beltetra.iid.bUb(), resourceCulture);
            }
        }
        
        public static string WebAccountsViewModel_DeleteWebAccount_Wollen_Sie_den_WebAccount_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUC(), resourceCulture);
            }
        }
        
        public static string WebAccountsViewModel_UpdateWebAccountPassword_Neues_WebAccount_Passwort_eingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.bUc(), resourceCulture);
            }
        }
        
        public static string WebAccountView_AccountActive {
            get {
                return ResourceManager.GetString(beltetra.iid.bUD(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Activate {
            get {
                return ResourceManager.GetString(beltetra.iid.bUd(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Active {
            get {
                return ResourceManager.GetString(beltetra.iid.bUE(), resourceCulture);
            }
        }
        
        public static string WebAccountView_ActiveShowHide {
            get {
                return ResourceManager.GetString(beltetra.iid.bUe(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Address {
            get {
                return ResourceManager.GetString(beltetra.iid.bUF(), resourceCulture);
            }
        }
        
        public static string WebAccountView_ConfirmSecondFactorEvery {
            get {
                return ResourceManager.GetString(beltetra.iid.bUf(), resourceCulture);
            }
        }
        
        public static string WebAccountView_ContactPersons {
            get {
                return ResourceManager.GetString(beltetra.iid.bUG(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Enter0IfSecondFactorEachLogin {
            get {
                return ResourceManager.GetString(beltetra.iid.bUg(), resourceCulture);
            }
        }
        
        public static string WebAccountView_GeneratePassword {
            get {
                return ResourceManager.GetString(beltetra.iid.bUH(), resourceCulture);
            }
        }
        
        public static string WebAccountView_LastLoginIP {
            get {
                return ResourceManager.GetString(beltetra.iid.bUh(), resourceCulture);
            }
        }
        
        public static string WebAccountView_LastLoginOn {
            get {
                return ResourceManager.GetString(beltetra.iid.bUI(), resourceCulture);
            }
        }
        
        public static string WebAccountView_LeaveBlankDefaultWebService {
            get {
                return ResourceManager.GetString(beltetra.iid.bUi(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Min6Characters {
            get {
                return ResourceManager.GetString(beltetra.iid.bUJ(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Min8Characters {
            get {
                return ResourceManager.GetString(beltetra.iid.bUj(), resourceCulture);
            }
        }
        
        public static string WebAccountView_NewPassword {
            get {
                return ResourceManager.GetString(beltetra.iid.bUK(), resourceCulture);
            }
        }
        
        public static string WebAccountView_NewWebAccount {
            get {
                return ResourceManager.GetString(beltetra.iid.bUk(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Password8Characters {
            get {
                return ResourceManager.GetString(beltetra.iid.bUL(), resourceCulture);
            }
        }
        
        public static string WebAccountView_RepeatPassword {
            get {
                return ResourceManager.GetString(beltetra.iid.bUl(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Right {
            get {
                return ResourceManager.GetString(beltetra.iid.bUM(), resourceCulture);
            }
        }
        
        public static string WebAccountView_RightSingle {
            get {
                return ResourceManager.GetString(beltetra.iid.bUm(), resourceCulture);
            }
        }
        
        public static string WebAccountView_TwoFactorAuthentication {
            get {
                return ResourceManager.GetString(beltetra.iid.bUN(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Username {
            get {
                return ResourceManager.GetString(beltetra.iid.bUn(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Username6Characters {
            get {
                return ResourceManager.GetString(beltetra.iid.bUO(), resourceCulture);
            }
        }
        
        public static string WebAccountView_WebAccount {
            get {
                return ResourceManager.GetString(beltetra.iid.bUo(), resourceCulture);
            }
        }
        
        public static string WebAccountView_Window {
            get {
                return ResourceManager.GetString(beltetra.iid.bUP(), resourceCulture);
            }
        }
        
        public static string WebAccountView_YesNo {
            get {
                return ResourceManager.GetString(beltetra.iid.bUp(), resourceCulture);
            }
        }
        
        public static string WebAccountViewModel_DeleteWebAccount_Wollen_Sie_diesen_Web_Account_wirklich_löschen_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUQ(), resourceCulture);
            }
        }
        
        public static string WebAccountViewModel_Save_Die_eingegebenen_Passwörter_stimmen_nicht_überein_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUq(), resourceCulture);
            }
        }
        
        public static string WebAccountViewModel_Save_Passwörter_stimmen_nicht {
            get {
                return ResourceManager.GetString(beltetra.iid.bUR(), resourceCulture);
            }
        }
        
        public static string WebDAVVerzeichnisFuerEigenePakete {
            get {
                return ResourceManager.GetString(beltetra.iid.bUr(), resourceCulture);
            }
        }
        
        public static string WebDAVVerzeichnisFuerEigenePakete_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUS(), resourceCulture);
            }
        }
        
        public static string WebSecurityTreeItem_Webschutz {
            get {
                return ResourceManager.GetString(beltetra.iid.bUs(), resourceCulture);
            }
        }
        
        public static string Webseite {
            get {
                return ResourceManager.GetString(beltetra.iid.bUT(), resourceCulture);
            }
        }
        
        public static string Webseite_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUt(), resourceCulture);
            }
        }
        
        public static string Webseite_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUU(), resourceCulture);
            }
        }
        
        public static string Webseiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bUu(), resourceCulture);
            }
        }
        
        public static string Webservice_Adresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bUV(), resourceCulture);
            }
        }
        
        public static string Webservice_Adresse_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bUv(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_ActiveDirectoryAuthentifizierungAktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.bUW(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Administration {
            get {
                return ResourceManager.GetString(beltetra.iid.bUw(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.bUX(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Aktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bUx(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_AlleKonfigurationenSpeichern {
            get {
                return ResourceManager.GetString(beltetra.iid.bUY(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_BenutzernameHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.bUy(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bUZ(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_HashHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.bUz(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Inaktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.buA(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_InstanzInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bua(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_InstanzLoeschen {
            get {
                return ResourceManager.GetString(beltetra.iid.buB(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Name {
            get {
                return ResourceManager.GetString(beltetra.iid.bub(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_NamePlaceholder {
            get {
                return ResourceManager.GetString(beltetra.iid.buC(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Neu {
            get {
                return ResourceManager.GetString(beltetra.iid.buc(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_NeueInstanzHinzufuegen {
            get {
                return ResourceManager.GetString(beltetra.iid.buD(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_PasswortHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.bud(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_PasswortMerken {
            get {
                return ResourceManager.GetString(beltetra.iid.buE(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Proxy {
            get {
                return ResourceManager.GetString(beltetra.iid.bue(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Speichern {
            get {
                return ResourceManager.GetString(beltetra.iid.buF(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Status {
            get {
                return ResourceManager.GetString(beltetra.iid.buf(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_VerbindungTesten {
            get {
                return ResourceManager.GetString(beltetra.iid.buG(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Webserviceadresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bug(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Webserviceanmeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.buH(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_Zertifikat {
            get {
                return ResourceManager.GetString(beltetra.iid.buh(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_ZertifikatHash {
            get {
                return ResourceManager.GetString(beltetra.iid.buI(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_ZertifikatVertrauen {
            get {
                return ResourceManager.GetString(beltetra.iid.bui(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsView_ZurInstanzWechseln {
            get {
                return ResourceManager.GetString(beltetra.iid.buJ(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_ActivateInstance_Fehler {
            get {
                return ResourceManager.GetString(beltetra.iid.buj(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_ActivateInstance_WechselFehlgeschlagen {
            get {
                return ResourceManager.GetString(beltetra.iid.buK(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_AddNewInstance_NeueInstanz {
            get {
                return ResourceManager.GetString(beltetra.iid.buk(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_CheckCredentials_DieVerbindungZumWebserviceWurdeErfolgreichHergestellt {
            get {
                return ResourceManager.GetString(beltetra.iid.buL(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_DeleteSelectedInstance_Bestaetigung {
            get {
                return ResourceManager.GetString(beltetra.iid.bul(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_DeleteSelectedInstance_Titel {
            get {
                return ResourceManager.GetString(beltetra.iid.buM(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_SaveAllInstances_Nachricht {
            get {
                return ResourceManager.GetString(beltetra.iid.bum(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_SaveAllInstances_Titel {
            get {
                return ResourceManager.GetString(beltetra.iid.buN(), resourceCulture);
            }
        }
        
        public static string WebserviceSettingsViewModel_WebserviceSettingsViewModel_Webservice {
            get {
                return ResourceManager.GetString(beltetra.iid.bun(), resourceCulture);
            }
        }
        
        public static string WeeklyRecurrenceView_Jede {
            get {
                return ResourceManager.GetString(beltetra.iid.buO(), resourceCulture);
            }
        }
        
        public static string WeeklyRecurrenceView_WocheAm {
            get {
                return ResourceManager.GetString(beltetra.iid.buo(), resourceCulture);
            }
        }
        
        public static string WeitereEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.buP(), resourceCulture);
            }
        }
        
        public static string Wenn_kein_Zeitpunkt_angegeben_ist {
            get {
                return ResourceManager.GetString(beltetra.iid.bup(), resourceCulture);
            }
        }
        
        public static string WennDieseVerteilungsregelDeaktiviertWirdWirdDerRMMAgentNichtMehrAutomatischAufDieGeräteVerteilt {
            get {
                return ResourceManager.GetString(beltetra.iid.buQ(), resourceCulture);
            }
        }
        
        public static string WholeADIsInventored {
            get {
                return ResourceManager.GetString(beltetra.iid.buq(), resourceCulture);
            }
        }
        
        public static string WholeADIsInventored_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.buR(), resourceCulture);
            }
        }
        
        public static string Wiederholung {
            get {
                return ResourceManager.GetString(beltetra.iid.bur(), resourceCulture);
            }
        }
        
        public static string Windows_Standard {
            get {
                return ResourceManager.GetString(beltetra.iid.buS(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardHarddriveTextConverter_Convert_GBBelegt {
            get {
                return ResourceManager.GetString(beltetra.iid.bus(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_ArbeitstageProJahr {
            get {
                return ResourceManager.GetString(beltetra.iid.buT(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_DasDatumWirdImmerAktualisiertWennFolgendeBereichInventarisiertWurden {
            get {
                return ResourceManager.GetString(beltetra.iid.but(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_DiensteProgrammeFestplattenBetriebssystemUndDieMotherboardInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.buU(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Frontansicht {
            get {
                return ResourceManager.GetString(beltetra.iid.buu(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Grafikkarte {
            get {
                return ResourceManager.GetString(beltetra.iid.buV(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_GrößeInHE {
            get {
                return ResourceManager.GetString(beltetra.iid.buv(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Hinteransicht {
            get {
                return ResourceManager.GetString(beltetra.iid.buW(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Id {
            get {
                return ResourceManager.GetString(beltetra.iid.buw(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_LetzteInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.buX(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Motherboard {
            get {
                return ResourceManager.GetString(beltetra.iid.bux(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Prozessor {
            get {
                return ResourceManager.GetString(beltetra.iid.buY(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Schwere {
            get {
                return ResourceManager.GetString(beltetra.iid.buy(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_ServerRack {
            get {
                return ResourceManager.GetString(beltetra.iid.buZ(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Verbinde {
            get {
                return ResourceManager.GetString(beltetra.iid.buz(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardView_Zusatzinformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bVA(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_LoadGraphicCard_BeimLadenDerGrafikkarteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVa(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_LoadHardDrives_BeimLadenDerFestplattenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVB(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_LoadNetworkAdapter_EsIstFolgenderFehlerBeimLadenDerNetzwerkAdapterAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVb(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_LoadProcessor_BeimLadenDesProzessorsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVC(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_00AnFolgendeMACAdressenKonnteKeinWoLPaketGesendetWerden0 {
            get {
                return ResourceManager.GetString(beltetra.iid.bVc(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_EsKonntenKeineBroadcastAdressenAnWelcheDasWoLPaketGeschicktWerdenSollGefundenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bVD(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_EsKonntenKeineMACAdressenZuDiesemGerätErmitteltWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bVd(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_Info {
            get {
                return ResourceManager.GetString(beltetra.iid.bVE(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDashboardViewModel_WakeUpDevice_WakeOnLanNetzwerkPaketWurdeGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.bVe(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDetailsView_DatenVom {
            get {
                return ResourceManager.GetString(beltetra.iid.bVF(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDetailsView_GesamterSpeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.bVf(), resourceCulture);
            }
        }
        
        public static string WindowsDeviceDetailsView_Laufwerksbuchstabe {
            get {
                return ResourceManager.GetString(beltetra.iid.bVG(), resourceCulture);
            }
        }
        
        public static string WindowsDienste {
            get {
                return ResourceManager.GetString(beltetra.iid.bVg(), resourceCulture);
            }
        }
        
        public static string WindowsFirewall {
            get {
                return ResourceManager.GetString(beltetra.iid.bVH(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_Columns_Standort {
            get {
                return ResourceManager.GetString(beltetra.iid.bVh(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_Columns_Standort_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVI(), resourceCulture);
            }
        }
        
        public static string WindowsGroupedTreeItemViewModel_Columns_Standort_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bVi(), resourceCulture);
            }
        }
    }
}
