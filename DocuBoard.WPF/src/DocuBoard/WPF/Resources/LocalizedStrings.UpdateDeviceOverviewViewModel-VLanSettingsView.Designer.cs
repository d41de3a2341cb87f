namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der neuen Jobs ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_CreateUpdateJob_Beim_Speichern_der_neuen_Jobs_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_CreateUpdateJob_Beim_Speichern_der_neuen_Jobs_is" +
                        "t_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Kunden ist ein Fehler aufgetreten, ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_ein_Feh" +
                        "ler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Standorte ist ein Fehler aufgetreten, ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_LoadCustomerSites_Beim_Laden_der_Standorte_ist_" +
                        "ein_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Geräte ist ein Fehler aufgetreten, ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_LoadDevices_Beim_Laden_der_Geräte_ist_ein_Fehle" +
                        "r_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Updates .. ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_LoadFilteredUpdateData_Lade_Updates____ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_LoadFilteredUpdateData_Lade_Updates____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Update Jobs ist ein Fehler aufgetreten, ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_LoadUpdateJobs_Beim_Laden_der_Update_Jobs_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_LoadUpdateJobs_Beim_Laden_der_Update_Jobs_ist_e" +
                        "in_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Daten werden aktualisiert .. ähnelt.
        /// </summary>
        public static string UpdateDeviceOverviewViewModel_ReloadData_Aktualisiere_Daten____ {
            get {
                return ResourceManager.GetString("UpdateDeviceOverviewViewModel_ReloadData_Aktualisiere_Daten____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prozessübersicht angefordert. ähnelt.
        /// </summary>
        public static string UpdateDisplayText_SpeicherArray {
            get {
                return ResourceManager.GetString("UpdateDisplayText_SpeicherArray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historische Aufzeichnung der durchgeführten Updates ähnelt.
        /// </summary>
        public static string UpdateHistory_HistoricalViewOfUpdateInstallations {
            get {
                return ResourceManager.GetString("UpdateHistory_HistoricalViewOfUpdateInstallations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als Inaktiv markieren ähnelt.
        /// </summary>
        public static string UpdateHistory_SetHistoriyToInActive {
            get {
                return ResourceManager.GetString("UpdateHistory_SetHistoriyToInActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update History ähnelt.
        /// </summary>
        public static string UpdateHistory_UpdateHistory {
            get {
                return ResourceManager.GetString("UpdateHistory_UpdateHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art der Installation ähnelt.
        /// </summary>
        public static string UpdateHistoryView_ArtDerInstallation {
            get {
                return ResourceManager.GetString("UpdateHistoryView_ArtDerInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error Informationen ähnelt.
        /// </summary>
        public static string UpdateHistoryView_ErrorInformationen {
            get {
                return ResourceManager.GetString("UpdateHistoryView_ErrorInformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsstatus ähnelt.
        /// </summary>
        public static string UpdateHistoryView_InstallationsStatus {
            get {
                return ResourceManager.GetString("UpdateHistoryView_InstallationsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update ähnelt.
        /// </summary>
        public static string UpdateHistoryView_Update {
            get {
                return ResourceManager.GetString("UpdateHistoryView_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitpunkt der Installation ähnelt.
        /// </summary>
        public static string UpdateHistoryView_ZeitpunktDerInstallation {
            get {
                return ResourceManager.GetString("UpdateHistoryView_ZeitpunktDerInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade History Daten .. ähnelt.
        /// </summary>
        public static string UpdateHistoryViewModel_CreateHistoryGrid_Lade_History_Daten____ {
            get {
                return ResourceManager.GetString("UpdateHistoryViewModel_CreateHistoryGrid_Lade_History_Daten____", resourceCulture);
            }
        }
        
        public static string UpdateHistoryViewModel_CreateHistoryGrid_Lade_History_Daten_____Duplicate_1_ {
            get {
                return ResourceManager.GetString("UpdateHistoryViewModel_CreateHistoryGrid_Lade_History_Daten_____Duplicate_#1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OhneStandort ähnelt.
        /// </summary>
        public static string UpdateHistoryViewModel_CreateHistoryGrid_OhneStandort {
            get {
                return ResourceManager.GetString("UpdateHistoryViewModel_CreateHistoryGrid_OhneStandort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade historische Daten des Updates .. ähnelt.
        /// </summary>
        public static string UpdateHistoryViewModel_SetHistoryToInactive_Lade_historische_Daten_des_Updates____ {
            get {
                return ResourceManager.GetString("UpdateHistoryViewModel_SetHistoryToInactive_Lade_historische_Daten_des_Updates" +
                        "____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestalter ist in Tagen ähnelt.
        /// </summary>
        public static string UpdateMindestalterInTagen {
            get {
                return ResourceManager.GetString("UpdateMindestalterInTagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden neue Dateien installiert ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_EsWurdenNeueDateienInstalliert {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_EsWurdenNeueDateienInstalliert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihr Programm ist auf dem aktuellesten Stand ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_IhrProgrammIstAufDemAktuellstenStand {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_IhrProgrammIstAufDemAktuellstenStand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Update erforderlich ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_KeinUpdateErforderlich {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_KeinUpdateErforderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update erfolgreich beendet ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_UpdateErfolgreichBeendet {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_UpdateErfolgreichBeendet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update ist fehlgeschlagen ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_UpdateIstFehlgeschlagen {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_UpdateIstFehlgeschlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Updater ähnelt.
        /// </summary>
        public static string UpdaterTreeItemView_Updater {
            get {
                return ResourceManager.GetString("UpdaterTreeItemView_Updater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestalter ähnelt.
        /// </summary>
        public static string UpdatesMinAge {
            get {
                return ResourceManager.GetString("UpdatesMinAge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überall 0Aktualisieren ähnelt.
        /// </summary>
        public static string UpdateSoftwareTextConverter_Convert_Überall0Aktualisieren {
            get {
                return ResourceManager.GetString("UpdateSoftwareTextConverter_Convert_Überall0Aktualisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_Alle {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag (erneut) nach Neustart oder nach gescheiterter Verbindung durchführen, wenn es die Zeit erlaubt. ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_AuftragNachholenWennDieZeitBereitsAbgelaufenIst {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_AuftragNachholenWennDieZeitBereitsAbgelaufenIst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auftrag ggfs. beim Herstellen einer Internetverbindung durchführen ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_AuftragZusätzlichBeiInternetVerbindungStarten {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_AuftragZusätzlichBeiInternetVerbindungStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokales Update ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_LokalesUpdate {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_LokalesUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min15Minuten ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_Min15Minuten {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_Min15Minuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In diesem Feld können Sie das Intervall angeben, in dem automatische Updates ausgeführt werden
        ///sollen. Um das Update intervall zu ändern, markieren Sie eine der Zeitangaben im Feld und ändern Sie diese
        ///über die Pfeiltasten rechts vom Eingabefeld ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_MinutesBox_OnMouseEnter_InDiesemFeldKönnenSieDasIntervallAngebenInDemAutomatischeUpdatesAusgeführtWerdenSollenUmDasUpdateIntervallZuÄndernMarkierenSieEineDerZeitangabenImFeldUndÄndernSieDieseÜberDiePfeiltastenRechtsVomEingabefeld {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_MinutesBox_OnMouseEnter_InDiesemFeldKönnenSieDasIntervallAn" +
                        "gebenInDemAutomatischeUpdatesAusgeführtWerdenSollenUmDasUpdateIntervallZuÄndern" +
                        "MarkierenSieEineDerZeitangabenImFeldUndÄndernSieDieseÜberDiePfeiltastenRechtsVo" +
                        "mEingabefeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden Programme auf Ihrem Computersystem überwacht und auf
        ///verdächtige Aktionen überprüft. Tritt ein Verhalten auf, das für Malware typisch ist, erhalten Sie eine
        ///Meldung. Sie können das Programm blockieren oder mit Ignorieren die Ausführung des Programms
        ///fortsetzen. Von der Überwachung ausgenommen sind als vertrauenswürdig eingestufte
        ///Programme.Für weitere Information drücken Sie F1. ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_StartJobWhenInternetEstablished_OnMouseEnter_BeiAktivierterOptionWerdenProgrammeAufIhremComputersystemÜberwachtUndAufVerdächtigeAktionenÜberprüftTrittEinVerhaltenAufDasFürMalwareTypischIstErhaltenSieEineMeldungSieKönnenDasProgrammBlockierenOderMitIgnorierenDieAusfürungDesProgrammsFortsetzenVonDerÜberwachungAusgenommenSindAlsVertrauenswürdigFürMehrInformationDrückenSieF1 {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_StartJobWhenInternetEstablished_OnMouseEnter_BeiAktivierter" +
                        "OptionWerdenProgrammeAufIhremComputersystemÜberwachtUndAufVerdächtigeAktionenÜb" +
                        "erprüftTrittEinVerhaltenAufDasFürMalwareTypischIstErhaltenSieEineMeldungSieKönn" +
                        "enDasProgrammBlockierenOderMitIgnorierenDieAusfürungDesProgrammsFortsetzenVonDe" +
                        "rÜberwachungAusgenommenSindAlsVertrauenswürdigFürMehrInformationDrückenSieF1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update vom Dalrotia Mirror Server ähnelt.
        /// </summary>
        public static string UpdateTreeItemView_UpdateVomDalrotiaMirrorServer {
            get {
                return ResourceManager.GetString("UpdateTreeItemView_UpdateVomDalrotiaMirrorServer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anwender kann Scan abbrechen ähnelt.
        /// </summary>
        public static string User_kann_Scan_anhalten {
            get {
                return ResourceManager.GetString("User_kann_Scan_anhalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die UserAccountControl ähnelt.
        /// </summary>
        public static string UserAccountControl {
            get {
                return ResourceManager.GetString("UserAccountControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppenübersicht ähnelt.
        /// </summary>
        public static string UserGroupViewModel_UserGroupViewModel_Gruppenübersicht {
            get {
                return ResourceManager.GetString("UserGroupViewModel_UserGroupViewModel_Gruppenübersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer aktivieren ähnelt.
        /// </summary>
        public static string UserManagementView_ActivateUser {
            get {
                return ResourceManager.GetString("UserManagementView_ActivateUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD Benutzer ähnelt.
        /// </summary>
        public static string UserManagementView_AdUser {
            get {
                return ResourceManager.GetString("UserManagementView_AdUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer Code ähnelt.
        /// </summary>
        public static string UserManagementView_CustomUser {
            get {
                return ResourceManager.GetString("UserManagementView_CustomUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domäne des Benutzers ähnelt.
        /// </summary>
        public static string UserManagementView_Domain_ {
            get {
                return ResourceManager.GetString("UserManagementView_Domain_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorname des Benutzers ähnelt.
        /// </summary>
        public static string UserManagementView_FirstName {
            get {
                return ResourceManager.GetString("UserManagementView_FirstName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Login ähnelt.
        /// </summary>
        public static string UserManagementView_LastedLoggedInUser {
            get {
                return ResourceManager.GetString("UserManagementView_LastedLoggedInUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachname ähnelt.
        /// </summary>
        public static string UserManagementView_LastName {
            get {
                return ResourceManager.GetString("UserManagementView_LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern ähnelt.
        /// </summary>
        public static string UserManagementView_Save {
            get {
                return ResourceManager.GetString("UserManagementView_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle AD Benutzer anzeigen ähnelt.
        /// </summary>
        public static string UserManagementView_ShowAllADUser {
            get {
                return ResourceManager.GetString("UserManagementView_ShowAllADUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer aktiviert ähnelt.
        /// </summary>
        public static string UserManagementViewModel_ActivateUsers_Benutzer_aktiviert {
            get {
                return ResourceManager.GetString("UserManagementViewModel_ActivateUsers_Benutzer_aktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Benutzer wurden erfolgreich aktiviert ähnelt.
        /// </summary>
        public static string UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktiviert {
            get {
                return ResourceManager.GetString("UserManagementViewModel_ActivateUsers_Die_Benutzer_wurden_erfolgreich_aktivie" +
                        "rt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen vorhanden ähnelt.
        /// </summary>
        public static string UserManagementViewModel_CanChangeSelectedCustomer_Änderungen_vorhanden {
            get {
                return ResourceManager.GetString("UserManagementViewModel_CanChangeSelectedCustomer_Änderungen_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es sind noch nicht gespeicherte Änderungen vorhanden. Bitte speichern Sie diese zuerst. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_CanChangeSelectedCustomer_Es_sind_noch_nicht_gespeicherte_Änderungen_vorhanden__Bitte_speichern_Sie_diese_zuerst_ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_CanChangeSelectedCustomer_Es_sind_noch_nicht_gespeiche" +
                        "rte_Änderungen_vorhanden__Bitte_speichern_Sie_diese_zuerst_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die (Ohne Standort) ähnelt.
        /// </summary>
        public static string UserManagementViewModel_GenerateTreeData___Ohne_Standort__ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_GenerateTreeData___Ohne_Standort__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das AD besitzt unvollständige Userdaten. Bitte überprüfen Sie Namen, Vornamen und Mailadressen und aktuallisieren Sie diese gegebenenfalls. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_LoadUsers_Das_AD_besitzt_unvollständige_Userdaten__Bitte_überprüfen_Sie_Namen__Vornamen_und_Mailadressen_und_aktuallisieren_Sie_diese_gegebenenfalls_ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_LoadUsers_Das_AD_besitzt_unvollständige_Userdaten__Bi" +
                        "tte_überprüfen_Sie_Namen__Vornamen_und_Mailadressen_und_aktuallisieren_Sie_diese" +
                        "_gegebenenfalls_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade ActiveDirectory User .. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_LoadUsers_Lade_ActiveDirectory_User____ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_LoadUsers_Lade_ActiveDirectory_User____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unvollständige Userdaten ähnelt.
        /// </summary>
        public static string UserManagementViewModel_LoadUsers_Unvollständige_Userdaten {
            get {
                return ResourceManager.GetString("UserManagementViewModel_LoadUsers_Unvollständige_Userdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisiere Daten.. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_ReloadData_Aktualisiere_Daten____ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_ReloadData_Aktualisiere_Daten____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen der Twinverify User ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_Save_Beim_Löschen_der_Twinverify_User_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_Save_Beim_Löschen_der_Twinverify_User_ist_ein_Fehler_" +
                        "aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Twinverify User ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_Save_Beim_Speichern_der_Twinverify_User_ist_ein_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_Save_Beim_Speichern_der_Twinverify_User_ist_ein_Fehle" +
                        "r_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Twinverify User wurden erfolgreich gespeichert. ähnelt.
        /// </summary>
        public static string UserManagementViewModel_Save_Die_Twinverify_User_wurden_erfolgreich_gespeichert_ {
            get {
                return ResourceManager.GetString("UserManagementViewModel_Save_Die_Twinverify_User_wurden_erfolgreich_gespeicher" +
                        "t_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern erfolgreich ähnelt.
        /// </summary>
        public static string UserManagementViewModel_Save_Speichern_erfolgreich {
            get {
                return ResourceManager.GetString("UserManagementViewModel_Save_Speichern_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Driver Group ähnelt.
        /// </summary>
        public static string UserSetTypView_Driver_Group {
            get {
                return ResourceManager.GetString("UserSetTypView_Driver_Group", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DriverGroup ähnelt.
        /// </summary>
        public static string UserSetTypView_DriverGroup {
            get {
                return ResourceManager.GetString("UserSetTypView_DriverGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fertig ähnelt.
        /// </summary>
        public static string UserSetTypView_Finished {
            get {
                return ResourceManager.GetString("UserSetTypView_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden für folgende Benutzer/Gruppen Freigaben gefunden : ähnelt.
        /// </summary>
        public static string UserToFolderView_EsWurdenFürFolgendeBenutzerGruppenFreigabenGefunden {
            get {
                return ResourceManager.GetString("UserToFolderView_EsWurdenFürFolgendeBenutzerGruppenFreigabenGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wählen Sie einen Benutzer oder eine Gruppe aus, um die berechtigten Freigaben zu sehen ähnelt.
        /// </summary>
        public static string UserToFolderView_WählenSieEinenBenutzerOderEineGruppeAusUmDieBerechtigtenFreigabenZuSehen {
            get {
                return ResourceManager.GetString("UserToFolderView_WählenSieEinenBenutzerOderEineGruppeAusUmDieBerechtigtenFreig" +
                        "abenZuSehen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Passwortaktualisierung: ähnelt.
        /// </summary>
        public static string UserTreeItemContentView_LetztePasswortaktualisierung {
            get {
                return ResourceManager.GetString("UserTreeItemContentView_LetztePasswortaktualisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SAM-AccountName ähnelt.
        /// </summary>
        public static string UserTreeItemContentView_SAMAccountName {
            get {
                return ResourceManager.GetString("UserTreeItemContentView_SAMAccountName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Telefon ähnelt.
        /// </summary>
        public static string UserTreeItemContentView_Telefon {
            get {
                return ResourceManager.GetString("UserTreeItemContentView_Telefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Titel/Anrede ähnelt.
        /// </summary>
        public static string UserTreeItemContentView_Titel {
            get {
                return ResourceManager.GetString("UserTreeItemContentView_Titel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cache-Speicher ähnelt.
        /// </summary>
        public static string UseToStringConverter_Convert_CacheSpeicher {
            get {
                return ResourceManager.GetString("UseToStringConverter_Convert_CacheSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Flash-Speicher ähnelt.
        /// </summary>
        public static string UseToStringConverter_Convert_FlashSpeicher {
            get {
                return ResourceManager.GetString("UseToStringConverter_Convert_FlashSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nichtflüchtiger Speicher ähnelt.
        /// </summary>
        public static string UseToStringConverter_Convert_NichtflüchtigerSpeicher {
            get {
                return ResourceManager.GetString("UseToStringConverter_Convert_NichtflüchtigerSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Passwörter stimmen nicht überein ähnelt.
        /// </summary>
        public static string ValidatePassword_DiePasswörterStimmenNichtÜberein {
            get {
                return ResourceManager.GetString("ValidatePassword_DiePasswörterStimmenNichtÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active-Directory-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetActiveDirectoryInventoryPages_ActiveDirectoryInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetActiveDirectoryInventoryPages_ActiveDirectoryIn" +
                        "ventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetBackupInventoryPages_BackupInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetBackupInventoryPages_BackupInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Softwareverteilung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetDeploymentPages_Softwareverteilung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetDeploymentPages_Softwareverteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DHCP-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetDHCPInventoryPages_DHCPInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetDHCPInventoryPages_DHCPInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNS-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetDNSInventoryPages_DNSInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetDNSInventoryPages_DNSInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetExchangeInventoryPages_ExchangeInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetExchangeInventoryPages_ExchangeInventarisierung" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HyperV-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetHyperVInventoryPages_HyperVInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetHyperVInventoryPages_HyperVInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Igel-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetIgelInventoryPages_IgelInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetIgelInventoryPages_IgelInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IIS-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetIISInventoryPages_IISInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetIISInventoryPages_IISInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linux-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetLinuxInventoryPages_LinuxInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetLinuxInventoryPages_LinuxInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokale Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetLocalWindowsInventoryPages_LokaleInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetLocalWindowsInventoryPages_LokaleInventarisieru" +
                        "ng", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetMacInventoryPages_MacInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetMacInventoryPages_MacInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQL-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetMsSqlInventoryPages_SQLInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetMsSqlInventoryPages_SQLInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SNMP-Systeme ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetSnmpInventoryPages_SNMPSysteme {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetSnmpInventoryPages_SNMPSysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software deinstallieren ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetUninstallPages_SoftwareDeinstallieren {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetUninstallPages_SoftwareDeinstallieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvteTo-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetEvteToInventoryPages_EvteToInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetEvteToInventoryPages_EvteToInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerk-Gesamtscan ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetWholeNetworkInventoryPages_NetzwerkGesamtscan {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetWholeNetworkInventoryPages_NetzwerkGesamtscan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows-Inventarisierung ähnelt.
        /// </summary>
        public static string VariableWizardConfiguration_SetWindowsInventoryWithoutAdPages_WindowsInventarisierung {
            get {
                return ResourceManager.GetString("VariableWizardConfiguration_SetWindowsInventoryWithoutAdPages_WindowsInventari" +
                        "sierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterstützte Hersteller ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckEdit_SupportedVendors {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckEdit_SupportedVendors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ende der Garantie ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckOutputResultDetailsView_EndeDerGarantie {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckOutputResultDetailsView_EndeDerGarantie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Garantiestatus ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckOutputResultDetailsView_Garantiestatus {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckOutputResultDetailsView_Garantiestatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckOutputResultDetailsView_Hersteller {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckOutputResultDetailsView_Hersteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbleibende Tage ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckOutputResultDetailsView_VerbleibendeTage {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckOutputResultDetailsView_VerbleibendeTage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellergarantie-Check: Details ähnelt.
        /// </summary>
        public static string VendorWarrantyCheckOutputResultDetailsViewModel_VendorWarrantyCheckOutputResultDetailsViewModel_HerstellergarantieCheckDetails {
            get {
                return ResourceManager.GetString("VendorWarrantyCheckOutputResultDetailsViewModel_VendorWarrantyCheckOutputResul" +
                        "tDetailsViewModel_HerstellergarantieCheckDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie ein Token ein ähnelt.
        /// </summary>
        public static string VendorWarrantySettingsView_PleaseEnterToken {
            get {
                return ResourceManager.GetString("VendorWarrantySettingsView_PleaseEnterToken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindung ähnelt.
        /// </summary>
        public static string VERBINDUNG {
            get {
                return ResourceManager.GetString("VERBINDUNG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungsaufbau ähnelt.
        /// </summary>
        public static string Verbindungsaufbau {
            get {
                return ResourceManager.GetString("Verbindungsaufbau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungstyp ähnelt.
        /// </summary>
        public static string VerbindungsTyp {
            get {
                return ResourceManager.GetString("VerbindungsTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verbindungszeit ähnelt.
        /// </summary>
        public static string Verbindungszeit {
            get {
                return ResourceManager.GetString("Verbindungszeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verfügbare Kunden. ähnelt.
        /// </summary>
        public static string Verfuegbare_Kunden {
            get {
                return ResourceManager.GetString("Verfuegbare_Kunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vergangene Zeit ähnelt.
        /// </summary>
        public static string VergangeneZeit {
            get {
                return ResourceManager.GetString("VergangeneZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfung entfernen ähnelt.
        /// </summary>
        public static string VerknüpfungEntfernen {
            get {
                return ResourceManager.GetString("VerknüpfungEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verknüpfung im Autostart ablegen ähnelt.
        /// </summary>
        public static string VerknüpfungImAutostartAblegen {
            get {
                return ResourceManager.GetString("VerknüpfungImAutostartAblegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschlüsselung ähnelt.
        /// </summary>
        public static string Verschlüsselung {
            get {
                return ResourceManager.GetString("Verschlüsselung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschlüsselungsmethode ähnelt.
        /// </summary>
        public static string Verschlüsselungsmethode {
            get {
                return ResourceManager.GetString("Verschlüsselungsmethode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version kopieren ähnelt.
        /// </summary>
        public static string Version_kopieren {
            get {
                return ResourceManager.GetString("Version_kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwalten ähnelt.
        /// </summary>
        public static string Verwalten {
            get {
                return ResourceManager.GetString("Verwalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwalten ähnelt.
        /// </summary>
        public static string Verwalten_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Verwalten_Duplicate_#1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwalten ähnelt.
        /// </summary>
        public static string Verwalten_Duplicate_2_ {
            get {
                return ResourceManager.GetString("Verwalten_Duplicate_#2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt erstellen ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryDocuTreeItemViewModel_ObjektErstellen {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryDocuTreeItemViewModel_ObjektErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterkategorie erstellen ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryDocuTreeItemViewModel_UnterkategorieErstellen {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryDocuTreeItemViewModel_UnterkategorieErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Änderungen speichern? ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_CanClose_MöchtenSieDieÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_CanClose_MöchtenSieDieÄnderungenSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungesicherte Änderungen ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_CanClose_UngesicherteÄnderungen {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_CanClose_UngesicherteÄnderungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kategorie konnte nicht gelöscht werden.
        ///
        ///$exception ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_Delete_DieKategorieKonnteNichtGelöschtWerden01 {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_Delete_DieKategorieKonnteNichtGelöschtWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kategorie kann im Baum nicht unterhalb Ihrer Ausgangsposition eingefügt werden.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_Save_DieKategorieKannImBaumNichtUnterhalbIhrerAusgangspositionEingefügtWerden {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_Save_DieKategorieKannImBaumNichtUnterhalbIhrerA" +
                        "usgangspositionEingefügtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Kategorie konnte nicht gespeichert werden.
        ///
        ///$exception ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_Save_DieKategorieKonnteNichtGespeichertWerden01 {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_Save_DieKategorieKonnteNichtGespeichertWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objektkategorie ähnelt.
        /// </summary>
        public static string VirtualObjectCategoryViewModel_VirtualObjectCategoryViewModel_Objektkategorie {
            get {
                return ResourceManager.GetString("VirtualObjectCategoryViewModel_VirtualObjectCategoryViewModel_Objektkategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objektverwaltung ähnelt.
        /// </summary>
        public static string VirtualObjectManagementViewModel_VirtualObjectManagementViewModel_ObjektVerwaltung {
            get {
                return ResourceManager.GetString("VirtualObjectManagementViewModel_VirtualObjectManagementViewModel_ObjektVerwaltu" +
                        "ng", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt ähnelt.
        /// </summary>
        public static string VirtualObjectNameConverter_Convert_Objekt {
            get {
                return ResourceManager.GetString("VirtualObjectNameConverter_Convert_Objekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kalkulationsobjekte ähnelt.
        /// </summary>
        public static string VirtualObjectRootTreeItemViewModel_KalkulationsObjekte {
            get {
                return ResourceManager.GetString("VirtualObjectRootTreeItemViewModel_KalkulationsObjekte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Objekte konnten nicht geladen werden.
        ///
        ///$exception ähnelt.
        /// </summary>
        public static string VirtualObjectRootTreeItemViewModel_LoadAllObjects_DieObjekteKonntenNichtGeladenWerden01 {
            get {
                return ResourceManager.GetString("VirtualObjectRootTreeItemViewModel_LoadAllObjects_DieObjekteKonntenNichtGelade" +
                        "nWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle löschen ähnelt.
        /// </summary>
        public static string VirtualObjectSumDocuTreeItemViewModel_VirtualObjectSumDocuTreeItemViewModel_AlleLöschen {
            get {
                return ResourceManager.GetString("VirtualObjectSumDocuTreeItemViewModel_VirtualObjectSumDocuTreeItemViewModel_Al" +
                        "leLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Objekt konnte nicht gelöscht werden.
        ///
        ///$exception  ähnelt.
        /// </summary>
        public static string VirtualObjectViewModel_Delete_DasObjektKonnteNichtGelöschtWerden01 {
            get {
                return ResourceManager.GetString("VirtualObjectViewModel_Delete_DasObjektKonnteNichtGelöschtWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Objekt konnte nicht gespeichert werden.
        ///
        ///$exception ähnelt.
        /// </summary>
        public static string VirtualObjectViewModel_Save_DasObjektKonnteNichtGespeichertWerden01 {
            get {
                return ResourceManager.GetString("VirtualObjectViewModel_Save_DasObjektKonnteNichtGespeichertWerden01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Objekt wird in einer Kalkulation verwendet. Es wurde eine Kopie erstellt. Bitte passen Sie folgende Kalkulation an.
        ///
        ///$calculation ähnelt.
        /// </summary>
        public static string VirtualObjectViewModel_Save_DasObjektWirdInEinerKalkulationVerwendetEsWurdeEineKopieErstelltBittePassenSieFolgendeKalkulationAn01 {
            get {
                return ResourceManager.GetString("VirtualObjectViewModel_Save_DasObjektWirdInEinerKalkulationVerwendetEsWurdeEin" +
                        "eKopieErstelltBittePassenSieFolgendeKalkulationAn01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Objekt wird in mehreren Kalkulationen verwendet. Es wurde eine Kopie erstellt. Bitte passen Sie folgende Kalkulationen an.
        ///
        ///$calculations ähnelt.
        /// </summary>
        public static string VirtualObjectViewModel_Save_DasObjektWirdInMehrerenKalkulationenVerwendetEsWurdeEineKopieErstelltBittePassenSieFolgendeKalkulationenAn0 {
            get {
                return ResourceManager.GetString("VirtualObjectViewModel_Save_DasObjektWirdInMehrerenKalkulationenVerwendetEsWur" +
                        "deEineKopieErstelltBittePassenSieFolgendeKalkulationenAn0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Virtuelle Objekte ähnelt.
        /// </summary>
        public static string VirtuelleObjekte {
            get {
                return ResourceManager.GetString("VirtuelleObjekte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Viren Erkennungs Warnung! ähnelt.
        /// </summary>
        public static string VirusDetectionWarning {
            get {
                return ResourceManager.GetString("VirusDetectionWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DocuBoard EinstellungenApp ähnelt.
        /// </summary>
        public static string ixvivo_settings {
            get {
                return ResourceManager.GetString("ixvivo-settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geben Sie hier Ihre öffentliche IP-Adresse ein ähnelt.
        /// </summary>
        public static string VlanIpManagementView_EnterPublicIp {
            get {
                return ResourceManager.GetString("VlanIpManagementView_EnterPublicIp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Private IP-Adresse ähnelt.
        /// </summary>
        public static string VlanIpManagementView_PrivateIpAddress {
            get {
                return ResourceManager.GetString("VlanIpManagementView_PrivateIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffentliche IP-Adresse ähnelt.
        /// </summary>
        public static string VlanIpManagementView_PublicIpAddress {
            get {
                return ResourceManager.GetString("VlanIpManagementView_PublicIpAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es stehen ungespeicherte Änderungen aus..
        ///Um die Übersicht mit den aktuellen Daten anzuzeigen, müssen diese gespeichert werden..
        ///Möchten Sie die Änderungen jetzt speichern? ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_OpenIpOverview_Es_stehen_ungespeicherte_Änderungen_aus__0_Um_die_Übersicht_mit_den_aktuellen_Daten_anzuzeigen_müssen_diese_gespeichert_werden__0_Möchten_Sie_die_Änderungen_jetzt_speichern_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_OpenIpOverview_Es_stehen_ungespeicherte_Änderungen_aus" +
                        "__0_Um_die_Übersicht_mit_den_aktuellen_Daten_anzuzeigen_müssen_diese_gespeicher" +
                        "t_werden__0_Möchten_Sie_die_Änderungen_jetzt_speichern_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die IP-Adressen wurden erfolgreich gespeichert ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_Save_Die_IP_Adressen_wurden_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_Save_Die_IP_Adressen_wurden_erfolgreich_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Private IP-Adresse für das VLAN wurde erfolgreich gespeichert. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_Save_Die_Private_IP_Adresse_für_das_VLAN_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_Save_Die_Private_IP_Adresse_für_das_VLAN_wurde_erfol" +
                        "greich_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Netzwerkgeräte gefunden. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_SynchronizeDiscoveryObjects__0__Netzwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_SynchronizeDiscoveryObjects__0__Netzwerkgeräte_gefun" +
                        "den_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden {0} gescannte Netzwerkgeräte im IP-Bereich gefunden und zur Liste zum Speichern hinzugefügt. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Es_wurden__0__gescannte_Netzwerkgeräte_im_IP_Bereich_gefunden_und_zur_Liste_zum_Speichern_hinzugefügt_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Es_wurden__0__gescannte_" +
                        "Netzwerkgeräte_im_IP_Bereich_gefunden_und_zur_Liste_zum_Speichern_hinzugefügt_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Im IP-Bereich des VLANs wurden keine gescannten Netzwerkgeräte gefunden. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Im_IP_Bereich_des_VLANs_wurden_keine_gescannten_Netzwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Im_IP_Bereich_des_VLANs_w" +
                        "urden_keine_gescannten_Netzwerkgeräte_gefunden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Netwerkgeräte gefunden. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Keine_Netwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Keine_Netwerkgeräte_gefun" +
                        "den_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Geräte aus Netzwerkscan.. ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Lade_Geräte_aus_Netzwerkscan____ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_SynchronizeDiscoveryObjects_Lade_Geräte_aus_Netzwerks" +
                        "can____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Obere IP-Grenze ähnelt.
        /// </summary>
        public static string VlanOverviewView_ObereIPGrenze {
            get {
                return ResourceManager.GetString("VlanOverviewView_ObereIPGrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subnetmask ähnelt.
        /// </summary>
        public static string VlanOverviewView_SubnetMask {
            get {
                return ResourceManager.GetString("VlanOverviewView_SubnetMask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Untere IP-Grenze ähnelt.
        /// </summary>
        public static string VlanOverviewView_UntereIPGrenze {
            get {
                return ResourceManager.GetString("VlanOverviewView_UntereIPGrenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VLAN ID ähnelt.
        /// </summary>
        public static string VlanOverviewView_VlanID {
            get {
                return ResourceManager.GetString("VlanOverviewView_VlanID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_Columns_Name {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_Columns_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Obere IP-Grenze ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_Columns_Obere_IP_Grenze {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_Columns_Obere_IP_Grenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Subnetmaske ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_Columns_Subnetmaske {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_Columns_Subnetmaske", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Untere IP-Grenze ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_Columns_Untere_IP_Grenze {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_Columns_Untere_IP_Grenze", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VLAN ID ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_Columns_VLAN_ID {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_Columns_VLAN_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VLan hinzufügen ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLan_hinzufügen {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLan_hinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreiben Sie Ihr VLAN hier ähnelt.
        /// </summary>
        public static string VLanSettingsView_BeschreibenSieIhrVLANHier {
            get {
                return ResourceManager.GetString("VLanSettingsView_BeschreibenSieIhrVLANHier", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die obere IP-Grenze ein ähnelt.
        /// </summary>
        public static string VLanSettingsView_BitteTragenSieDieObereIPGrenzeEin {
            get {
                return ResourceManager.GetString("VLanSettingsView_BitteTragenSieDieObereIPGrenzeEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die Subnetmaske ein ähnelt.
        /// </summary>
        public static string VLanSettingsView_BitteTragenSieDieSubnetMaskeEin {
            get {
                return ResourceManager.GetString("VLanSettingsView_BitteTragenSieDieSubnetMaskeEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die untere IP-Grenze ein ähnelt.
        /// </summary>
        public static string VLanSettingsView_BitteTragenSieDieUntereIPGrenzeEin {
            get {
                return ResourceManager.GetString("VLanSettingsView_BitteTragenSieDieUntereIPGrenzeEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte tragen Sie die VLAN ID ein ähnelt.
        /// </summary>
        public static string VLanSettingsView_BitteTragenSieDieVLANIDEin {
            get {
                return ResourceManager.GetString("VLanSettingsView_BitteTragenSieDieVLANIDEin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kundenzuweisung ähnelt.
        /// </summary>
        public static string VLanSettingsView_CustomerAssignment {
            get {
                return ResourceManager.GetString("VLanSettingsView_CustomerAssignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Bereich ähnelt.
        /// </summary>
        public static string VLanSettingsView_IPBereich {
            get {
                return ResourceManager.GetString("VLanSettingsView_IPBereich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht Inventarisiert ähnelt.
        /// </summary>
        public static string VLanSettingsView_ShowNotInventoried {
            get {
                return ResourceManager.GetString("VLanSettingsView_ShowNotInventoried", resourceCulture);
            }
        }
    }
}
