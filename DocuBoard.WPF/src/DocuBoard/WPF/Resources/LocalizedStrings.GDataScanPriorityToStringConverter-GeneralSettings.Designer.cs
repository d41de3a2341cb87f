namespace DocuBoard.WPF.Resources {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hoch / Kurze Laufzeit ähnelt.
        /// </summary>
        public static string GDataScanPriorityToStringConverter_Convert_Hoch__Kurze_Laufzeit_ {
            get {
                return ResourceManager.GetString("GDataScanPriorityToStringConverter_Convert_Hoch__Kurze_Laufzeit_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittel ähnelt.
        /// </summary>
        public static string GDataScanPriorityToStringConverter_Convert_Mittel {
            get {
                return ResourceManager.GetString("GDataScanPriorityToStringConverter_Convert_Mittel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrig / Lange Laufzeit ähnelt.
        /// </summary>
        public static string GDataScanPriorityToStringConverter_Convert_Niedrig__Lange_Laufzeit_ {
            get {
                return ResourceManager.GetString("GDataScanPriorityToStringConverter_Convert_Niedrig__Lange_Laufzeit_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Ausnahmen der Richtlinie &quot;{0}&quot; anfügen? ähnelt.
        /// </summary>
        public static string GDataSecurityDashboardViewModel_ReleaseThreats_Möchten_Sie_die_Ausnahmen_der_Richtlinie___0___anfügen_ {
            get {
                return ResourceManager.GetString("GDataSecurityDashboardViewModel_ReleaseThreats_Möchten_Sie_die_Ausnahmen_der_Richtlinie___0___anfügen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Policy gefunden für Gerät &apos;{0}&apos; ähnelt.
        /// </summary>
        public static string GDataSecurityDashboardViewModel_ReleaseWhitelistRequests_Keine_Policy_gefunden_für_Gerät__0_ {
            get {
                return ResourceManager.GetString("GDataSecurityDashboardViewModel_ReleaseWhitelistRequests_Keine_Policy_gefunden_für_Gerät__0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bedrohungen ({0}) ähnelt.
        /// </summary>
        public static string GDataSecurityDashboardViewModel_ThreatsHeader_Bedrohungen___0__ {
            get {
                return ResourceManager.GetString("GDataSecurityDashboardViewModel_ThreatsHeader_Bedrohungen___0__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Überprüfen der EULA ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_CheckIfEulaAccepted_Beim_Überprüfen_der_EULA_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_CheckIfEulaAccepted_Beim_Überprüfen_der_EULA_ist_folgender_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EULA überprüfen ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_CheckIfEulaAccepted_EULA_überprüfen {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_CheckIfEulaAccepted_EULA_überprüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler: Der Benutzer konnte nicht geladen werden ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__Der_Benutzer_konnte_nicht_geladen_werden_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__Der_Benutzer_konnte_nicht_geladen_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler: unzureichende Berechtigungen ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__unzureichende_Berechtigungen {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_CheckIfEulaAccepted_Fehler__unzureichende_Berechtigungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account aufgelöst ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_DisableAccount_Account_aufgelöst {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_DisableAccount_Account_aufgelöst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Account deaktivieren ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_DisableAccount_Account_deaktivieren {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_DisableAccount_Account_deaktivieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Deaktivieren des G DATA ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_DisableAccount_Beim_Deaktivieren_des_G_DATA {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_DisableAccount_Beim_Deaktivieren_des_G_DATA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Account wurde erfolgreich gekündigt. ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_DisableAccount_Der_Account_wurde_erfolgreich_gekündigt_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_DisableAccount_Der_Account_wurde_erfolgreich_gekündigt_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie den ausgewählten Account wirklich deaktivieren? ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_DisableAccount_Wollen_Sie_den_ausgew {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_DisableAccount_Wollen_Sie_den_ausgew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der G DATA Business Accounts ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_LoadAccounts_Beim_Laden_der_G_DATA_Business_Accounts_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_LoadAccounts_Beim_Laden_der_G_DATA_Business_Accounts_ist_folgender_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Kunden ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_LoadCustomers_Beim_Laden_der_Kunden_ist_folgender_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Statistiken ist folgender Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_LoadStatistics_Beim_Laden_der_Statistiken_ist_folgender_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_LoadStatistics_Beim_Laden_der_Statistiken_ist_folgender_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Statistiken...  ähnelt.
        /// </summary>
        public static string GDataSettingsViewModel_LoadStatistics_Lade_Statistiken___ {
            get {
                return ResourceManager.GetString("GDataSettingsViewModel_LoadStatistics_Lade_Statistiken___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temporär deaktivieren ähnelt.
        /// </summary>
        public static string GDataTemporaryDeactivate {
            get {
                return ResourceManager.GetString("GDataTemporaryDeactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temporäre Deaktivierungen ähnelt.
        /// </summary>
        public static string GDataTemporaryDeactivations {
            get {
                return ResourceManager.GetString("GDataTemporaryDeactivations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Firma {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Firma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Firma_Duplicate_1_ {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Firma_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frau ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Frau {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Frau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Frau ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Frau_Duplicate_1_ {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Frau_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herr ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Herr {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Herr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herr ähnelt.
        /// </summary>
        public static string GDataTitleToTextConverter_Convert_Herr_Duplicate_1_ {
            get {
                return ResourceManager.GetString("GDataTitleToTextConverter_Convert_Herr_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angebote zur Online Speicherung von Inhalten (z.B.
        ///Web Seiten, Bildern, Videos...) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Angebote_zur_Online_Speicherung_von_Inhalten__z_B__Web_Seiten__Bildern__Videos_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Angebote_zur_Online_Speicherung_von_Inhalten__z_B__Web_Seiten__Bildern__Videos_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beschreibung und Disskussionen zu Selbstverletzung, Selbstverstümmelung
        ///und Selbstmord ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Beschreibung_und_Disskussionen_zu_Selbstverletzung__Selbstverstümmelung_und_Selbstmord {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Beschreibung_und_Disskussionen_zu_Selbstverletzung__Selbstverstümmelung_und_Selbstmord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blog Seiten (Web Tagebücher)
        ///ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Blog_Seiten__Web_Tagebücher_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Blog_Seiten__Web_Tagebücher_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boulevardzeitungen (nicht wirklich Nachrichten) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Boulevardzeitungen__nicht_wirklich_Nachrichten_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Boulevardzeitungen__nicht_wirklich_Nachrichten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chat Seiten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Chat_Seiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Chat_Seiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computerkriminalität, illegaler oder unautorisierter Computerzugriff,
        ///Hacking oder Proxy Avoidance Seiten keine ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Computerkriminalität__illegaler_oder_unautorisierter_Computerzugriff {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Computerkriminalität__illegaler_oder_unautorisierter_Computerzugriff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Dienste (z.B. Hotmail, GMX, Freenet) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_E_Mail_Dienste__z_B__Hotmail__GMX__Freenet_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_E_Mail_Dienste__z_B__Hotmail__GMX__Freenet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eindeutig sexuelle Inhalte (z.B. Sex Portale, Chats, Bilder, Videos...) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Eindeutig_sexuelle_Inhalte__z_B__Sex_Portale__Chats__Bilder__Videos_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Eindeutig_sexuelle_Inhalte__z_B__Sex_Portale__Chats__Bilder__Videos_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einkaufsportale, Warenhäuser, Internet Shops ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Einkaufsportale__Warenhäuser__Internet_Shops {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Einkaufsportale__Warenhäuser__Internet_Shops", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filesharing Seiten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Filesharing_Seiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Filesharing_Seiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Filmseiten, Filmstudios, Fernsehsender und Fernsehprogramme, Theater Vorstellungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Filmseiten__Filmstudios__Fernsehsender_und_Fernsehprogramme__Theater_Vorstellungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Filmseiten__Filmstudios__Fernsehsender_und_Fernsehprogramme__Theater_Vorstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmenseiten, die keiner speziellen Kategorie zugeordnet sind (z.B. Luftfahrt, Militär oder Textil) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Firmenseiten__die_keiner_speziellen_Kategorie_zugeordnet_sind__z_B__Luftfahrt__Militär__Textil_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Firmenseiten__die_keiner_speziellen_Kategorie_zugeordnet_sind__z_B__Luftfahrt__Militär__Textil_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellung und Verkauf von motorisierten Fahrzeugen (Autos, Lastwagen, Motorräder), Automobilclubs ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_und_Verkauf_von_motorisierten_Fahrzeugen__Autos__Lastwagen__Motorräder___Automobilclubs {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_und_Verkauf_von_motorisierten_Fahrzeugen__Autos__Lastwagen__Motorräder___Automobilclubs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Herstellung von und Handel mit alkoholischen Produkten, Gaststätten, Trinkspiele ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_von_und_Handel_mit_alkoholischen_Produkten__Gaststätten__Trinkspiele {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Herstellung_von_und_Handel_mit_alkoholischen_Produkten__Gaststätten__Trinkspiele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen zu Computern, dem Internet und Telekommunikation ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Computern__dem_Internet_und_Telekommunikation {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Computern__dem_Internet_und_Telekommunikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen zu Diebstahl, Betrug, Fälschung, Gesetzesüberschreitungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Diebstahl__Betrug__Fälschung__Gesetzesüberschreitungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Diebstahl__Betrug__Fälschung__Gesetzesüberschreitungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informationen zu Gesundehit, medizinischen Diensten und Krankenversicherungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Gesundehit__medizinischen_Diensten_und_Krankenversicherungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Informationen_zu_Gesundehit__medizinischen_Diensten_und_Krankenversicherungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Internet Fernsehen, Internet Radio, Filme ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Fernsehen__Internet_Radio__Filme {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Fernsehen__Internet_Radio__Filme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Internet Werbedienste (z.B.: Pay-per-click, Suchmaschinenmarketing, Werbe pop Ups) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Werbedienste__z_B__Pay_per_click__Suchmaschinenmarketing__Werbe_pop_Ups {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Internet_Werbedienste__z_B__Pay_per_click__Suchmaschinenmarketing__Werbe_pop_Ups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Job suchmaschinen Arbeitsagenturen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Job_suchmaschinen__Arbeitsagenturen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Job_suchmaschinen__Arbeitsagenturen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kasinos, Sport Wetten&lt;Lotterien, Spielportale ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Kasinos___Sport__Wetten__Lotterien__Spielportale {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Kasinos___Sport__Wetten__Lotterien__Spielportale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommerzielle Immobilienseiten: Makler, Angebote, Immobiliensuche ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Kommerzielle_Immobilienseiten__Makler__Firmen__Immobiliensuche_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Kommerzielle_Immobilienseiten__Makler__Firmen__Immobiliensuche_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Musikindustrie (beispielsweise Radio Seiten, Bands, Künstler, Fan Seiten) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Musikindustrie__beispielsweise_Radio_Seiten__Bands__Künstler__Fan_Seiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Musikindustrie__beispielsweise_Radio_Seiten__Bands__Künstler__Fan_Seiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online Diskussionsforen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Online_Diskussionsforen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Online_Diskussionsforen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parnterbörse und Datingseiten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Partnerbörse_und_Datingseiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Partnerbörse_und_Datingseiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Planung und Verwaltung von privaten Geldanlagenähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Planung_und_Verwaltung_von_privaten_Geldanlagen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Planung_und_Verwaltung_von_privaten_Geldanlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Privater Zeitvertreib (z.B. Haustiere, Ahnenforschung, Kunsthandwerk) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Privater_Zeitvertreib__z_B__Haustiere__Ahnenforschung__Kunsthandwerk {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Privater_Zeitvertreib__z_B__Haustiere__Ahnenforschung__Kunsthandwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rassismus, Antisemitismus, Diskriminierung ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Rassismus__Antisemitismus__Diskriminierung {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Rassismus__Antisemitismus__Diskriminierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regierungsseiten, Wahlen, Parteien, politische Vereinigungen, Botschaften, Konsulateähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Regierungsseiten__Wahlen__Parteien__politische_Vereinigungen__Botschaften__Konsulate {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Regierungsseiten__Wahlen__Parteien__politische_Vereinigungen__Botschaften__Konsulate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reisebüros, Veranstalter, Reiseplanung ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Reisebüros__Veranstalter__Reiseplanung {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Reisebüros__Veranstalter__Reiseplanung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Religion, Glaube, Kirche, elementare Glaubens- und Ethikfrage ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Religion__Glaube__Kirche__elementare_Glaubens__und_Ethikfrage {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Religion__Glaube__Kirche__elementare_Glaubens__und_Ethikfrage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rezepte, Catering, Lebensmittelgeschäfte, Restaurants, Bars ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Rezepte__Catering__Lebensmittelgeschäfte__Restaurants__Bars {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Rezepte__Catering__Lebensmittelgeschäfte__Restaurants__Bars", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schönheit, Mode, Lifestyle ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Schönheit__Mode__Lifestyle {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Schönheit__Mode__Lifestyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schulen, Universitäten und andere Erziehungseinrichtungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Schulen__Universitäten_und_andere_Erziehungseinrichtungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Schulen__Universitäten_und_andere_Erziehungseinrichtungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, auf denen brutale Cartoons oder Mangas diskutiert, geteilt oder angeboten werden ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_brutale_Cartoons_oder_Mangas_diskutiert__geteilt_oder_angeboten_werden {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_brutale_Cartoons_oder_Mangas_diskutiert__geteilt_oder_angeboten_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, auf denen Fotos geteilt oder verkauft werden ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Fotos_geteilt_oder_verkauft_werden {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Fotos_geteilt_oder_verkauft_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, auf denen Online Bezahlungen getätigt werden ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Online_Bezahlungen_getätigt_werden {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__auf_denen_Online_Bezahlungen_getätigt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, die anonymen Zugriff über PHP oder CGI Proxys auf sonst gesperrte Inhalte ermöglichen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_anonymen_Zugriff_über_PHP_oder_CGI_Proxys_auf_sonst_gesperrte_Inhalte_ermöglichen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_anonymen_Zugriff_über_PHP_oder_CGI_Proxys_auf_sonst_gesperrte_Inhalte_ermöglichen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, die ausschließlich der Zerstreuung dienen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_ausschließlich_der_Zerstreuung_dienen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_ausschließlich_der_Zerstreuung_dienen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, die nicht kategorisiert werden konnten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_nicht_kategorisiert_werden_konnten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten__die_nicht_kategorisiert_werden_konnten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten, auf denen Waffen und Munition gehandelt werden, Militär oder Jagdbedarf ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_auf_denen_Waffen_und_Munition_gehandelt_werden {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_auf_denen_Waffen_und_Munition_gehandelt_werden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seiten mit einer großen bandbreite an Diensten, beispielsweise E-Mail, Foren, Suchmaschinen, Einkaufen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_mit_einer_großen_bandbreite_an_Diensten__beispielsweise_E_Mail__Foren__Suchmaschinen__Einkaufen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Seiten_mit_einer_großen_bandbreite_an_Diensten__beispielsweise_E_Mail__Foren__Suchmaschinen__Einkaufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sexualerziehung, Safer Sex, Empfängnisverhütung, Geschlechtskrankheiten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Sexualerziehung__Safer_Sex__Empfängnisverhütung__Geschlechtskrankheiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Sexualerziehung__Safer_Sex__Empfängnisverhütung__Geschlechtskrankheiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sexuelle Informationen, nicht medizinisch oder wissenschaftlich ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Sexuelle_Informationen__nicht_medizinisch_oder_wissenschaftlich_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Sexuelle_Informationen__nicht_medizinisch_oder_wissenschaftlich_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sichere und interessante Angebote für Kinder unter 12 Jahren ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Sichere_und_interessante_Angebote_für_Kinder_unter_12_Jahren {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Sichere_und_interessante_Angebote_für_Kinder_unter_12_Jahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Spiele Hersteller, Multi-Player Spiele, Spiele Informationsseiten oder Anbieter von Online Spielen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Spiele_Hersteller__Multi_Player_Spiele__Spiele_Informationsseiten__Anbieter_von_Online_Spielen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Spiele_Hersteller__Multi_Player_Spiele__Spiele_Informationsseiten__Anbieter_von_Online_Spielen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sportinformationen, Förderung ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Sportinformationen__Förderung {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Sportinformationen__Förderung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchen im Internet, in News Gruppen und Verzeichnissen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Suchen_im_Internet__in_News_Gruppen_und_Verzeichnissen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Suchen_im_Internet__in_News_Gruppen_und_Verzeichnissen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabakindustrie, Verkäufer, Pro Rauchen Seiten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Tabakindustrie__Verkäufer__Pro_Rauchen_Seiten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Tabakindustrie__Verkäufer__Pro_Rauchen_Seiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überregionale und lokale Nachrichten, Sport und Wetter ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Überregionale_und_lokale_Nachrichten__Sport__Wetter {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Überregionale_und_lokale_Nachrichten__Sport__Wetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verkauf, Anbau und Herstellung von Drogen, berauschenden Pflanzen oder Medikamenten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Verkauf__Anbau_und_Herstellung_von_Drogen__berauschenden_Pflanzen_oder_Medikamenten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Verkauf__Anbau_und_Herstellung_von_Drogen__berauschenden_Pflanzen_oder_Medikamenten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Virtuelle Gemeinschaften, z.B. Facebook ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToDescriptionConverter_Convert_Virtuelle_Gemeinschaften__z_B__Facebook {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToDescriptionConverter_Convert_Virtuelle_Gemeinschaften__z_B__Facebook", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alkohol ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Alkohol {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Alkohol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anonymisierer ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Anonymisierer {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Anonymisierer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blogs ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Blogs {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Blogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Business ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Business {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Business", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Chat ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Chat {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Chat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Boulevardzeitungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Boulevardzeitungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Boulevardzeitungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Brutale Cartoons und Mangas ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Brutale_Cartoons {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Brutale_Cartoons", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Computerspiele ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Computerspiele {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Computerspiele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einkaufen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Einkaufen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Einkaufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erziehungseinrichtungen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Erziehungseinrichtungen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Erziehungseinrichtungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fahrzeuge ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Fahrzeuge {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Fahrzeuge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Foren ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Foren {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Foren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fotos ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Fotos {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Fotos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesundheit ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Gesundheit {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Gesundheit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Glamour ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Glamour {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Glamour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Glücksspiel ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Glücksspiel {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Glücksspiel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hacking ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Hacking {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Hacking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hass ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Hass {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Hass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hobby ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Hobby {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Hobby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hosting ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Hosting {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Hosting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Immobilien ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Immobilien {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Immobilien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inhalte für Erwachsene ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Inhalte_für_Erwachsene {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Inhalte_für_Erwachsene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kriminelle Fachkenntnisse ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Kriminelle_Fachkenntnisse {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Kriminelle_Fachkenntnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Medien (Streams) ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Medien__Streams_ {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Medien__Streams_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Musik ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Musik {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Musik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nachrichten ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Nachrichten {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Nachrichten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht kategorisiert ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Nicht_kategorisiert {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Nicht_kategorisiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Online Bezahldienste ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Online_Bezahldienste {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Online_Bezahldienste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pornographie ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Pornographie {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Pornographie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Portal ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Portal {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Portal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Regierung und Politik ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Regierung_und_Politik {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Regierung_und_Politik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reisen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Reisen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Reisen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Religion ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Religion {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Religion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selbstverletzung ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Selbstverletzung {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Selbstverletzung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sexualkunde ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Sexualkunde {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Sexualkunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soziale Netzwerke ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Soziale_Netzwerke {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Soziale_Netzwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sport ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Sport {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Sport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stellensuche ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Stellensuche {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Stellensuche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suchmaschinen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Suchmaschinen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Suchmaschinen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tabak und Rauchen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Tabak_und_Rauchen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Tabak_und_Rauchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Tauschbörsen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Tauschbörsen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Tauschbörsen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Technologie und Telekommunikation ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Technologie_und_Telekommunikation {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Technologie_und_Telekommunikation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Waffen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Waffen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Waffen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WebMail ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_WebMail {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_WebMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeitfresser ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Convert_Zeitfresser {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Convert_Zeitfresser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dating ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Dating {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Dating", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drogen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Drogen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Drogen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Essen und Restaurants ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Essen_und_Restaurants {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Essen_und_Restaurants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Finanzen ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Finanzen {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Finanzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kinder ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Kinder {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Kinder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unterhaltungsindustrie ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Unterhaltungsindustrie {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Unterhaltungsindustrie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Werbung ähnelt.
        /// </summary>
        public static string GDataWebContentCategoryToStringConverter_Werbung {
            get {
                return ResourceManager.GetString("GDataWebContentCategoryToStringConverter_Werbung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv für Benutzer ähnelt.
        /// </summary>
        public static string GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer {
            get {
                return ResourceManager.GetString("GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv für Benutzer und Admin ähnelt.
        /// </summary>
        public static string GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer_und_Admin {
            get {
                return ResourceManager.GetString("GDataWebContentStatusToStringConverter_Convert_Aktiv_für_Benutzer_und_Admin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefahrenname ähnelt.
        /// </summary>
        public static string Gefahrenname {
            get {
                return ResourceManager.GetString("Gefahrenname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefundene Bedrohungen ähnelt.
        /// </summary>
        public static string GefundeneBedrohungen {
            get {
                return ResourceManager.GetString("GefundeneBedrohungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefundene Bedrohungen ignorieren ähnelt.
        /// </summary>
        public static string GefundeneBedrohungenIgnorieren {
            get {
                return ResourceManager.GetString("GefundeneBedrohungenIgnorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefundene Treffer ähnelt.
        /// </summary>
        public static string GefundeneTreffer {
            get {
                return ResourceManager.GetString("GefundeneTreffer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeines ähnelt.
        /// </summary>
        public static string GeneralEmailTreeItem_Allgemeines {
            get {
                return ResourceManager.GetString("GeneralEmailTreeItem_Allgemeines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Berichte löschen älter als ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_AlleBerichteLöschenÄlterAls {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_AlleBerichteLöschenÄlterAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl begrenzen auf maximal ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_AnzahlBegrenzenAufMaximal {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_AnzahlBegrenzenAufMaximal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berichte begrenzen ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_BerichteBegrenzen {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_BerichteBegrenzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option werden Berichte nach einer gewissen Anzahl von Tagen automatisch gelöscht. Erlaubte Werte sind 1 bis 90 Tage Diese Option ist standardmäßig mit einem Wert von 30 Tagen aktiviert. ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_DeleteReportsOlderThan_OnMouseEnter_BeiAktivierterOptionWerdenBerichteNachEinerGewissenAnzahlVonTagenAutomatischGelöschtErlaubteWerteSind1Bis90TageDieseOptionIstStandardmäßigMitEinemWertVon30TagenAktiviert {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_DeleteReportsOlderThan_OnMouseEnter_BeiAktivierterOptionWerdenBerichteNachEinerGewissenAnzahlVonTagenAutomatischGelöschtErlaubteWerteSind1Bis90TageDieseOptionIstStandardmäßigMitEinemWertVon30TagenAktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option kann die maximale Anzahl von Berichten auf eine bestimmte Menge begrenzt werden. Erlaubte Werte sind 1 bis 300 Wird die angegebene Anzahl überschritten werden die jeweils ältesten Berichte gelöscht. ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_LimitQuantity_OnMouseEnter_BeiAktivierterOptionKannDieMaximaleAnzahlVonBerichtenAufEineBestimmteMengeBegrenztWerdenErlaubteWerteSind1Bis300WirdDieAngegebeneAnzahlÜberschrittenWerdenDieJeweilsÄltestenBerichteGelöscht {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_LimitQuantity_OnMouseEnter_BeiAktivierterOptionKannDieMaximaleAnzahlVonBerichtenAufEineBestimmteMengeBegrenztWerdenErlaubteWerteSind1Bis300WirdDieAngegebeneAnzahlÜberschrittenWerdenDieJeweilsÄltestenBerichteGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei aktivierter Option ist die Anzahl der Berichte nicht begrenzt ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_NoLimit_OnMouseEnter_BeiAktivierterOptionIstDieAnzahlDerBerichteNichtBegrenzt {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_NoLimit_OnMouseEnter_BeiAktivierterOptionIstDieAnzahlDerBerichteNichtBegrenzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stück ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemView_Stück {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemView_Stück", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Berichte ähnelt.
        /// </summary>
        public static string GeneralReportTreeItemViewModel_Berichte {
            get {
                return ResourceManager.GetString("GeneralReportTreeItemViewModel_Berichte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string GeneralSettings {
            get {
                return ResourceManager.GetString("GeneralSettings", resourceCulture);
            }
        }
    }
}
