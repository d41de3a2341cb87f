namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim_Laden_der_Software_ist aehnelt.
        /// </summary>
        public static string BeimLadenDerSoftwareIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("BeimLadenDerSoftwareIstFolgenderFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Standorte ist folgender Fehler aufgetreten:
        ///{0} ähnelt.
        /// </summary>
        public static string BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimLadenDerStandorteIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim_Laden_der_verfuegbaren_Jobs_ist_folgender_Fehler_aufgetreten_01 aehnelt.
        /// </summary>
        public static string BeimLadenDerVerfügbarenJobsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimLadenDerVerfügbarenJobsIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim_Laden_von_wichtigen_Abgleichdaten_ist_ein_Fehler_aufgetreten_01 aehnelt.
        /// </summary>
        public static string BeimLadenVonWichtigenAbgleichdatenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimLadenVonWichtigenAbgleichdatenIstEinFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Checks ist folgender Fehler aufgetreten:
        ///{0} ähnelt.
        /// </summary>
        public static string BeimSpeichernDerChecksIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString("BeimSpeichernDerChecksIstFolgenderFehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Standorte ist folgender Fehler aufgetreten:
        ///{0} ähnelt.
        /// </summary>
        public static string BeimSpeichernDerStandorteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimSpeichernDerStandorteIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern ist folgender Fehler aufgetreten		 e:
        ///{0} ähnelt.
        /// </summary>
        public static string BeimSpeichernIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimSpeichernIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigungseinstellungen ähnelt.
        /// </summary>
        public static string Benachrichtigungseinstellungen {
            get {
                return ResourceManager.GetString("Benachrichtigungseinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string Benutzer {
            get {
                return ResourceManager.GetString("Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer_bei_Virenfund_benachrichtigen ähnelt.
        /// </summary>
        public static string Benutzer_bei_Virenfund_benachrichtigen {
            get {
                return ResourceManager.GetString("Benutzer_bei_Virenfund_benachrichtigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string Benutzername {
            get {
                return ResourceManager.GetString("Benutzername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer_zur_Freigabe ähnelt.
        /// </summary>
        public static string BenutzerZuFreigabe {
            get {
                return ResourceManager.GetString("BenutzerZuFreigabe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereiche ähnelt.
        /// </summary>
        public static string Bereiche {
            get {
                return ResourceManager.GetString("Bereiche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereiche_zum_Uebernehmen_auswaehlen ähnelt.
        /// </summary>
        public static string BereicheZumÜbernehmenAuswählen {
            get {
                return ResourceManager.GetString("BereicheZumÜbernehmenAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung ähnelt.
        /// </summary>
        public static string Beschreibung {
            get {
                return ResourceManager.GetString("Beschreibung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung_Own ähnelt.
        /// </summary>
        public static string Beschreibung_Own {
            get {
                return ResourceManager.GetString("Beschreibung_Own", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestehenden_Account_eintragen ähnelt.
        /// </summary>
        public static string BestehendenAccountEintragen {
            get {
                return ResourceManager.GetString("BestehendenAccountEintragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestehenden_G_DATA_Business_Account_importieren ähnelt.
        /// </summary>
        public static string BestehendenGDATABusinessAccountImportieren {
            get {
                return ResourceManager.GetString("BestehendenGDATABusinessAccountImportieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betafilter ähnelt.
        /// </summary>
        public static string BetaFilter {
            get {
                return ResourceManager.GetString("BetaFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betrachten ähnelt.
        /// </summary>
        public static string Betrachten {
            get {
                return ResourceManager.GetString("Betrachten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreff ähnelt.
        /// </summary>
        public static string Betreff {
            get {
                return ResourceManager.GetString("Betreff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betreuer ähnelt.
        /// </summary>
        public static string Betreuer {
            get {
                return ResourceManager.GetString("Betreuer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssysteme_hinzufuegen ähnelt.
        /// </summary>
        public static string BetriebssystemeHinzufügen {
            get {
                return ResourceManager.GetString("BetriebssystemeHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betroffene_Updates ähnelt.
        /// </summary>
        public static string Betroffene_Updates {
            get {
                return ResourceManager.GetString("Betroffene_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild_hochladen ähnelt.
        /// </summary>
        public static string BildHochladen {
            get {
                return ResourceManager.GetString("BildHochladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bild_laden ähnelt.
        /// </summary>
        public static string BildLaden {
            get {
                return ResourceManager.GetString("BildLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        public static string Bis {
            get {
                return ResourceManager.GetString("Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender_Alle_Kunden_aus_DB_loeschen_wenn_kein_Kunde_in_GravityZone ähnelt.
        /// </summary>
        public static string Bitdefender_Alle_Kunden_aus_DB_loeschen_wenn_kein_Kunde_in_GravityZone {
            get {
                return ResourceManager.GetString("Bitdefender_Alle_Kunden_aus_DB_loeschen_wenn_kein_Kunde_in_GravityZone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender_API_Key ähnelt.
        /// </summary>
        public static string Bitdefender_API_Key {
            get {
                return ResourceManager.GetString("Bitdefender_API_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender_API_URL ähnelt.
        /// </summary>
        public static string Bitdefender_API_Url {
            get {
                return ResourceManager.GetString("Bitdefender_API_Url", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmeldeinformationen ähnelt.
        /// </summary>
        public static string Bitdefender_AuthenticationInfoHeader {
            get {
                return ResourceManager.GetString("Bitdefender_AuthenticationInfoHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmensname ähnelt.
        /// </summary>
        public static string Bitdefender_Company {
            get {
                return ResourceManager.GetString("Bitdefender_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmensinformationen ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyDetailsHeader {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyDetailsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmensart ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyGrid_CompanyType {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyGrid_CompanyType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzschlüssel ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyGrid_LicenseKey {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyGrid_LicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltung ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyGrid_Managed {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyGrid_Managed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zahlungsplan ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyGrid_PaymentPlan {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyGrid_PaymentPlan", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die wählen Sie eine Funktion ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyLicense_Function {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyLicense_Function", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auswahl ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyLicense_Selection {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyLicense_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier können Sie auswählen, welchem bereits bestehenden Kunden sie eine Lizenz zuweisen wollen ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyLicensing_SelectCustomer {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyLicensing_SelectCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzierung ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyLicensingHeader {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyLicensingHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungskontakt ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyManagementContactHeader {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyManagementContactHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltungsrechte ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyManagementRightsHeader {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyManagementRightsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überblick ähnelt.
        /// </summary>
        public static string Bitdefender_CompanyReview_Header {
            get {
                return ResourceManager.GetString("Bitdefender_CompanyReview_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Support ähnelt.
        /// </summary>
        public static string Bitdefender_CompanySettings_PartnerCanSupport {
            get {
                return ResourceManager.GetString("Bitdefender_CompanySettings_PartnerCanSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarantäne ansehen ähnelt.
        /// </summary>
        public static string Bitdefender_CompanySettings_PartnerCanViewQuarantine {
            get {
                return ResourceManager.GetString("Bitdefender_CompanySettings_PartnerCanViewQuarantine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier_können_Sie_ein_bereits_in_der_GravityZone_angelegtes_Unternehmen_ganz_einfach_hinzufügen. ähnelt.
        /// </summary>
        public static string Bitdefender_Hier_koennen_Sie_ein_bereits_in_der_GravityZone_angelegtes_Unternehmen_ganz_einfach_hinzufuegen {
            get {
                return ResourceManager.GetString("Bitdefender_Hier_koennen_Sie_ein_bereits_in_der_GravityZone_angelegtes_Unternehmen_ganz" +
                        "_einfach_hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information zum Installationspaket ähnelt.
        /// </summary>
        public static string Bitdefender_Information_zum_Installationspaket {
            get {
                return ResourceManager.GetString("Bitdefender_Information_zum_Installationspaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationspaket ähnelt.
        /// </summary>
        public static string Bitdefender_Installationspaket {
            get {
                return ResourceManager.GetString("Bitdefender_Installationspaket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzerkonto sperren ähnelt.
        /// </summary>
        public static string Bitdefender_LockAccountOption {
            get {
                return ResourceManager.GetString("Bitdefender_LockAccountOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vertragskontakt ähnelt.
        /// </summary>
        public static string Bitdefender_MDRContactInfoHeader {
            get {
                return ResourceManager.GetString("Bitdefender_MDRContactInfoHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die_API_benoetigt_ein_Partnerkonto. ähnelt.
        /// </summary>
        public static string Bitdefender_Note_APIRequiresPartner {
            get {
                return ResourceManager.GetString("Bitdefender_Note_APIRequiresPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die_Sperrung_eines_Kontos_das_automatisch_verwaltet_wird_kann_zu_Inkonsistenzen_fuehren. ähnelt.
        /// </summary>
        public static string Bitdefender_Note_LockAccountOption {
            get {
                return ResourceManager.GetString("Bitdefender_Note_LockAccountOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie können erst Geräte bereitstellen, nachdem der bereits angelegte Kunde MDR aktiviert hat. Im Anschluss, ist es möglich Geräte bereitzustellen. ähnelt.
        /// </summary>
        public static string Bitdefender_Note_MDRConfigMissing {
            get {
                return ResourceManager.GetString("Bitdefender_Note_MDRConfigMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellen_Sie_sicher_dass_die_90_Tage_ueber_die_Benutzerschnittstelle_eingestellt_werden. ähnelt.
        /// </summary>
        public static string Bitdefender_Note_PasswordExpiration {
            get {
                return ResourceManager.GetString("Bitdefender_Note_PasswordExpiration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn_die_2FA_beim_naechsten_Mal_aktiviert_wird_werden_Sie_auch_aufgefordert_sie_zu_skippen_das_koennen_Sie_hier_festlegen. ähnelt.
        /// </summary>
        public static string Bitdefender_Note_TwoFactor {
            get {
                return ResourceManager.GetString("Bitdefender_Note_TwoFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur nicht mit der GravityZone übereinstimmende Kunden anzeigen ähnelt.
        /// </summary>
        public static string Bitdefender_Nur_nicht_mit_der_GravityZone_übereinstimmende_Kunden_anzeigen {
            get {
                return ResourceManager.GetString("Bitdefender_Nur_nicht_mit_der_GravityZone_übereinstimmende_Kunden_anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partner ähnelt.
        /// </summary>
        public static string Bitdefender_PartnerDetailsHeader {
            get {
                return ResourceManager.GetString("Bitdefender_PartnerDetailsHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partnerinformationen ähnelt.
        /// </summary>
        public static string Bitdefender_PartnerInformation {
            get {
                return ResourceManager.GetString("Bitdefender_PartnerInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nutzerkonto ähnelt.
        /// </summary>
        public static string Bitdefender_PartnerUserAccountHeader {
            get {
                return ResourceManager.GetString("Bitdefender_PartnerUserAccountHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gültigkeitsdauer von Passwort begrenzen ähnelt.
        /// </summary>
        public static string Bitdefender_PasswordExpiration_90Days {
            get {
                return ResourceManager.GetString("Bitdefender_PasswordExpiration_90Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwortablauf ähnelt.
        /// </summary>
        public static string Bitdefender_PasswordExpirationHeader {
            get {
                return ResourceManager.GetString("Bitdefender_PasswordExpirationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch die Verwendung von 2FA für Ihren Bitdefender-Account wird die Sicherheit erhöht, da Sie sich bei jedem Login zusätzlich mit Ihrem Handy authentifizieren müssen. Die Anzahl der Tage, in den 2FA übersprungen werden kann, ist änderbar (max. 3 Tage). Um von dieser Funktion zu profitieren muss die Google-Authenticator-App installiert sein. ähnelt.
        /// </summary>
        public static string Bitdefender_Review_2FA {
            get {
                return ResourceManager.GetString("Bitdefender_Review_2FA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 2FA-Skip-Zeitraum ähnelt.
        /// </summary>
        public static string Bitdefender_Review_2FATimeFrame {
            get {
                return ResourceManager.GetString("Bitdefender_Review_2FATimeFrame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kontonsperrung ähnelt.
        /// </summary>
        public static string Bitdefender_Review_AccountLock {
            get {
                return ResourceManager.GetString("Bitdefender_Review_AccountLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authentifizierung ähnelt.
        /// </summary>
        public static string Bitdefender_Review_AuthenticationHeader {
            get {
                return ResourceManager.GetString("Bitdefender_Review_AuthenticationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unternehmensinformationen ähnelt.
        /// </summary>
        public static string Bitdefender_Review_CompanyDetails {
            get {
                return ResourceManager.GetString("Bitdefender_Review_CompanyDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfung und Bestätigung ähnelt.
        /// </summary>
        public static string Bitdefender_Review_ConfirmationCheck {
            get {
                return ResourceManager.GetString("Bitdefender_Review_ConfirmationCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigung ähnelt.
        /// </summary>
        public static string Bitdefender_Review_ConfirmationHeader {
            get {
                return ResourceManager.GetString("Bitdefender_Review_ConfirmationHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lizenzierung ähnelt.
        /// </summary>
        public static string Bitdefender_Review_LicensingHeader {
            get {
                return ResourceManager.GetString("Bitdefender_Review_LicensingHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Funktion part des ausgewählten Lizenzpaketes ähnelt.
        /// </summary>
        public static string Bitdefender_Review_PackageFunction {
            get {
                return ResourceManager.GetString("Bitdefender_Review_PackageFunction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwortablaufdatum ähnelt.
        /// </summary>
        public static string Bitdefender_Review_PasswordExpiry {
            get {
                return ResourceManager.GetString("Bitdefender_Review_PasswordExpiry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewähltes Lizenzpaket ähnelt.
        /// </summary>
        public static string Bitdefender_Review_SelectedPackage {
            get {
                return ResourceManager.GetString("Bitdefender_Review_SelectedPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwei-Faktor-Authentifizierung ähnelt.
        /// </summary>
        public static string Bitdefender_TwoFactorSettingOption {
            get {
                return ResourceManager.GetString("Bitdefender_TwoFactorSettingOption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwei-Faktor-Authentifizierung überspringen für ähnelt.
        /// </summary>
        public static string Bitdefender_TwoFactorSkipPeriodSetting {
            get {
                return ResourceManager.GetString("Bitdefender_TwoFactorSkipPeriodSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird verknüft mit ähnelt.
        /// </summary>
        public static string Bitdefender_Wird_verknuepft_mit {
            get {
                return ResourceManager.GetString("Bitdefender_Wird_verknuepft_mit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender-_Unternehmen_hinzufuegen ähnelt.
        /// </summary>
        public static string BitdefenderAddCompany {
            get {
                return ResourceManager.GetString("BitdefenderAddCompany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender ähnelt.
        /// </summary>
        public static string BitdefenderDashboardTitle {
            get {
                return ResourceManager.GetString("BitdefenderDashboardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitdefender__Partner_registrieren ähnelt.
        /// </summary>
        public static string BitdefenderRegisterPartner {
            get {
                return ResourceManager.GetString("BitdefenderRegisterPartner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geplante_Änderungen ähnelt.
        /// </summary>
        public static string BitlockerChangesView_GeplanteÄnderungen {
            get {
                return ResourceManager.GetString("BitlockerChangesView_GeplanteÄnderungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitlocker_Konfiguration ähnelt.
        /// </summary>
        public static string BitlockerDashboardConfigurationViewModel_BitlockerDashboardConfigurationViewModel_BitlockerKonfiguration {
            get {
                return ResourceManager.GetString("BitlockerDashboardConfigurationViewModel_BitlockerDashboardConfigurationViewModel_Bitlock" +
                        "erKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Teilweise_verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerLockedPercentageTextConverter_Convert_TeilweiseVerschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerLockedPercentageTextConverter_Convert_TeilweiseVerschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unverschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerLockedPercentageTextConverter_Convert_Unverschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerLockedPercentageTextConverter_Convert_Unverschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Voll_verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerLockedPercentageTextConverter_Convert_VollVerschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerLockedPercentageTextConverter_Convert_VollVerschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitlocker-Schlüssel-ID ähnelt.
        /// </summary>
        public static string BitlockerManagementView_BitlockerKeyId {
            get {
                return ResourceManager.GetString("BitlockerManagementView_BitlockerKeyId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerManagementView_BitlockerStatus {
            get {
                return ResourceManager.GetString("BitlockerManagementView_BitlockerStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt_inventarisiert ähnelt.
        /// </summary>
        public static string BitlockerManagementView_FirstInventoriedAt {
            get {
                return ResourceManager.GetString("BitlockerManagementView_FirstInventoriedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Damit Änderungen übernommen werden können muss bei dem jeweiligen Windows-Gerät ein Neustart ausgeführt werden. ähnelt.
        /// </summary>
        public static string BitlockerManagementView_HintText {
            get {
                return ResourceManager.GetString("BitlockerManagementView_HintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Geräte ähnelt.
        /// </summary>
        public static string BitlockerManagementView_KeineGeräte {
            get {
                return ResourceManager.GetString("BitlockerManagementView_KeineGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Notebooks ähnelt.
        /// </summary>
        public static string BitlockerManagementView_KeineNotebooks {
            get {
                return ResourceManager.GetString("BitlockerManagementView_KeineNotebooks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine_Workstations ähnelt.
        /// </summary>
        public static string BitlockerManagementView_KeineWorkstations {
            get {
                return ResourceManager.GetString("BitlockerManagementView_KeineWorkstations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zuletzt_bearbeitet ähnelt.
        /// </summary>
        public static string BitlockerManagementView_LastInventoriedAt {
            get {
                return ResourceManager.GetString("BitlockerManagementView_LastInventoriedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BitLocker-Wiederherstellungsschlüssel ähnelt.
        /// </summary>
        public static string BitlockerManagementView_RecoveryKey {
            get {
                return ResourceManager.GetString("BitlockerManagementView_RecoveryKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Über_RDP_verbinden ähnelt.
        /// </summary>
        public static string BitlockerManagementView_ÜberRDPVerbinden {
            get {
                return ResourceManager.GetString("BitlockerManagementView_ÜberRDPVerbinden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitlocker ähnelt.
        /// </summary>
        public static string BitlockerManagementViewModel_BitlockerManagementViewModel_Bitlocker {
            get {
                return ResourceManager.GetString("BitlockerManagementViewModel_BitlockerManagementViewModel_Bitlocker", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die kein_TPM_Modul_vorhanden ähnelt.
        /// </summary>
        public static string BitlockerManagementViewModel_Load_KeinTPMModulVorhanden {
            get {
                return ResourceManager.GetString("BitlockerManagementViewModel_Load_KeinTPMModulVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TPM-Modul_vorhanden_und_aktiviert ähnelt.
        /// </summary>
        public static string BitlockerManagementViewModel_Load_TPMModulVorhanden {
            get {
                return ResourceManager.GetString("BitlockerManagementViewModel_Load_TPMModulVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string BitlockerManagementViewModel_Load_Unbekannt {
            get {
                return ResourceManager.GetString("BitlockerManagementViewModel_Load_Unbekannt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht_Verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerStatusToStringConverter_Convert_NichtVerschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerStatusToStringConverter_Convert_NichtVerschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerStatusToStringConverter_Convert_Verschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerStatusToStringConverter_Convert_Verschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verschlüsselt_und_freigeschaltet ähnelt.
        /// </summary>
        public static string BitlockerStatusToStringConverter_Convert_VerschlüsseltUndFreigeschaltet {
            get {
                return ResourceManager.GetString("BitlockerStatusToStringConverter_Convert_VerschlüsseltUndFreigeschaltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BitlockerManagement ähnelt.
        /// </summary>
        public static string BitlockerViewModel_BitlockerViewModel_BitlockerManagement {
            get {
                return ResourceManager.GetString("BitlockerViewModel_BitlockerViewModel_BitlockerManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TPM_und_PIN ähnelt.
        /// </summary>
        public static string BitlockerViewModel_SetAuthentication_TPMUndPin {
            get {
                return ResourceManager.GetString("BitlockerViewModel_SetAuthentication_TPMUndPin", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Komplett_verschlüsselt ähnelt.
        /// </summary>
        public static string BitlockerViewModel_SetProtectionStatus_KomplettVerschlüsselt {
            get {
                return ResourceManager.GetString("BitlockerViewModel_SetProtectionStatus_KomplettVerschlüsselt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte_eigenen_Namen_fuer_den_Hersteller_eingeben! ähnelt.
        /// </summary>
        public static string BitteEinenNamenFürDenHerstellerEingeben {
            get {
                return ResourceManager.GetString("BitteEinenNamenFürDenHerstellerEingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte_eigenen_Namen_fuer_die_Kategorie_eingeben! ähnelt.
        /// </summary>
        public static string BitteEinenNamenFürDieKategorieEingeben {
            get {
                return ResourceManager.GetString("BitteEinenNamenFürDieKategorieEingeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ein ähnelt.
        /// </summary>
        public static string BooleanToOnOffConverter_Convert_Ein {
            get {
                return ResourceManager.GetString("BooleanToOnOffConverter_Convert_Ein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bespricht_die_Laufwerke_ohne_Laufwerkbuchstaben ähnelt.
        /// </summary>
        public static string BootsektorSuchlaufwerke {
            get {
                return ResourceManager.GetString("BootsektorSuchlaufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_1_von_60_Pruefe_das_Serververzeichnis ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt1Von60PrüfeVerzeichnis {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt1Von60PrüfeVerzeichnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_2_von_60_Bereite_die_Benutzeroberflaeche_vor ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt2Von60BereiteUIVor {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt2Von60BereiteUIVor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_3_von_60_Lade_lokale_Einstellungen ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt3Von60LadeLokaleEinstellungen {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt3Von60LadeLokaleEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_4_von_60_Verbinde_mit_dem_Webservice ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt4Von60VerbindeMitWebservice {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt4Von60VerbindeMitWebservice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_5_von_60_Verbinde_mit_dem_Portal_Webservice ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt5Von60VerbindeMitPortalWebservice {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt5Von60VerbindeMitPortalWebservice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schritt_6_von_60_Starte_den_Anwendungsrahmen ähnelt.
        /// </summary>
        public static string Bootstrapper_OnStartup_Schritt6Von60StarteAnwendung {
            get {
                return ResourceManager.GetString("Bootstrapper_OnStartup_Schritt6Von60StarteAnwendung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business-Account_bearbeiten ähnelt.
        /// </summary>
        public static string BusinessAccountBearbeiten {
            get {
                return ResourceManager.GetString("BusinessAccountBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business-Account_deaktivieren ähnelt.
        /// </summary>
        public static string BusinessAccountDeaktivieren {
            get {
                return ResourceManager.GetString("BusinessAccountDeaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business-Kunde ähnelt.
        /// </summary>
        public static string BusinessCustomer {
            get {
                return ResourceManager.GetString("BusinessCustomer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Übernehmen_und_Schließen ähnelt.
        /// </summary>
        public static string Button_Übernehmen_und_Schließen {
            get {
                return ResourceManager.GetString("Button_Übernehmen_und_Schließen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bradefen-Kunden-Sync ähnelt.
        /// </summary>
        public static string c_entron_Kunden_Sync {
            get {
                return ResourceManager.GetString("c_entron_Kunden_Sync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kalkulationen ähnelt.
        /// </summary>
        public static string CalculationRootTreeItemViewModel_Kalkulationen {
            get {
                return ResourceManager.GetString("CalculationRootTreeItemViewModel_Kalkulationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue_Kalkulation_erstellen ähnelt.
        /// </summary>
        public static string CalculationRootTreeItemViewModel_NeueKalkulationErstellen {
            get {
                return ResourceManager.GetString("CalculationRootTreeItemViewModel_NeueKalkulationErstellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berechnung ähnelt.
        /// </summary>
        public static string CalculationTreeItemViewModel_CalculationTreeItemViewModel_ReportKalkulation {
            get {
                return ResourceManager.GetString("CalculationTreeItemViewModel_CalculationTreeItemViewModel_ReportKalkulation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SystemCrawler_installiert ähnelt.
        /// </summary>
        public static string CanDelete_SystemCrawlerInstalliert {
            get {
                return ResourceManager.GetString("CanDelete_SystemCrawlerInstalliert", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das_Passwort_muss_befuellt_sein ähnelt.
        /// </summary>
        public static string CanSave_DasPasswortMussBefülltSein {
            get {
                return ResourceManager.GetString("CanSave_DasPasswortMussBefülltSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das_Ziel_muss_angegeben_werden ähnelt.
        /// </summary>
        public static string CanSave_DasZielMussAngegebenWerden {
            get {
                return ResourceManager.GetString("CanSave_DasZielMussAngegebenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der_Hostname_muss_befuellt_sein ähnelt.
        /// </summary>
        public static string CanSave_DerHostnameMussBefülltSein {
            get {
                return ResourceManager.GetString("CanSave_DerHostnameMussBefülltSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der_Username_muss_befuellt_sein ähnelt.
        /// </summary>
        public static string CanSave_DerUsernameMussBefülltSein {
            get {
                return ResourceManager.GetString("CanSave_DerUsernameMussBefülltSein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die_Zahl_fuer_Fehler_muss_unter_der_von_Warnung_liegen ähnelt.
        /// </summary>
        public static string CanSave_DieZahlFürFehlerMussUnterDerVonWarnungLiegen {
            get {
                return ResourceManager.GetString("CanSave_DieZahlFürFehlerMussUnterDerVonWarnungLiegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es_muss_eine_URL_angegeben_werden ähnelt.
        /// </summary>
        public static string CanSave_EsMussEineURLAngegebenWerden {
            get {
                return ResourceManager.GetString("CanSave_EsMussEineURLAngegebenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es_muss_eine_Url_eingegeben_werden. ähnelt.
        /// </summary>
        public static string CanSave_EsMussEineUrlEingegebenWerden {
            get {
                return ResourceManager.GetString("CanSave_EsMussEineUrlEingegebenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leider_kann_die_aktuelle_Datei ähnelt.
        /// </summary>
        public static string CantStartView_LeiderKannDie {
            get {
                return ResourceManager.GetString("CantStartView_LeiderKannDie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur_einmal_gleichzeitig_gestartet_werden ähnelt.
        /// </summary>
        public static string CantStartView_NurEinmalGleichzeitigGestartetWerden {
            get {
                return ResourceManager.GetString("CantStartView_NurEinmalGleichzeitigGestartetWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Warten_Sie_ein_paar_Minuten_oder_sprechen_Sie_sich_mit_ihren_Kollegen_ab ähnelt.
        /// </summary>
        public static string CantStartView_WartenSieEinPaarMinutenOderSprechenSieSichMitIhrenKollegenAb {
            get {
                return ResourceManager.GetString("CantStartView_WartenSieEinPaarMinutenOderSprechenSieSichMitIhrenKollegenAb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Läuft_bereits ähnelt.
        /// </summary>
        public static string CantStartViewModel_OnInitialize_LäuftBereits {
            get {
                return ResourceManager.GetString("CantStartViewModel_OnInitialize_LäuftBereits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kategorien ähnelt.
        /// </summary>
        public static string Categories {
            get {
                return ResourceManager.GetString("Categories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [0] Geräte ähnelt.
        /// </summary>
        public static string CategoryNameExpandedConverter_Convert_01Geräte {
            get {
                return ResourceManager.GetString("CategoryNameExpandedConverter_Convert_01Geräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn_Sie_ein_vorhandenes_Endgerät_zu_einer_bestehenden_Kategorie_verschieben_wollen_wählen_Sie_die_gewünschte_Kategorie_zuerst_aus_bevor_Sie_Kommitten ähnelt.
        /// </summary>
        public static string CategorySelectionView_Description {
            get {
                return ResourceManager.GetString("CategorySelectionView_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string BradefenHelpContainerView_Dokumentation {
            get {
                return ResourceManager.GetString("BradefenHelpContainerView_Dokumentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade_Video-Tutorials... ähnelt.
        /// </summary>
        public static string BradefenHelpContainerView_LadeVideoTutorials {
            get {
                return ResourceManager.GetString("BradefenHelpContainerView_LadeVideoTutorials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Video-Tutorials ähnelt.
        /// </summary>
        public static string BradefenHelpContainerView_VideoTutorials {
            get {
                return ResourceManager.GetString("BradefenHelpContainerView_VideoTutorials", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es_ist_folgender_Fehler_beim_Laden_der_OSID_aufgetreten_01 ähnelt.
        /// </summary>
        public static string BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDerOSIDAufgetreten01 {
            get {
                return ResourceManager.GetString("BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDer" +
                        "OSIDAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es_ist_folgender_Fehler_beim_Laden_des_aktuellen_Benutzers_aufgetreten_01 ähnelt.
        /// </summary>
        public static string BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDesAktuellenBenutzersAufgetreten01 {
            get {
                return ResourceManager.GetString("BradefenHelpContainerViewModel_InitializeBradefenVideos_EsIstFolgenderFehlerBeimLadenDes" +
                        "AktuellenBenutzersAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte_herunterladen ähnelt.
        /// </summary>
        public static string BradefenPackagePortalView_AuswahlHerunterladen {
            get {
                return ResourceManager.GetString("BradefenPackagePortalView_AuswahlHerunterladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Download-Pfad ähnelt.
        /// </summary>
        public static string BradefenPackagePortalView_DownloadPfad {
            get {
                return ResourceManager.GetString("BradefenPackagePortalView_DownloadPfad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationspfad_öffnen ähnelt.
        /// </summary>
        public static string BradefenPackagePortalView_InstallationspfadÖffnen {
            get {
                return ResourceManager.GetString("BradefenPackagePortalView_InstallationspfadÖffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string BradefenPackagePortalView_Version {
            get {
                return ResourceManager.GetString("BradefenPackagePortalView_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bradefen-Softwarepakete ähnelt.
        /// </summary>
        public static string BradefenPackagePortalViewModel_BradefenPackagePortalViewModel_TaldaLiaPakete {
            get {
                return ResourceManager.GetString("BradefenPackagePortalViewModel_BradefenPackagePortalViewModel_TaldaLiaPakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle_Downloads_wurden_abgeschlossen ähnelt.
        /// </summary>
        public static string BradefenPackagePortalViewModel_DownloadSelectedPackages_AlleDownloadsWurdenAbgeschlossen {
            get {
                return ResourceManager.GetString("BradefenPackagePortalViewModel_DownloadSelectedPackages_AlleDownloadsWurdenAbgeschlossen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der_angegebene_Pfad_0_ist_nicht_vorhanden_Bitte_geben_Sie_einen_gueltigen_Pfad_an. ähnelt.
        /// </summary>
        public static string BradefenPackagePortalViewModel_DownloadSelectedPackages_DerAngegebenePfad0IstNichtVorhandenBitteGebenSieEinenGültigenPfadAn {
            get {
                return ResourceManager.GetString("BradefenPackagePortalViewModel_DownloadSelectedPackages_DerAngegebenePfad0IstNichtVorha" +
                        "ndenBitteGebenSieEinenGültigenPfadAn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket_0_1_Von_2_wird_heruntergeladen ähnelt.
        /// </summary>
        public static string BradefenPackagePortalViewModel_DownloadSelectedPackages_Paket01Von2WirdHeruntergeladen {
            get {
                return ResourceManager.GetString("BradefenPackagePortalViewModel_DownloadSelectedPackages_Paket01Von2WirdHeruntergeladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakete_wurden_noch_nicht_synchronisiert_Bitte_tun_Sie_dies_nun ähnelt.
        /// </summary>
        public static string BradefenPackagePortalViewModel_Initialize_PaketeWurdenNochNichtSynchronisiertBitteTunSieDiesNun {
            get {
                return ResourceManager.GetString("BradefenPackagePortalViewModel_Initialize_PaketeWurdenNochNichtSynchronisiertBitteTunSieD" +
                        "iesNun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler_beim_WebService_Aufruf_ ähnelt.
        /// </summary>
        public static string BradefenResponseExceptionHandler_Handle_Fehler_beim_WebService_Aufruf_ {
            get {
                return ResourceManager.GetString("BradefenResponseExceptionHandler_Handle_Fehler_beim_WebService_Aufruf_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die bradefenUpdateLizenz ähnelt.
        /// </summary>
        public static string bradefenUpdateLizenz {
            get {
                return ResourceManager.GetString("bradefenUpdateLizenz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name_aendern ähnelt.
        /// </summary>
        public static string ChangeGroupView_ChangeName {
            get {
                return ResourceManager.GetString("ChangeGroupView_ChangeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Registergruppe_aendern ähnelt.
        /// </summary>
        public static string ChangeGroupViewModel_ChangeGroup {
            get {
                return ResourceManager.GetString("ChangeGroupViewModel_ChangeGroup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungs-Log ähnelt.
        /// </summary>
        public static string ChangeLogView_ÄnderungsLog {
            get {
                return ResourceManager.GetString("ChangeLogView_ÄnderungsLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        public static string ChangeLogView_Bis {
            get {
                return ResourceManager.GetString("ChangeLogView_Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis_heute ähnelt.
        /// </summary>
        public static string ChangeLogView_BisHeute {
            get {
                return ResourceManager.GetString("ChangeLogView_BisHeute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Logeinträge_laden ähnelt.
        /// </summary>
        public static string ChangeLogView_LadeLogeinträge {
            get {
                return ResourceManager.GetString("ChangeLogView_LadeLogeinträge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer_Wert ähnelt.
        /// </summary>
        public static string ChangeLogView_NeuerWert {
            get {
                return ResourceManager.GetString("ChangeLogView_NeuerWert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string ChangeLogView_Von {
            get {
                return ResourceManager.GetString("ChangeLogView_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name_aendern ähnelt.
        /// </summary>
        public static string ChangeSnmpDeviceNameViewModel_ChangeSnmpDeviceNameViewModel_NameÄndern {
            get {
                return ResourceManager.GetString("ChangeSnmpDeviceNameViewModel_ChangeSnmpDeviceNameViewModel_NameÄndern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummer_aendern ähnelt.
        /// </summary>
        public static string ChangeSNMPDeviceSerialNumberViewModel_ChangeSNMPDeviceSerialNumberViewModel_SeriennummerÄndern {
            get {
                return ResourceManager.GetString("ChangeSNMPDeviceSerialNumberViewModel_ChangeSNMPDeviceSerialNumberViewModel_Seriennummer" +
                        "Ändern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Art_aendern ähnelt.
        /// </summary>
        public static string ChangeSnmpDeviceTypeViewModel_ChangeSnmpDeviceTypeViewModel_ArtÄndern {
            get {
                return ResourceManager.GetString("ChangeSnmpDeviceTypeViewModel_ChangeSnmpDeviceTypeViewModel_ArtÄndern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim_Laden_der_eigenen_SNMP_Typen_ist_folgender_Fehler_aufgetreten_01 ähnelt.
        /// </summary>
        public static string ChangeSnmpDeviceTypeViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEigenenSNMPTypenAufgetreten01 {
            get {
                return ResourceManager.GetString("ChangeSnmpDeviceTypeViewModel_Initialize_FolgenderFehlerIstBeimLadenDerEigenenSNMPType" +
                        "nAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Altes_Kennwort ähnelt.
        /// </summary>
        public static string ChangeUserPasswordView_AltesKennwort {
            get {
                return ResourceManager.GetString("ChangeUserPasswordView_AltesKennwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort_aendern ähnelt.
        /// </summary>
        public static string ChangeUserPasswordView_KennwortÄndern {
            get {
                return ResourceManager.GetString("ChangeUserPasswordView_KennwortÄndern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort_bestaetigen ähnelt.
        /// </summary>
        public static string ChangeUserPasswordView_KennwortBestätigen {
            get {
                return ResourceManager.GetString("ChangeUserPasswordView_KennwortBestätigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neues_Kennwort ähnelt.
        /// </summary>
        public static string ChangeUserPasswordView_NeuesKennwort {
            get {
                return ResourceManager.GetString("ChangeUserPasswordView_NeuesKennwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das_alte_Passwort_ist_falsch ähnelt.
        /// </summary>
        public static string ChangeUserPasswordViewModel_AcceptChanges_DasAltePasswortIstFalsch {
            get {
                return ResourceManager.GetString("ChangeUserPasswordViewModel_AcceptChanges_DasAltePasswortIstFalsch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das_neue_Passwort_stimmt_nicht_ueberein ähnelt.
        /// </summary>
        public static string ChangeUserPasswordViewModel_AcceptChanges_DasNeuePasswortStimmtNichtÜberein {
            get {
                return ResourceManager.GetString("ChangeUserPasswordViewModel_AcceptChanges_DasNeuePasswortStimmtNichtÜberein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort_aendern ähnelt.
        /// </summary>
        public static string ChangeUserPasswordViewModel_ChangeUserPasswordViewModel_PasswortÄndern {
            get {
                return ResourceManager.GetString("ChangeUserPasswordViewModel_ChangeUserPasswordViewModel_PasswortÄndern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string ChangeUserPasswordViewModel_GetTags_Benutzer {
            get {
                return ResourceManager.GetString("ChangeUserPasswordViewModel_GetTags_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check_beim_Start_nachholen_wenn_das_Gerät_zum_Ausführungszeitpunkt_ausgeschaltet_war ähnelt.
        /// </summary>
        public static string Check_beim_Start_nachholen_wenn_das_Gerät_zum_Ausführungszeitpunkt_ausgeschaltet_war {
            get {
                return ResourceManager.GetString("Check_beim_Start_nachholen_wenn_das_Gerät_zum_Ausführungszeitpunkt_ausgeschaltet_war", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check_nach_Selfhealing ähnelt.
        /// </summary>
        public static string CheckAfterSelfhealing {
            get {
                return ResourceManager.GetString("CheckAfterSelfhealing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur_startartautomatische_Dienste_pruefen ähnelt.
        /// </summary>
        public static string CheckAllServicesWithStarttypeAutomatic {
            get {
                return ResourceManager.GetString("CheckAllServicesWithStarttypeAutomatic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nur_startartautomatische_Dienste_pruefen_Duplicate_1_ ähnelt.
        /// </summary>
        public static string CheckAllServicesWithStarttypeAutomatic_Duplicate_1_ {
            get {
                return ResourceManager.GetString("CheckAllServicesWithStarttypeAutomatic_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereinigen_darf_nur_bei_Checkups_40_angewendet_werden! ähnelt.
        /// </summary>
        public static string CheckBereinigen {
            get {
                return ResourceManager.GetString("CheckBereinigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier_können_Sie_neue_Bestpractice_Checks_zu_Ihrem_Unternehmen_hinzufügen_Bestpractice_Checks_Enter ähnelt.
        /// </summary>
        public static string CheckBundle_SearchEnter {
            get {
                return ResourceManager.GetString("CheckBundle_SearchEnter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte_wählen_Sie_ein_Check-Paket_aus_dem_Bereich_Check-Pakete_... ähnelt.
        /// </summary>
        public static string CheckBundleI3DToNameConverter_NoCheckPackage {
            get {
                return ResourceManager.GetString("CheckBundleI3DToNameConverter_NoCheckPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte_wählen_Sie_ein_Check-Paket_aus_dem_Bereich_Check-Pakete_... ähnelt.
        /// </summary>
        public static string CheckBundleI3DToNameConverter_NoCheckPackageFound {
            get {
                return ResourceManager.GetString("CheckBundleI3DToNameConverter_NoCheckPackageFound", resourceCulture);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkergebnisse_bereinigen ähnelt.
        /// </summary>
        public static string CheckergebnisseBereinigen {
            get {
                return ResourceManager.GetString("CheckergebnisseBereinigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle_abwählen ähnelt.
        /// </summary>
        public static string CheckExistingChecklistTemplatesView_AlleAbwählen {
            get {
                return ResourceManager.GetString("CheckExistingChecklistTemplatesView_AlleAbwählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle_auswaehlen ähnelt.
        /// </summary>
        public static string CheckExistingChecklistTemplatesView_AlleAuswählen {
            get {
                return ResourceManager.GetString("CheckExistingChecklistTemplatesView_AlleAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Apply ähnelt.
        /// </summary>
        public static string CheckExistingChecklistTemplatesView_Anwenden {
            get {
                return ResourceManager.GetString("CheckExistingChecklistTemplatesView_Anwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorhandene_Checklisten ähnelt.
        /// </summary>
        public static string CheckExistingChecklistTemplatesView_VorhandeneChecklisten {
            get {
                return ResourceManager.GetString("CheckExistingChecklistTemplatesView_VorhandeneChecklisten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checks_importieren ähnelt.
        /// </summary>
        public static string CheckImport {
            get {
                return ResourceManager.GetString("CheckImport", resourceCulture);
            }
        }
    }
}
