namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryGroupTreeItemViewModel_ActiveDirectoryGroupTreeItemViewModel_GruppeLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.ahT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie wollen die Gruppe &quot;{0}&quot; inklusive aller Unterasten
        ///wirklich unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string ActiveDirectoryGroupTreeItemViewModel_DeleteGroup_LöscheGruppe {
            get {
				return ResourceManager.GetString(beltetra.iid.aht(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzeigename ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Anzeigename {
            get {
                return ResourceManager.GetString( beltetra.iid.ahU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bad password time ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Bad_password_time {
            get {
				return ResourceManager.GetString(beltetra.iid.ahu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerkontensteuerung ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Benutzerkontensteuerung {
            get {
                return ResourceManager.GetString(beltetra.iid.ahV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Beschreibung {
            get {
				return ResourceManager.GetString(beltetra.iid.ahv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Codeseite ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Codeseite {
            get {
                return ResourceManager.GetString(beltetra.iid.ahW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt am ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Erstellt_am {
            get {
				return ResourceManager.GetString(beltetra.iid.ahw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Falsche Passworteingaben ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Falsche_Passworteingaben {
            get {
                return ResourceManager.GetString(beltetra.iid.ahX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geändert am ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Geändert_am {
            get {
				return ResourceManager.GetString(beltetra.iid.ahx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Instanztyp ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Instanztyp {
            get {
                return ResourceManager.GetString(beltetra.iid.ahY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konto läuft ab ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Konto_läuft_ab {
            get {
				return ResourceManager.GetString(beltetra.iid.ahy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konto verfällt am ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Konto_verfällt_am {
            get {
                return ResourceManager.GetString(beltetra.iid.ahZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ländercode ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Ländercode {
            get {
				return ResourceManager.GetString(beltetra.iid.ahz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mitglied von ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Mitglied_von {
            get {
                return ResourceManager.GetString(beltetra.iid.aIA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt GUID ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Objekt_GUID {
            get {
				return ResourceManager.GetString(beltetra.iid.aIa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt Sid ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Objekt_Sid {
            get {
                return ResourceManager.GetString(beltetra.iid.aIB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objektkategorie ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Objektkategorie {
            get {
				return ResourceManager.GetString(beltetra.iid.aIb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objektklasse ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Objektklasse {
            get {
                return ResourceManager.GetString(beltetra.iid.aIC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort Alter ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Passwort_Alter {
            get {
				return ResourceManager.GetString(beltetra.iid.aIc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sperrzeit ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_Sperrzeit {
            get {
                return ResourceManager.GetString(beltetra.iid.aID(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USN Erstellt ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_USN_Erstellt {
            get {
				return ResourceManager.GetString(beltetra.iid.aId(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die USN Geändert ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsRootTreeItemViewModel_Columns_USN_Geändert {
            get {
                return ResourceManager.GetString(beltetra.iid.aIE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InetOrgPerson löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsTreeItemViewModel_ActiveDirectoryInetOrgPersonsTreeItemViewModel_InetOrgPersonLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InetOrgPerson löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsTreeItemViewModel_DeleteInetOrgPerson_InetOrgPersonLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die InetOrgPerson &quot;{0}&quot; wirklich
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string ActiveDirectoryInetOrgPersonsTreeItemViewModel_DeleteInetOrgPerson_WollenSieDieseInetOrgPersonWirklichUnwiederruflichLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Administratorenanmeldung ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_Administratorenanmeldung {
            get {
                return ResourceManager.GetString(beltetra.iid.aIG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domäne ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_Domäne {
            get {
				return ResourceManager.GetString(beltetra.iid.aIg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_Nutzername {
            get {
                return ResourceManager.GetString(beltetra.iid.aIH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name und Passwort speichern ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_NutzernameUndPasswortSpeichern {
            get {
				return ResourceManager.GetString(beltetra.iid.aIh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfen ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_Prüfen {
            get {
                return ResourceManager.GetString(beltetra.iid.aII(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wieso kann ich mich nicht anmelden ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginView_WiesoKannIchMichNichtAnmelden {
            get {
				return ResourceManager.GetString(beltetra.iid.aIi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authentifizierung ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginViewModel_ActiveDirectoryLoginViewModel_Authentifizierung {
            get {
                return ResourceManager.GetString(beltetra.iid.aIJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung, die Domäne stimmt nicht mit früheren
        ///Inventarisierungen bei diesem Kunden überein. ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginViewModel_CheckCredentials_AchtungDieDomäneStimmtNichtMitFrüherenInventarisierungenBeiDiesemKundenÜberein {
            get {
				return ResourceManager.GetString(beltetra.iid.aIj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Domäne stimmt nicht mit dem Kunden überein. ähnelt.
        /// </summary>
        public static string ActiveDirectoryLoginViewModel_CheckCredentials_DomäneStimmtNichtMitDemKundenÜberein {
            get {
                return ResourceManager.GetString(beltetra.iid.aIK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Principal löschen ähnelt.
        /// </summary>
        public static string ActiveDirectorySecurityPrincipalTreeItemViewModel_ActiveDirectorySecurityPrincipalTreeItemViewModel_PrincipalLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Principal löschen ähnelt.
        /// </summary>
        public static string ActiveDirectorySecurityPrincipalTreeItemViewModel_DeletePrincipal_PrincipalLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den Principal &quot;{0}&quot; wirklich
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string ActiveDirectorySecurityPrincipalTreeItemViewModel_DeletePrincipal_WollenSieDiesenPrincipalWirklichUnwiederruflichLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD Einstellungen ähnelt.
        /// </summary>
        public static string ActiveDirectorySettingsView_ActiveDirectoryEinstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computer, die seit {0} Tagen nicht mehr zum Anmelden genutzt
        ///wurden, werden im AD markiert ähnelt.
        /// </summary>
        public static string ActiveDirectorySettingsView_ComputerDieSeitXTageNichtMehrZumAnmeldenGenutztWurdenWerdenMarkiert {
            get {
				return ResourceManager.GetString(beltetra.iid.aIm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markiere Computer nach X Tagen  ähnelt.
        /// </summary>
        public static string ActiveDirectorySettingsView_MarkiereComputerNachXTagen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Markiere User nach X Tagen ähnelt.
        /// </summary>
        public static string ActiveDirectorySettingsView_MarkiereUserNachXTagen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User die sich seit {0} Tagen nicht mehr angemeldet haben,
        ///werden im AD markiert ähnelt.
        /// </summary>
        public static string ActiveDirectorySettingsView_UserDieSichSeitXTagenNichtMehrAngemeldetHabenWerdenMarkiert {
            get {
                return ResourceManager.GetString(beltetra.iid.aIO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory Struktur ähnelt.
        /// </summary>
        public static string ActiveDirectoryTreeView_ActiveDirectoryStruktur {
            get {
				return ResourceManager.GetString(beltetra.iid.aIo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD-Informationen ähnelt.
        /// </summary>
        public static string ActiveDirectoryTreeView_ADInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Abteilung ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_Columns_Abteilung {
            get {
				return ResourceManager.GetString(beltetra.iid.aIp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AccountAblaufdatum ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_Columns_AccountAblaufdatum {
            get {
                return ResourceManager.GetString(beltetra.iid.aIQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ist Administrator ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_Columns_IstAdministrator {
            get {
				return ResourceManager.GetString(beltetra.iid.aIq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Passwortänderung ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_Columns_LetztePasswortänderung {
            get {
                return ResourceManager.GetString(beltetra.iid.aIR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Löschen des Users aufgetreten:
        ///0{1} ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_DeleteAllChildren_EsIstFolgenderFehlerBeimLöschenDerActiveDirectoryUserAufgetreten01 {
            get {
				return ResourceManager.GetString(beltetra.iid.aIr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppen anzeigen ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserTreeItemViewModel_ActiveDirectoryUserTreeItemViewModel_GruppenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserTreeItemViewModel_ActiveDirectoryUserTreeItemViewModel_UserLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lösche User ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserTreeItemViewModel_DeleteUser_LöscheUser {
            get {
                return ResourceManager.GetString(beltetra.iid.aIT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie diesen User &quot;{0}&quot; wirklich
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserTreeItemViewModel_DeleteUser_WollenSieDiesenUserWirklichUnwiederruflichLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volume löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryVolumeTreeItemViewModel_ActiveDirectoryVolumeTreeItemViewModel_VolumeLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Volume löschen ähnelt.
        /// </summary>
        public static string ActiveDirectoryVolumeTreeItemViewModel_DeleteVolume_VolumeLöschen {
            get {
				return ResourceManager.GetString(beltetra.iid.aIu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie dieses Volume &quot;{0}&quot; wirklich
        ///unwiederruflich löschen? ähnelt.
        /// </summary>
        public static string ActiveDirectoryVolumeTreeItemViewModel_DeleteVolume_WollenSieDiesesVolumeWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschter Check ähnelt.
        /// </summary>
        public static string ActivityFeedViewModel_GetNameStringForParentObject_Gelöschter_Check {
            get {
				return ResourceManager.GetString(beltetra.iid.aIv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschter Job ähnelt.
        /// </summary>
        public static string ActivityFeedViewModel_GetNameStringForParentObject_Gelöschter_Job {
            get {
                return ResourceManager.GetString(beltetra.iid.aIW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschter Nutzer ähnelt.
        /// </summary>
        public static string ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Nutzer {
            get {
				return ResourceManager.GetString(beltetra.iid.aIw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gelöschter Web-Account ähnelt.
        /// </summary>
        public static string ActivityFeedViewModel_LoadDeletedUserEntries_Gelöschter_Web_Account {
            get {
                return ResourceManager.GetString(beltetra.iid.aIX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD-Geräte konnten nicht geladen werden ähnelt.
        /// </summary>
        public static string AD_Geraete_konnten_nicht_geladen_werden {
            get {
				return ResourceManager.GetString(beltetra.iid.aIx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adaptec CLI path ähnelt.
        /// </summary>
        public static string Adaptec_CLI_path {
            get {
                return ResourceManager.GetString(beltetra.iid.aIY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern des Antivirus-Sensors. ähnelt.
        /// </summary>
        public static string AddAntivirus_FehlerBeimSpeichernDesAntivirusSensors {
            get {
				return ResourceManager.GetString(beltetra.iid.aIy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlermeldung_hinzufuegen ähnelt.
        /// </summary>
        public static string AddAvSensorNameViewModel_IsAntiVirView_Fehlermeldung_hinzufuegen {
            get {
                return ResourceManager.GetString(beltetra.iid.aIZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server hinzufügen ähnelt.
        /// </summary>
        public static string AddCometServerViewModel_AddServer {
            get {
				return ResourceManager.GetString(beltetra.iid.aIz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Erstellen des neuen Standorts ist ein unbekannter Fehler
        ///aufgetreten. ähnelt.
        /// </summary>
        public static string AddCustomerSiteViewModel_Add_BeimErstellenDesNeuenStandortsIstEinUnbekannterFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.aiA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Erstellen des neuen Standorts ist folgender Fehler
        ///aufgetreten:
        ///0{1} ähnelt.
        /// </summary>
        public static string AddCustomerSiteViewModel_Add_BeimErstellenDesNeuenStandortsIstFolgenderFehlerAufgetreten01 {
            get {
				return ResourceManager.GetString(beltetra.iid.aia(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Standort ähnelt.
        /// </summary>
        public static string AddCustomerSiteViewModel_AddCustomerSiteViewModel_NeuerStandort {
            get {
                return ResourceManager.GetString(beltetra.iid.aiB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anleitung zur Einrichtung  ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_Anleitung_zur_Einrichtung_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aib(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des Kunden ist folgender Fehler aufgetreten:
        ///0{1} ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_BeimSpeichernDesKundenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aiC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die DocBee Anbindung muss auf dieser Seite nichts konfiguriert werden!  ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_Für_die_DocBee_Anbindung_muss_auf_dieser_Seite_nichts_konfiguriert_werden_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aic(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde erfolgreich angelegt. Falls Sie Kundenlisten (Black-/Whitelist) aktiv haben,
        ///werden neu angelegte Kunden unter Umständen nicht angezeigt! ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_Kunde_erfolgreich_angelegt__Falls_Sie_Kundenlisten_Black_Whitelist_aktiv_haben__werden_neu_angelegte_Kunden_unter_Umständen_nicht_angezeigt_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aiD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben nicht das Recht um Kunden anzulegen.
        ///Bitte wenden Sie sich an Ihren Administrator. ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_Sie_haben_nicht_das_Recht_um_Kunden_anzulegen__Bitte_wenden_Sie_sich_an_Ihren_Administrator_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aid(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben nicht das Recht um Kunden zu ändern. Bitte
        ///wenden Sie sich an Ihren Administrator. ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_Add_Sie_haben_nicht_das_Recht_um_Kunden_zu_aendern__Bitte_wenden_Sie_sich_an_Ihren_Administrator_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aiE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Kunde ähnelt.
        /// </summary>
        public static string AddCustomerViewModel_AddCustomerViewModel_NeuerKunde {
            get {
                return ResourceManager.GetString(beltetra.iid.aie(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ab Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_AbVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.aiF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Versionen ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_AlleVersionen {
            get {
				return ResourceManager.GetString(beltetra.iid.aif(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_BisVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.aiG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterstützte Rechner erhalten diese Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_Erlauben {
            get {
				return ResourceManager.GetString(beltetra.iid.aig(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_Name {
            get {
                return ResourceManager.GetString(beltetra.iid.aiH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neueste Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_NeuesteVersion {
            get {
				return ResourceManager.GetString(beltetra.iid.aih(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spezifische Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_SpezifischeVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.aiI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Rechner erhalten diese Version ähnelt.
        /// </summary>
        public static string AddDeploymentRuleView_Verbieten {
            get {
				return ResourceManager.GetString(beltetra.iid.aii(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Hinzufügen der Zuweisungen:
        ///0{1} ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen01 {
            get {
                return ResourceManager.GetString(beltetra.iid.aiJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Hinzufügen der Zuweisungen:
        ///0Keine Geräte ausgewählt. ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0KeineGeräte {
            get {
				return ResourceManager.GetString(beltetra.iid.aij(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Hinzufügen der Zuweisungen:
        ///0Bitte eine Regel auswählen. ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0KeinePakete {
            get {
                return ResourceManager.GetString(beltetra.iid.aiK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Hinzufügen der Zuweisungen: 
        ///0Die zu patchende Workstation wurde nicht gefunden. ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_FehlerBeimHinzufügenDerZuweisungen0ObjektNichtGefunden {
            get {
				return ResourceManager.GetString(beltetra.iid.aik(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zu patchende Workstations ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_ZuPatchendeWorkstations {
            get {
                return ResourceManager.GetString(beltetra.iid.aiL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Deployment Regel ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddDeploymentRuleViewModel_NeueDeploymentRegel {
            get {
				return ResourceManager.GetString(beltetra.iid.ail(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen zu ähnelt.
        /// </summary>
        public static string AddDevicesToCustomerSiteViewModel_AddDevicesToCustomerSiteViewModel_HinzufügenZu {
            get {
                return ResourceManager.GetString(beltetra.iid.aiM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen zu &quot;{0}&quot; ähnelt.
        /// </summary>
        public static string AddDevicesToCustomerSiteViewModel_Inizialize_HinzufügenZu0 {
            get {
				return ResourceManager.GetString(beltetra.iid.aim(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonstige ähnelt.
        /// </summary>
        public static string AddDxDiagramFormViewModel_AddDxDiagramFormViewModel_Sonstige {
            get {
                return ResourceManager.GetString(beltetra.iid.aiN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mindestens ein Diagramm mit {0} existiert bereits in der Sonstige- Kategorie. Fortfahren?ähnelt.
        /// </summary>
        public static string AddDxDiagramFormViewModel_AddDxDiagramFormViewModel_Sonstige_Duplicate_1_ {
            get {
				return ResourceManager.GetString(beltetra.iid.ain(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sonstige ähnelt.
        /// </summary>
        public static string AddDxDiagramFormViewModel_AddDxDiagramFormViewModel_Sonstige_Duplicate_2_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aiO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierweiterung ähnelt.
        /// </summary>
        public static string AddExtensionView_Dateierweiterung {
            get {
				return ResourceManager.GetString(beltetra.iid.aio(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateierweiterung einfügen ähnelt.
        /// </summary>
        public static string AddExtensionViewModel_DateierweiterungEinfügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordner mit Shapes ähnelt.
        /// </summary>
        public static string AddFolderWithShapes {
            get {
                return ResourceManager.GetString(beltetra.iid.aip(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordner mit Shapes ähnelt.
        /// </summary>
        public static string AddFolderWithShapes_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aiQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ordner mit Shapes ähnelt.
        /// </summary>
        public static string AddFolderWithShapes_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aiq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie eine neue User-Gruppe anlegen ähnelt.
        /// </summary>
        public static string AddGroupView_HierKönnenSieEineNeueUserGruppeAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe anlegen ähnelt.
        /// </summary>
        public static string AddGroupViewModel_AddGroupViewModel_GruppeAnlegen {
            get {
				return ResourceManager.GetString(beltetra.iid.air(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max 50 Zeichen ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryView_Max50Chars {
            get {
                return ResourceManager.GetString(beltetra.iid.aiS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ist ein Pflichtfeld. ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryView_NameMandatoryFieldWarning {
            get {
				return ResourceManager.GetString(beltetra.iid.ais(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skriptkategorie ändern ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SkriptKategorieÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.aiT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skriptkategorie hinzufügen ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SkriptKategorieHinzufügen {
            get {
				return ResourceManager.GetString(beltetra.iid.ait(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Skriptkategorie ähnelt.
        /// </summary>
        public static string AddMonScriptCategoryViewModel_SpeichereSkriptKategorie {
            get {
                return ResourceManager.GetString(beltetra.iid.aiU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Kundenliste ähnelt.
        /// </summary>
        public static string AddNewCustomerListViewModel_AddNewCustomerListViewModel_Neue_Kundenliste {
            get {
				return ResourceManager.GetString(beltetra.iid.aiu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiter hinzufügen ähnelt.
        /// </summary>
        public static string AddNewHelpdeskEmployeeViewModel_AddNewHelpdeskEmployeeViewModel_BearbeiterHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP Adresse eingeben ähnelt.
        /// </summary>
        public static string AddNewIpAddressView_IPAdresseEingeben {
            get {
				return ResourceManager.GetString(beltetra.iid.aiv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse hinzufügen ähnelt.
        /// </summary>
        public static string AddNewIpAddressViewModel_AddNewIpAddressViewModel_IP_Adresse_hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPAdresse hinzufügen ähnelt.
        /// </summary>
        public static string AddNewIpAddressViewModel_AddNewIpAddressViewModel_IPAdresseHinzufügen {
            get {
				return ResourceManager.GetString(beltetra.iid.aiw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Empfänger hinzufügen ähnelt.
        /// </summary>
        public static string AddNewMailRecipientViewModel_AddNewMailRecipientViewModel_EmpfängerHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Add mobile recipient ähnelt.
        /// </summary>
        public static string AddNewMobileRecipientViewModel_AddMobileRecipient {
            get {
				return ResourceManager.GetString(beltetra.iid.aix(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte einen Namen für die Vorlage eingeben ähnelt.
        /// </summary>
        public static string AddNewNotificationSettingView_BitteEinenNamenFürDieVorlageEingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.aiY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage ist Standard ähnelt.
        /// </summary>
        public static string AddNewNotificationSettingView_VorlageIstStandard {
            get {
				return ResourceManager.GetString(beltetra.iid.aiy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorlage Hinzufügen ähnelt.
        /// </summary>
        public static string AddNewNotificationSettingViewModel_AddNewNotificationSettingViewModel_VorlageHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aiZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben diese Vorlage als Standard definiert.
        ///Es kann nur eine Vorlage als Standard definiert werden.
        ///
        ///Möchten Sie wirklich diese Vorlage als Standard definieren? ähnelt.
        /// </summary>
        public static string AddNewNotificationSettingViewModel_ApplySettings_SieHabenDieseVorlageAlsStandardDefiniert0EsKannNurEineVorlageAlsStandardDefiniertWerden0MöchtenSieWirklichDieseVorlageAlsStandardDefinieren {
            get {
                return ResourceManager.GetString(beltetra.iid.aiz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardvorlage ähnelt.
        /// </summary>
        public static string AddNewNotificationSettingViewModel_ApplySettings_Standardvorlage {
            get {
				return ResourceManager.GetString(beltetra.iid.aJA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm-Shape ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_AddOrEditDxDiagramFormViewModel_Diagramm_Shape {
            get {
				return ResourceManager.GetString(beltetra.iid.aJa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm-Shape ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_AddOrEditDxDiagramFormViewModel_Diagramm_Shape_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aJB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diagramm-Shape ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_AddOrEditDxDiagramFormViewModel_Diagramm_Shape_Duplicate_2_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aJb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des  ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_Save_Beim_Speichern_des {
            get {
                return ResourceManager.GetString(beltetra.iid.aJC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des  ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_Save_Beim_Speichern_des_Duplicate_1_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aJc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern des  ähnelt.
        /// </summary>
        public static string AddOrEditDxDiagramFormViewModel_Save_Beim_Speichern_des_Duplicate_2_ {
            get {
				return ResourceManager.GetString(beltetra.iid.aJD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Richtlinie hinzufügen ähnelt.
        /// </summary>
        public static string AddPolicy {
            get {
                return ResourceManager.GetString(beltetra.iid.aJd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Step ähnelt.
        /// </summary>
        public static string AddRebootStep_NeuerStep {
            get {
                return ResourceManager.GetString(beltetra.iid.aJE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Dienst mit diesem Namen gefunden. ähnelt.
        /// </summary>
        public static string AddService_AnzeigenameNichtGefunden {
            get {
				return ResourceManager.GetString(beltetra.iid.aJe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Speichern der ausgeschlossenen Services ähnelt.
        /// </summary>
        public static string AddService_FehlerBeimSpeichernDerAusgeschlossenenServices {
            get {
                return ResourceManager.GetString(beltetra.iid.aJF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Shape hinzufügen ähnelt.
        /// </summary>
        public static string AddShape {
            get {
                return ResourceManager.GetString(beltetra.iid.aJf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_Bild {
            get {
				return ResourceManager.GetString(beltetra.iid.aJG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Default Community String ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_DefaultCommunityString {
            get {
                return ResourceManager.GetString(beltetra.iid.aJg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_Kommentar {
            get {
				return ResourceManager.GetString(beltetra.iid.aJH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kurzzeichen ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_Kurzzeichen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max 15 Zeichen ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_Max15Zeichen {
            get {
				return ResourceManager.GetString(beltetra.iid.aJI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max 50 Zeichen ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_Max50Zeichen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name und Kurzzeichen sind Pflichtfelder ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceView_NameUndKurzzeichenSindPflichtfelder {
            get {
				return ResourceManager.GetString(beltetra.iid.aJJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät ändern ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_GerätÄndern {
            get {
				return ResourceManager.GetString(beltetra.iid.aJj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerät hinzufügen ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_GerätHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Provider ändern ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_ProviderÄndern {
            get {
                return ResourceManager.GetString(beltetra.iid.aJk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Provider hinzufügen ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_AddSNMPVendorOrDeviceViewModel_ProviderHinzufügen {
            get {
				return ResourceManager.GetString(beltetra.iid.aJL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Gerät ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_Save_SpeichereGerät {
            get {
                return ResourceManager.GetString(beltetra.iid.aJl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichere Provider ähnelt.
        /// </summary>
        public static string AddSNMPVendorOrDeviceViewModel_Save_SpeichereProvider {
            get {
				return ResourceManager.GetString(beltetra.iid.aJM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausnahmeregel hinzufügen ähnelt.
        /// </summary>
        public static string AddSpecialProductSettingDialogViewModel_DisplayName_Ausnahmeregel_hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekte hinzufügen ähnelt.
        /// </summary>
        public static string AddVirtualObjectStringConverter_Convert_ObjekteHinzufügen {
            get {
				return ResourceManager.GetString(beltetra.iid.aJN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt hinzufügen ähnelt.
        /// </summary>
        public static string AddVirtualObjectStringConverter_Convert_ObjektHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name hier eintragen ähnelt.
        /// </summary>
        public static string AdministratorLoginView_BenutzernameHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domäne hier eintragen ähnelt.
        /// </summary>
        public static string AdministratorLoginView_DomäneHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort hier eintragen ähnelt.
        /// </summary>
        public static string AdministratorLoginView_PasswortHierEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AD-OU hinzufügen ähnelt.
        /// </summary>
        public static string ADOUHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.aJp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agentenbasiert ähnelt.
        /// </summary>
        public static string AgentBasedSettingsViewModel_AgentBasedSettingsViewModel_Agentenbasiert {
            get {
                return ResourceManager.GetString(beltetra.iid.aJQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der Serivce-Connector-Daten aufgetreten:
        ///0{1} ähnelt.
        /// </summary>
        public static string AgentBasedSettingsViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerSerivceConnectorDatenAufgetreten01 {
            get {
				return ResourceManager.GetString(beltetra.iid.aJq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzeroberfläche erlauben ähnelt.
        /// </summary>
        public static string AgentBenutzeroberflaecheErlauben {
            get {
				return ResourceManager.GetString(beltetra.iid.aJR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzeroberfläche erlauben ähnelt.
        /// </summary>
        public static string AgentBenutzeroberflaecheErlauben_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.aJr(), resourceCulture);
            }
        }
    }
}
