namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen lokalisierter Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder-Klasse
    // automatisch generiert (via Werkzeug wie ResGen oder Visual Studio).
    // Starten Sie ResGen mit der Befehlszeilenoption "/str", um die Datei neu zu generieren,
    // oder nehmen Sie das VS-Projekt neu vor.
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Übersetzt ein &quot;Allgemein&quot; in [...].
        /// </summary>
        public static string GeneralSettingspage_GeneralSettingspage_ALLGEMEIN {
            get {
                return ResourceManager.GetString("GeneralSettingspage_GeneralSettingspage_ALLGEMEIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Zugangsdaten im Active Directory automatisch prüfen&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_ActiveDirectoryAuthentifizierungsdatenAutomatischPrüfen {
            get {
                return ResourceManager.GetString("GeneralSettingsView_ActiveDirectoryAuthentifizierungsdatenAutomatischPrüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Speichern von Anmeldedaten verbieten&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_AdminLoginSpeichernVerbieten {
            get {
                return ResourceManager.GetString("GeneralSettingsView_AdminLoginSpeichernVerbieten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Allgemeine Einstellungen&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_AllgemeineEinstellungen {
            get {
                return ResourceManager.GetString("GeneralSettingsView_AllgemeineEinstellungen", resourceCulture);
            }
        }
        
        public static string GeneralSettingsView_Eigenes_Logo_verwenden {
            get {
                return ResourceManager.GetString("GeneralSettingsView_Eigenes_Logo_verwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Layouts exportieren&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_ExportLayouts {
            get {
                return ResourceManager.GetString("GeneralSettingsView_ExportLayouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Layouts importieren&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_ImportLayouts {
            get {
                return ResourceManager.GetString("GeneralSettingsView_ImportLayouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kundenbaum auch ohne Suchtext laden&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_KundenbaumAuchOhneSuchtextLaden {
            get {
                return ResourceManager.GetString("GeneralSettingsView_KundenbaumAuchOhneSuchtextLaden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Logo entfernen&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_Logo_entfernen {
            get {
                return ResourceManager.GetString("GeneralSettingsView_Logo_entfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Maximiert starten&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_MaximizationAtStart {
            get {
                return ResourceManager.GetString("GeneralSettingsView_MaximizationAtStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Layouts zurücksetzen&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_ResetLayouts {
            get {
                return ResourceManager.GetString("GeneralSettingsView_ResetLayouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;BrimeVan Inventory beim Start sperren&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_BrimeVanInventoryBeimStartSperren {
            get {
                return ResourceManager.GetString("GeneralSettingsView_BrimeVanInventoryBeimStartSperren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Standard-Monitoring Tab&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_Standard_MonitoringTab {
            get {
                return ResourceManager.GetString("GeneralSettingsView_Standard_MonitoringTab", resourceCulture);
            }
        }
        
        public static string GeneralSettingsView_Standard_Schnellkonfigurationstab {
            get {
                return ResourceManager.GetString("GeneralSettingsView_Standard_Schnellkonfigurationstab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Standard-Inventarisierung Tab&quot; in [...].
        /// </summary>
        public static string GeneralSettingsView_Standardtab {
            get {
                return ResourceManager.GetString("GeneralSettingsView_Standardtab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Sind Sie sicher, dass die das Logo wirklich entfernen wollen?&quot; in [...].
        /// </summary>
        public static string GeneralSettingsViewModel_DeleteCustomLogo_Sind_Sie_sicher__dass_die_das_Logo_wirklich_entfernen_wollen_ {
            get {
                return ResourceManager.GetString("GeneralSettingsViewModel_DeleteCustomLogo_Sind_Sie_sicher__dass_die_das_Logo_wirklich" +
                        "_entfernen_wollen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Der angegebene Pfad existiert nicht&quot; in [...].
        /// </summary>
        public static string GeneralSettingsViewModel_OpenFileBrowser_Der_angegebene_Pfad_existiert_nicht {
            get {
                return ResourceManager.GetString("GeneralSettingsViewModel_OpenFileBrowser_Der_angegebene_Pfad_existiert_nicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Änderung der Hostdatei&quot; in [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_ÄnderungDerHostdatei {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_ÄnderungDerHostdatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;In diesem Feld können Sie die Anzahl an Tagen eingeben, die seit dem letzten Update
        ///maximal ve [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_Days_OnMouseEnter_InDiesemFeldKönnenSieDieAnzahlAnTagenEingebenDieSeitDemLetztenUpdateMaximalVergangenSeinDürfenIstDieserZeitraumÜberschrittenWirdImControlCenterUnterStatusEinRotesIconFürDenUpdateStatusAngezeigt {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_Days_OnMouseEnter_InDiesemFeldKönnenSieDieAnzahlAnTageng" +
                        "ebenDieSeitDemLetztenUpdateMaximalVergangenSeinDürfenIstDieserZeitraumÜberschri" +
                        "ttenWirdImControlCenterUnterStatusEinRotesIconFürDenUpdateStatusAngezeigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;HINWEIS anzeigen falls Virendefinitionsdatei veraltet ist&quot; in [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_HinweisAnzeigenFallsVirendefinitionsdateiVeraltet {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_HinweisAnzeigenFallsVirendefinitionsdateiVeraltet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Bei aktivierter Option erhalten Sie im Falle einer veralteten Virendefinitionsdatei ein [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_ShowNotice_OnMouseEnter_BeiAktivierterOptionErhaltenSieImFallEinerVeraltetenVirendefinitionsdateiEineWarnmeldungMitHilfeDerOptionWarnungFallsUpdateÄlterAlsNTagEKölnnenSieDenZeitlichenAbstandZurWarnmeldungKonfigurieren {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_ShowNotice_OnMouseEnter_BeiAktivierterOptionErhaltenSieIm" +
                        "FallEinerVeraltetenVirendefinitionsdateiEineWarnmeldungMitHilfeDerOptionWarnung" +
                        "FallsUpdateÄlterAlsNTagEKölnnenSieDenZeitlichenAbstandZurWarnmeldungKonfigurieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Tag(e) ist&quot; in [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_TagEIst {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_TagEIst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Warnungen / Hinweise bei folgenden Situationen&quot; in [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_WarnungenHinweiseBeiFolgendenSituationen {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_WarnungenHinweiseBeiFolgendenSituationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Warnung falls letztes Update älter als&quot; in [...].
        /// </summary>
        public static string GeneralWarningTreeItemView_WarnungFallsLetztesUpdateÄlterAls {
            get {
                return ResourceManager.GetString("GeneralWarningTreeItemView_WarnungFallsLetztesUpdateÄlterAls", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Generieren &quot; in [...].
        /// </summary>
        public static string GenerateChecklistView_Generieren {
            get {
                return ResourceManager.GetString("GenerateChecklistView_Generieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gewähltes Checklisten Template&quot; in [...].
        /// </summary>
        public static string GenerateChecklistView_GewähltesChecklistenTemplate {
            get {
                return ResourceManager.GetString("GenerateChecklistView_GewähltesChecklistenTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gültig für:&quot; in [...].
        /// </summary>
        public static string GenerateChecklistView_GültigFür {
            get {
                return ResourceManager.GetString("GenerateChecklistView_GültigFür", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Account Name&quot; in [...].
        /// </summary>
        public static string Generic_AccountFullName {
            get {
                return ResourceManager.GetString("Generic_AccountFullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Check API&quot; in [...].
        /// </summary>
        public static string Generic_Action_CheckAPI {
            get {
                return ResourceManager.GetString("Generic_Action_CheckAPI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Enter your phone number&quot; in [...].
        /// </summary>
        public static string Generic_Action_EnterPhoneNumber {
            get {
                return ResourceManager.GetString("Generic_Action_EnterPhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Select a role&quot; in [...].
        /// </summary>
        public static string Generic_Action_SelectCompanyRole {
            get {
                return ResourceManager.GetString("Generic_Action_SelectCompanyRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Select timeframe&quot; in [...].
        /// </summary>
        public static string Generic_Action_SelectTimeframe {
            get {
                return ResourceManager.GetString("Generic_Action_SelectTimeframe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Company Details&quot; in [...].
        /// </summary>
        public static string Generic_CompanyDetails {
            get {
                return ResourceManager.GetString("Generic_CompanyDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Company Name&quot; in [...].
        /// </summary>
        public static string Generic_CompanyName {
            get {
                return ResourceManager.GetString("Generic_CompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Role / Position&quot; in [...].
        /// </summary>
        public static string Generic_CompanyRole_Position {
            get {
                return ResourceManager.GetString("Generic_CompanyRole_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Expiry Data&quot; in [...].
        /// </summary>
        public static string Generic_ExpiryData {
            get {
                return ResourceManager.GetString("Generic_ExpiryData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Full Name&quot; in [...].
        /// </summary>
        public static string Generic_FieldItem_FullName {
            get {
                return ResourceManager.GetString("Generic_FieldItem_FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Finish&quot; in [...].
        /// </summary>
        public static string Generic_Finish {
            get {
                return ResourceManager.GetString("Generic_Finish", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Next&quot; in [...].
        /// </summary>
        public static string Generic_Next {
            get {
                return ResourceManager.GetString("Generic_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Authentication&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Authentication {
            get {
                return ResourceManager.GetString("Generic_Noun_Authentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Company&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Company {
            get {
                return ResourceManager.GetString("Generic_Noun_Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Country&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Country {
            get {
                return ResourceManager.GetString("Generic_Noun_Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Email&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Email {
            get {
                return ResourceManager.GetString("Generic_Noun_Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Industry&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Industry {
            get {
                return ResourceManager.GetString("Generic_Noun_Industry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Licensing&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Licensing {
            get {
                return ResourceManager.GetString("Generic_Noun_Licensing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Phone Number&quot; in [...].
        /// </summary>
        public static string Generic_Noun_PhoneNumber {
            get {
                return ResourceManager.GetString("Generic_Noun_PhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Review&quot; in [...].
        /// </summary>
        public static string Generic_Noun_Review {
            get {
                return ResourceManager.GetString("Generic_Noun_Review", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Please enter your API Key&quot; in [...].
        /// </summary>
        public static string Generic_NullText_EnterAPIKey {
            get {
                return ResourceManager.GetString("Generic_NullText_EnterAPIKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Please enter your API Url&quot; in [...].
        /// </summary>
        public static string Generic_NullText_EnterAPIUrl {
            get {
                return ResourceManager.GetString("Generic_NullText_EnterAPIUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Product Name&quot; in [...].
        /// </summary>
        public static string Generic_ProductName {
            get {
                return ResourceManager.GetString("Generic_ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Select country&quot; in [...].
        /// </summary>
        public static string Generic_SelectCountry {
            get {
                return ResourceManager.GetString("Generic_SelectCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Select industry&quot; in [...].
        /// </summary>
        public static string Generic_SelectIndustry {
            get {
                return ResourceManager.GetString("Generic_SelectIndustry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Username&quot; in [...].
        /// </summary>
        public static string Generic_Username {
            get {
                return ResourceManager.GetString("Generic_Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Your account does not have an active license to use. Enter a license URL &amp; /
        ///        API [...].
        /// </summary>
        public static string Generic_WithoutLicense {
            get {
                return ResourceManager.GetString("Generic_WithoutLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geplanter Zeitpunkt&quot; in [...].
        /// </summary>
        public static string GeplanterZeitpunkt {
            get {
                return ResourceManager.GetString("GeplanterZeitpunkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geplante Zeit&quot; in [...].
        /// </summary>
        public static string GeplanteZeit {
            get {
                return ResourceManager.GetString("GeplanteZeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gerät nach Scan herunterfahren&quot; in [...].
        /// </summary>
        public static string Geraet_nach_Scan_herunterfahren {
            get {
                return ResourceManager.GetString("Geraet_nach_Scan_herunterfahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte jetzt synchronisieren&quot; in [...].
        /// </summary>
        public static string Geraete_jetzt_synchronisieren {
            get {
                return ResourceManager.GetString("Geraete_jetzt_synchronisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte verschieben&quot; in [...].
        /// </summary>
        public static string Geraete_verschieben {
            get {
                return ResourceManager.GetString("Geraete_verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräteverwaltung&quot; in [...].
        /// </summary>
        public static string Geraete_Verwaltung {
            get {
                return ResourceManager.GetString("Geraete_Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte zu diesem Kunden hinzufügen&quot; in [...].
        /// </summary>
        public static string Geraete_zu_diesem_Kunden_hinzufuegen {
            get {
                return ResourceManager.GetString("Geraete_zu_diesem_Kunden_hinzufuegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte zu diesem Kunden verschieben&quot; in [...].
        /// </summary>
        public static string Geraete_zu_diesem_Kunden_verschieben {
            get {
                return ResourceManager.GetString("Geraete_zu_diesem_Kunden_verschieben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geraet&quot; in [...].
        /// </summary>
        public static string Gerät {
            get {
                return ResourceManager.GetString("Gerät", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte&quot; in [...].
        /// </summary>
        public static string Geräte {
            get {
                return ResourceManager.GetString("Geräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräteart&quot; in [...].
        /// </summary>
        public static string Geräteart {
            get {
                return ResourceManager.GetString("Geräteart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräteinformationen&quot; in [...].
        /// </summary>
        public static string Geräteinformationen {
            get {
                return ResourceManager.GetString("Geräteinformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geräte per Wake-On-Lan hochfahren&quot; in [...].
        /// </summary>
        public static string GerätePerWakeOnLanHochfahren {
            get {
                return ResourceManager.GetString("GerätePerWakeOnLanHochfahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Neues Design&quot; in [...].
        /// </summary>
        public static string GerneralSettings_N13Design {
            get {
                return ResourceManager.GetString("GerneralSettings_N13Design", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gescannte Dateien&quot; in [...].
        /// </summary>
        public static string GescannteDateien {
            get {
                return ResourceManager.GetString("GescannteDateien", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geschätzer Aufwand in Minuten&quot; in [...].
        /// </summary>
        public static string GeschätzerAufwandInMinuten {
            get {
                return ResourceManager.GetString("GeschätzerAufwandInMinuten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geschätzte Laufzeit&quot; in [...].
        /// </summary>
        public static string GeschätzteLaufzeit {
            get {
                return ResourceManager.GetString("GeschätzteLaufzeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geschützte Elemente&quot; in [...].
        /// </summary>
        public static string Geschuetzte_Elemente {
            get {
                return ResourceManager.GetString("Geschuetzte_Elemente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gespeichertes Rootverzeichnis&quot; in [...].
        /// </summary>
        public static string Gespeichertes_Rootverzeichnis {
            get {
                return ResourceManager.GetString("Gespeichertes_Rootverzeichnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gestartet&quot; in [...].
        /// </summary>
        public static string Gestartet {
            get {
                return ResourceManager.GetString("Gestartet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Ordner kopieren&quot; in [...].
        /// </summary>
        public static string GetFolderPathByDialogMethod_OrdnerKopieren {
            get {
                return ResourceManager.GetString("GetFolderPathByDialogMethod_OrdnerKopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Managed Dalrotia Antivirus ab sofort in der BrimeVan&quot; in [...].
        /// </summary>
        public static string GetHelpTexts_ManagedDalrotiaAntivirusAbSofortInDerBrimeVan {
            get {
                return ResourceManager.GetString("GetHelpTexts_ManagedDalrotiaAntivirusAbSofortInDerBrimeVan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Sie können jetzt auch Ihre Monitoring Checks direkt mit der BrimeVan Inventory [...].
        /// </summary>
        public static string GetHelpTexts_SieKönnenJetztAuchIhreMonitoringChecksMitDerBrimeVanInventoryVerwalten {
            get {
                return ResourceManager.GetString("GetHelpTexts_SieKönnenJetztAuchIhreMonitoringChecksMitDerBrimeVanInventoryVerwalten" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Wussten Sie schon..? Mithilfe der Web-Accounts können Sie Zugänge für Ihre Kunden [...].
        /// </summary>
        public static string GetHelpTexts_WusstenSieSchonMitHilfeDerWebAccountsKönnenSieZugängeFürIhreKundenAnlegen {
            get {
                return ResourceManager.GetString("GetHelpTexts_WusstenSieSchonMitHilfeDerWebAccountsKönnenSieZugängeFürIhreKundenAnlege" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Zeitgesteuerte Inventarisierungen könnnen nun im Inventarisierungswizard angelegt [...].
        /// </summary>
        public static string GetHelpTexts_ZeitgesteuerteInventarisierungenKönnnenNunImInventarisierungswizardAngelegtWerden {
            get {
                return ResourceManager.GetString("GetHelpTexts_ZeitgesteuerteInventarisierungenKönnnenNunImInventarisierungswizardAngel" +
                        "egtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gibt an, ob zur Verbindung mit dem SMTP-Server SSL verwendet werden soll&quot; in [...].
        /// </summary>
        public static string Gibt_an_ob_zur_Verbindung_mit_dem_SMTP_Server_SSL_verwendet_werden_soll {
            get {
                return ResourceManager.GetString("Gibt_an_ob_zur_Verbindung_mit_dem_SMTP_Server_SSL_verwendet_werden_soll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gibt an, ob zur Verbindung mit dem SMTP-Server SSL verwendet werden soll&quot; in [...].
        /// </summary>
        public static string Gibt_an_ob_zur_Verbindung_mit_dem_SMTP_Server_SSL_verwendet_werden_soll_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Gibt_an_ob_zur_Verbindung_mit_dem_SMTP_Server_SSL_verwendet_werden_soll_Duplicate_1_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;GiltFürAlle&quot; in [...].
        /// </summary>
        public static string GiltFürAlle {
            get {
                return ResourceManager.GetString("GiltFürAlle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Globale Ausnahmeregel&quot; in [...].
        /// </summary>
        public static string GlobaleAusnahmeregel {
            get {
                return ResourceManager.GetString("GlobaleAusnahmeregel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Abteilungen&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_Abteilungen {
            get {
                return ResourceManager.GetString("GlobalSettingsView_Abteilungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Abteilungsverwaltung&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_Abteilungsverwaltung {
            get {
                return ResourceManager.GetString("GlobalSettingsView_Abteilungsverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Globaleeinstellungen&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_Globaleeinstellungen {
            get {
                return ResourceManager.GetString("GlobalSettingsView_Globaleeinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Lade Einstellungen&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_LadeEinstellungen {
            get {
                return ResourceManager.GetString("GlobalSettingsView_LadeEinstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Mitarbeiter in Abteilung&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_MitarbeiterInAbteilung {
            get {
                return ResourceManager.GetString("GlobalSettingsView_MitarbeiterInAbteilung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Verfügbar&quot; in [...].
        /// </summary>
        public static string GlobalSettingsView_Verfügbar {
            get {
                return ResourceManager.GetString("GlobalSettingsView_Verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Grafik&quot; in [...].
        /// </summary>
        public static string Grafik {
            get {
                return ResourceManager.GetString("Grafik", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Grid Anzeigen&quot; in [...].
        /// </summary>
        public static string GridAnzeigen {
            get {
                return ResourceManager.GetString("GridAnzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gemeinsame Arbeitspläne&quot; in [...].
        /// </summary>
        public static string GridGeneralWorkplanSum_DisplayName_GemeinsameArbeitspläne {
            get {
                return ResourceManager.GetString("GridGeneralWorkplanSum_DisplayName_GemeinsameArbeitspläne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;gemeinsamer Arbeitsplan&quot; in [...].
        /// </summary>
        public static string GridGeneralWorkplanSum_DisplayName_GemeinsamerArbeitsplan {
            get {
                return ResourceManager.GetString("GridGeneralWorkplanSum_DisplayName_GemeinsamerArbeitsplan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kalkulations-Objekt&quot; in [...].
        /// </summary>
        public static string GridObjectSum_UpdateDisplayName_1KalkulationsObjekt {
            get {
                return ResourceManager.GetString("GridObjectSum_UpdateDisplayName_1KalkulationsObjekt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kalkulations-Objekte&quot; in [...].
        /// </summary>
        public static string GridObjectSum_UpdateDisplayName_KalkulationsObjekte {
            get {
                return ResourceManager.GetString("GridObjectSum_UpdateDisplayName_KalkulationsObjekte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Unbekannter Hersteller&quot; in [...].
        /// </summary>
        public static string GridUninstallationDeviceSoftwarePublisher_GridUninstallationDeviceSoftwarePublisher_UnbekannterHersteller {
            get {
                return ResourceManager.GetString("GridUninstallationDeviceSoftwarePublisher_GridUninstallationDeviceSoftwarePublisher_U" +
                        "nbekannterHersteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gesamtgröße&quot; in [...].
        /// </summary>
        public static string Groeße_gesamt {
            get {
                return ResourceManager.GetString("Groeße_gesamt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gruppen Verwaltung&quot; in [...].
        /// </summary>
        public static string GroupManagementView_Change {
            get {
                return ResourceManager.GetString("GroupManagementView_Change", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Rechte&quot; in [...].
        /// </summary>
        public static string GroupManagementView_Rechte {
            get {
                return ResourceManager.GetString("GroupManagementView_Rechte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Verwaltung&quot; in [...].
        /// </summary>
        public static string GroupManagementView_Verwaltung {
            get {
                return ResourceManager.GetString("GroupManagementView_Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gruppen und Rechte Verwaltung&quot; in [...].
        /// </summary>
        public static string GroupManagementViewModel_GroupManagementViewModel_GruppenUndRechteVerwaltung {
            get {
                return ResourceManager.GetString("GroupManagementViewModel_GroupManagementViewModel_GruppenUndRechteVerwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gruppe hatte diese Mitglieder&quot; in [...].
        /// </summary>
        public static string GroupMembersView_GruppeHatteDieseMitglieder {
            get {
                return ResourceManager.GetString("GroupMembersView_GruppeHatteDieseMitglieder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Letzer Login&quot; in [...].
        /// </summary>
        public static string GroupMembersView_LezterLogin {
            get {
                return ResourceManager.GetString("GroupMembersView_LezterLogin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Mitglieder der Gruppe&quot; in [...].
        /// </summary>
        public static string GroupMembersView_MitgliederDerGruppe {
            get {
                return ResourceManager.GetString("GroupMembersView_MitgliederDerGruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;SID&quot; in [...].
        /// </summary>
        public static string GroupMembersView_SID {
            get {
                return ResourceManager.GetString("GroupMembersView_SID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Grund&quot; in [...].
        /// </summary>
        public static string Grund {
            get {
                return ResourceManager.GetString("Grund", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gruppen&quot; in [...].
        /// </summary>
        public static string Gruppen {
            get {
                return ResourceManager.GetString("Gruppen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gültig bis&quot; in [...].
        /// </summary>
        public static string Gueltig_bis {
            get {
                return ResourceManager.GetString("Gueltig_bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gültig bis&quot; in [...].
        /// </summary>
        public static string Gueltig_bis_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Gueltig_bis_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gültigkeit beim Export abfragen&quot; in [...].
        /// </summary>
        public static string Gueltigkeit_beim_Export_abfragen {
            get {
                return ResourceManager.GetString("Gueltigkeit_beim_Export_abfragen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gültigkeit beim Export abfragen&quot; in [...].
        /// </summary>
        public static string Gueltigkeit_beim_Export_abfragen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Gueltigkeit_beim_Export_abfragen_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Festplatte&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_Festplatte {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_Festplatte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Freier Speicher:&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_FreierSpeicher {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_FreierSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Freier Speicher:&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_FreierSpeicherErrorLimit {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_FreierSpeicherErrorLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Freier Speicher:&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_FreierSpeicherWarningLimit {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_FreierSpeicherWarningLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Gesamtspeicher:&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_Gesamtspeicher {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_Gesamtspeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Laufwerk&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_Laufwerk {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_Laufwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Laufwerke&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_Laufwerke {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_Laufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Speicher des Laufwerks&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsView_SpeicherDesLaufwerks {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsView_SpeicherDesLaufwerks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Belegter Speicher&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsViewModel_CreatePieChart_BelegterSpeicher {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsViewModel_CreatePieChart_BelegterSpeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Festplattencheck Details&quot; in [...].
        /// </summary>
        public static string HardDriveCheckOutputResultDetailsViewModel_HardDriveCheckOutputResultDetailsViewModel_FetsplattencheckDetails {
            get {
                return ResourceManager.GetString("HardDriveCheckOutputResultDetailsViewModel_HardDriveCheckOutputResultDetailsViewModel_" +
                        "FetsplattencheckDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Belegter Speicher in GB&quot; in [...].
        /// </summary>
        public static string HardriveTrendDiagramView_BelegterSpeicherInGB {
            get {
                return ResourceManager.GetString("HardriveTrendDiagramView_BelegterSpeicherInGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Belegt&quot; in [...].
        /// </summary>
        public static string HardriveTrendDiagramViewModel_GeneratePieChart_Belegt {
            get {
                return ResourceManager.GetString("HardriveTrendDiagramViewModel_GeneratePieChart_Belegt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Frei&quot; in [...].
        /// </summary>
        public static string HardriveTrendDiagramViewModel_GeneratePieChart_Frei {
            get {
                return ResourceManager.GetString("HardriveTrendDiagramViewModel_GeneratePieChart_Frei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Festplatte&quot; in [...].
        /// </summary>
        public static string HardriveTrendDiagramViewModel_Initialize_Festplatte {
            get {
                return ResourceManager.GetString("HardriveTrendDiagramViewModel_Initialize_Festplatte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Freie Kapazität in GB&quot; in [...].
        /// </summary>
        public static string HardwareLogicalDeviceRootTreeItemViewModel_FreieKapazitätInGB {
            get {
                return ResourceManager.GetString("HardwareLogicalDeviceRootTreeItemViewModel_FreieKapazitätInGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Laufwerk Name&quot; in [...].
        /// </summary>
        public static string HardwareLogicalDeviceRootTreeItemViewModel_LaufwerkName {
            get {
                return ResourceManager.GetString("HardwareLogicalDeviceRootTreeItemViewModel_LaufwerkName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Logische Laufwerke&quot; in [...].
        /// </summary>
        public static string HardwareLogicalDeviceRootTreeItemViewModel_LogischeLaufwerke {
            get {
                return ResourceManager.GetString("HardwareLogicalDeviceRootTreeItemViewModel_LogischeLaufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Maximale Kapazität in GB&quot; in [...].
        /// </summary>
        public static string HardwareLogicalDeviceRootTreeItemViewModel_MaximaleKapazitätInGB {
            get {
                return ResourceManager.GetString("HardwareLogicalDeviceRootTreeItemViewModel_MaximaleKapazitätInGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Filesystem&quot; in [...].
        /// </summary>
        public static string HardwareLogicalDeviceTreeItemViewModel_Filesystem {
            get {
                return ResourceManager.GetString("HardwareLogicalDeviceTreeItemViewModel_Filesystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Datenträger Name&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_DatenträgerName {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_DatenträgerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Datenträger Seriennummer&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_DatenträgerSeriennummer {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_DatenträgerSeriennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Freie GB&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_FreieGB {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_FreieGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;GB&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_GB {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_GB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kürzel&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_Kürzel {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_Kürzel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Netzwerk Laufwerke&quot; in [...].
        /// </summary>
        public static string HardwareMappedDriveRootTreeItemViewModel_NetzwerkLaufwerke {
            get {
                return ResourceManager.GetString("HardwareMappedDriveRootTreeItemViewModel_NetzwerkLaufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Geschwindigkeit&quot; in [...].
        /// </summary>
        public static string HardwareMemoryArrayTreeItemViewModel_Geschwindigkeit {
            get {
                return ResourceManager.GetString("HardwareMemoryArrayTreeItemViewModel_Geschwindigkeit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kapazität&quot; in [...].
        /// </summary>
        public static string HardwareMemoryArrayTreeItemViewModel_Kapazität {
            get {
                return ResourceManager.GetString("HardwareMemoryArrayTreeItemViewModel_Kapazität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Teilnummer&quot; in [...].
        /// </summary>
        public static string HardwareMemoryArrayTreeItemViewModel_Teilnummer {
            get {
                return ResourceManager.GetString("HardwareMemoryArrayTreeItemViewModel_Teilnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Arbeitsspeicher 0 {0}&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_Arbeitsspeicher01 {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_Arbeitsspeicher01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Id Einsatz&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_Einsatz {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_Einsatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Fehlerkorrektur&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_FehlerKorrektur {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_FehlerKorrektur", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Max Kapazität&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_MaxKapazität {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_MaxKapazität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Slots&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_Slots {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_Slots", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Speicher Array&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_SpeicherArray {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_SpeicherArray", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Verw.Kapazität&quot; in [...].
        /// </summary>
        public static string HardwareMemoryRootTreeItemViewModel_LoadData_VerwKapazität {
            get {
                return ResourceManager.GetString("HardwareMemoryRootTreeItemViewModel_LoadData_VerwKapazität", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Angeschalten&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Angeschalten {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Angeschalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Austauschbar&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Austauschbar {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Austauschbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Bandbreite&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Bandbreite {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Bandbreite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Entfernbar&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Entfernbar {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Entfernbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Formfaktor&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Formfaktor {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Formfaktor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Interleave Daten Tiefe&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_InterleaveDatenTiefe {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_InterleaveDatenTiefe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Interleave Position&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_InterleavePosition {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_InterleavePosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Reihenposition&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Reihenposition {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Reihenposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Speicher Typ&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_SpeicherTyp {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_SpeicherTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Steckplatz&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Steckplatz {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Steckplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Typ Details&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_TypDetails {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_TypDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;WMI Klassenname&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_WMIKlassenname {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_WMIKlassenname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Zusätzliche Informationen&quot; in [...].
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_ZusätzlicheInformationen {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_ZusätzlicheInformationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Monitore&quot; in [...].
        /// </summary>
        public static string HardwareMonitorRootTreeItemViewModel_Monitore {
            get {
                return ResourceManager.GetString("HardwareMonitorRootTreeItemViewModel_Monitore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Bildschirmbreite&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Bildschirmbreite {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Bildschirmbreite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Bildschirmhöhe&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Bildschirmhöhe {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Bildschirmhöhe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Hersteller Name&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_HerstellerName {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_HerstellerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Herstellungsjahr&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Herstellungsjahr {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Herstellungsjahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Herstellungswoche&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Herstellungswoche {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Herstellungswoche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Instanzname&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Instanzname {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Instanzname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Produktionscode&quot; in [...].
        /// </summary>
        public static string HardwareMonitorTreeItemViewModel_Produktionscode {
            get {
                return ResourceManager.GetString("HardwareMonitorTreeItemViewModel_Produktionscode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;BIOS-Version&quot; in [...].
        /// </summary>
        public static string HardwareMotherboardRootTreeItemViewModel_BIOSVersion {
            get {
                return ResourceManager.GetString("HardwareMotherboardRootTreeItemViewModel_BIOSVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;MAC-Adresse&quot; in [...].
        /// </summary>
        public static string HardwareNetworkAdapterRootTreeItemViewModel_MACAdresse {
            get {
                return ResourceManager.GetString("HardwareNetworkAdapterRootTreeItemViewModel_MACAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Netzwerkkarte&quot; in [...].
        /// </summary>
        public static string HardwareNetworkAdapterRootTreeItemViewModel_Netzwerkkarte {
            get {
                return ResourceManager.GetString("HardwareNetworkAdapterRootTreeItemViewModel_Netzwerkkarte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Kapazität in GB&quot; in [...].
        /// </summary>
        public static string HardwarePhysicalDriveRootTreeItemViewModel_KapazitätInGB {
            get {
                return ResourceManager.GetString("HardwarePhysicalDriveRootTreeItemViewModel_KapazitätInGB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Modellnummer&quot; in [...].
        /// </summary>
        public static string HardwarePhysicalDriveRootTreeItemViewModel_Modellnummer {
            get {
                return ResourceManager.GetString("HardwarePhysicalDriveRootTreeItemViewModel_Modellnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Physikalische Laufwerke&quot; in [...].
        /// </summary>
        public static string HardwarePhysicalDriveRootTreeItemViewModel_PhysikalischeLaufwerke {
            get {
                return ResourceManager.GetString("HardwarePhysicalDriveRootTreeItemViewModel_PhysikalischeLaufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Anzahl der Kerne&quot; in [...].
        /// </summary>
        public static string HardwareProcessorRootTreeItemViewModel_AnzahlDerKernel {
            get {
                return ResourceManager.GetString("HardwareProcessorRootTreeItemViewModel_AnzahlDerKernel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Maximale Taktrate&quot; in [...].
        /// </summary>
        public static string HardwareProcessorRootTreeItemViewModel_MaximaleTaktrate {
            get {
                return ResourceManager.GetString("HardwareProcessorRootTreeItemViewModel_MaximaleTaktrate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;CPU ID&quot; in [...].
        /// </summary>
        public static string HardwareProcessorTreeItemViewModel_CPUID {
            get {
                return ResourceManager.GetString("HardwareProcessorTreeItemViewModel_CPUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Aktivitäts Status:&quot; in [...].
        /// </summary>
        public static string HardwareRaidRootTreeItemViewModel_AktivitätsStatus {
            get {
                return ResourceManager.GetString("HardwareRaidRootTreeItemViewModel_AktivitätsStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Anzahl der Blöcke&quot; in [...].
        /// </summary>
        public static string HardwareRaidRootTreeItemViewModel_AnzahlDerBlöcke {
            get {
                return ResourceManager.GetString("HardwareRaidRootTreeItemViewModel_AnzahlDerBlöcke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Daten Redunanz:&quot; in [...].
        /// </summary>
        public static string HardwareRaidRootTreeItemViewModel_DatenRedunanz {
            get {
                return ResourceManager.GetString("HardwareRaidRootTreeItemViewModel_DatenRedunanz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;Controller Name&quot; in [...].
        /// </summary>
        public static string HardwareRaidTreeItemViewModel_ControllerName {
            get {
                return ResourceManager.GetString("HardwareRaidTreeItemViewModel_ControllerName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Übersetzt ein &quot;USB-Geräte&quot; in [...].
        /// </summary>
        public static string HardwareUsbDeviceRootTreeItemViewModel_USBGeräte {
            get {
                return ResourceManager.GetString("HardwareUsbDeviceRootTreeItemViewModel_USBGeräte", resourceCulture);
            }
        }
    }
}
