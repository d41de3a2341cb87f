namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        public static string AntivirusProductTreeItemViewModel_Aktiviert {
            get {
                return ResourceManager.GetString("AntivirusProductTreeItemViewModel_Aktiviert", resourceCulture);
            }
        }
        
        public static string AntivirusProductTreeItemViewModel_InstanzGuid {
            get {
                return ResourceManager.GetString("AntivirusProductTreeItemViewModel_InstanzGuid", resourceCulture);
            }
        }
        
        public static string AntivirusProductTreeItemViewModel_ProduktName {
            get {
                return ResourceManager.GetString("AntivirusProductTreeItemViewModel_ProduktName", resourceCulture);
            }
        }
        
        public static string AntivirusProErkenntNichtNurVirenUndMalwareDasProduktKannSieAuchVorWeiterenGefahrenSchützenBitteWählenSieEineOderMehrereDerUntenAufgeführtenGefahrenkategorienAus {
            get {
                return ResourceManager.GetString("AntivirusProErkenntNichtNurVirenUndMalwareDasProduktKannSieAuchVorWeiterenGefahr" +
                        "enSchützenBitteWählenSieEineOderMehrereDerUntenAufgeführtenGefahrenkategorienAu" +
                        "s", resourceCulture);
            }
        }
        
        public static string AntivirusSensoren {
            get {
                return ResourceManager.GetString("AntivirusSensoren", resourceCulture);
            }
        }
        
        public static string AntivirusSensorHinzufügen {
            get {
                return ResourceManager.GetString("AntivirusSensorHinzufügen", resourceCulture);
            }
        }
        
        public static string AntivirusSensorSettingsView_AntivirusName {
            get {
                return ResourceManager.GetString("AntivirusSensorSettingsView_AntivirusName", resourceCulture);
            }
        }
        
        public static string AntivirusThreat_OpenGravityZone {
            get {
                return ResourceManager.GetString("AntivirusThreat_OpenGravityZone", resourceCulture);
            }
        }
        
        public static string Anwendungen {
            get {
                return ResourceManager.GetString("Anwendungen", resourceCulture);
            }
        }
        
        public static string AnwendungMussLaufen {
            get {
                return ResourceManager.GetString("AnwendungMussLaufen", resourceCulture);
            }
        }
        
        public static string AnwendungsCheck {
            get {
                return ResourceManager.GetString("AnwendungsCheck", resourceCulture);
            }
        }
        
        public static string Anzahl_Dateien {
            get {
                return ResourceManager.GetString("Anzahl_Dateien", resourceCulture);
            }
        }
        
        public static string Anzahl_mit_Platzhalter_danach {
            get {
                return ResourceManager.GetString("Anzahl_mit_Platzhalter_danach", resourceCulture);
            }
        }
        
        public static string AnzahlGereitsAusgeführterDienste {
            get {
                return ResourceManager.GetString("AnzahlGereitsAusgeführterDienste", resourceCulture);
            }
        }
        
        public static string AnzahlGestarteterDienste {
            get {
                return ResourceManager.GetString("AnzahlGestarteterDienste", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationView_CustomerFilter {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationView_CustomerFilter", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationView_Customers {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationView_Customers", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationView_ShowChecked {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationView_ShowChecked", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationView_ShowUnchecked {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationView_ShowUnchecked", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationView_UndefinedState {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationView_UndefinedState", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Die_Liste_und_Ihre_Zuweisungen_wurden_erfolgreich_gelöscht {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Die_Liste_und_Ihre_Zuw" +
                        "eisungen_wurden_erfolgreich_gelöscht", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Lösche_Kundenliste____ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Lösche_Kundenliste____", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Löschen_erfolgreich {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_DeleteCustomerList_Löschen_erfolgreich", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_Es_fehlen_Einträge_in_einer_oder_mehreren_Listen {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_Es_fehlen_Einträge_in_einer_oder_mehreren_" +
                        "Listen", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_LoadData_Lade_Daten____ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_LoadData_Lade_Daten____", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Beim_Speichern_der_Kundenlisten_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Beim_Speichern_der_Kunden" +
                        "listen_ist_folgender_Fehler_aufgetreten__0__1_", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Die_Kundenliste_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Die_Kundenliste_wurde_erfo" +
                        "lgreich_gespeichert", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Keine_Liste_enthält_Zuweisungen {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Keine_Liste_enthält_Zuweis" +
                        "ungen", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Gruppenzuweisungen____ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Gruppenzuweisungen" +
                        "____", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenlisten____ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenlisten____", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenzuweisungen____ {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichere_Kundenzuweisunge" +
                        "n____", resourceCulture);
            }
        }
        
        public static string AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichern_erfolgreich {
            get {
                return ResourceManager.GetString("AppGroupCustomerAdministrationViewModel_SaveCustomerList_Speichern_erfolgreich", resourceCulture);
            }
        }
        
        public static string AppGroupManagmentView_CustomerList {
            get {
                return ResourceManager.GetString("AppGroupManagmentView_CustomerList", resourceCulture);
            }
        }
        
        public static string AppGroupManagmentView_Groups {
            get {
                return ResourceManager.GetString("AppGroupManagmentView_Groups", resourceCulture);
            }
        }
        
        public static string AppGroupManagmentView_Lists {
            get {
                return ResourceManager.GetString("AppGroupManagmentView_Lists", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_Applikation {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_Applikation", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_Commandline {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_Commandline", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_Dienste {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_Dienste", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_ErrorWennAppNichtAusgeführt {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_ErrorWennAppNichtAusgeführt", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_NeustartVonAusgeführtenApps {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_NeustartVonAusgeführtenApps", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_ProzessID {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_ProzessID", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_RAMUsageErrorLimit {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_RAMUsageErrorLimit", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_RAMUsageWarningLimit {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_RAMUsageWarningLimit", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_SelfHealingOutput {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_SelfHealingOutput", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_Startargumente {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_Startargumente", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_StarteApplikationWennNichtAusgeführt {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_StarteApplikationWennNichtAusgeführt", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_Startpfad {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_Startpfad", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsView_VerbrauchterArbeitspeicher {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsView_VerbrauchterArbeitspeicher", resourceCulture);
            }
        }
        
        public static string ApplicationCheckOutputResultDetailsViewModel_ApplicationCheckOutputResultDetailsViewModel_ApplicationCheckDetails {
            get {
                return ResourceManager.GetString("ApplicationCheckOutputResultDetailsViewModel_ApplicationCheckOutputResultDetailsVie" +
                        "wModel_ApplicationCheckDetails", resourceCulture);
            }
        }
        
        public static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatAktiveRichtlinie {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatAktiveRichtlinie", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatKeineRichtlinie {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatKeineRichtlinie", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_2_ {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_2_", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_3_ {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatKeineRichtlinie_Duplicate_3_", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatVererbteRichtlinie {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatVererbteRichtlinie", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HatZweigMitRichtlinie {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HatZweigMitRichtlinie", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_HierStehtIhnenDieMöglichkeitZurVerfügungDenSchweregradDerJeweiligenWindowsUpdateKategorieSelbstFestzulegen {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_HierStehtIhnenDieMöglichkeitZurVerfügungDenSchweregrad" +
                        "DerJeweiligenWindowsUpdateKategorieSelbstFestzulegen", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_Kategorien {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_Kategorien", resourceCulture);
            }
        }
        
        public static string ApprovalPolicySettingsView_KategorienSpeichern {
            get {
                return ResourceManager.GetString("ApprovalPolicySettingsView_KategorienSpeichern", resourceCulture);
            }
        }
        
        public static string ArbeitsplanAuswahl {
            get {
                return ResourceManager.GetString("ArbeitsplanAuswahl", resourceCulture);
            }
        }
        
        public static string ArbeitspläneAuswählen {
            get {
                return ResourceManager.GetString("ArbeitspläneAuswählen", resourceCulture);
            }
        }
        
        public static string ArbeitspläneDerKategorie {
            get {
                return ResourceManager.GetString("ArbeitspläneDerKategorie", resourceCulture);
            }
        }
        
        public static string ArbeitspläneDerObjekttypen {
            get {
                return ResourceManager.GetString("ArbeitspläneDerObjekttypen", resourceCulture);
            }
        }
        
        public static string ArbeitsschrittHinzufügen {
            get {
                return ResourceManager.GetString("ArbeitsschrittHinzufügen", resourceCulture);
            }
        }
        
        public static string Archive_pruefen {
            get {
                return ResourceManager.GetString("Archive_pruefen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_AllArchiveTypes_OnMouseEnter_BeiAktivierterOptionWerdenAlleArhivtypenInDerArchivListeMarkiertUndGeprüft {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_AllArchiveTypes_OnMouseEnter_BeiAktivierterOptionWerdenAlleArh" +
                        "ivtypenInDerArchivListeMarkiertUndGeprüft", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_AlleArchivTypen {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_AlleArchivTypen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_Archiv {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_Archiv", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_ArchivDurchsuchen {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_ArchivDurchsuchen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_ArchivEinstellungen {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_ArchivEinstellungen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_Archives_OnMouseEnter_InDiesemAnzeigebereichKönnenSieEinstellenWelcheArchiveDerSystemScannerDurchsuchenSollSieMüssenHierfürDieEntsprechendenEinträgeMarkieren {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_Archives_OnMouseEnter_InDiesemAnzeigebereichKönnenSieEinstelle" +
                        "nWelcheArchiveDerSystemScannerDurchsuchenSollSieMüssenHierfürDieEntsprechendenE" +
                        "inträgeMarkieren", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_DefaultValues_OnMouseEnter_DieSchaltflächeStelltDieVordefiniertenWerteFürDieSucheInArchivenWiederHer {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_DefaultValues_OnMouseEnter_DieSchaltflächeStelltDieVordefinier" +
                        "tenWerteFürDieSucheInArchivenWiederHer", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_LimitRecursionDepth_OnMouseEnter_BeiAktivierterOptionBeschränkenSieDieTiefeDerSucheInMehrfachGepacktenArchivenAufEineBestimmteZahlAnPackEbenenMaximaleRekursionstiefeSoSparenSieZeitUndRechnerresourcen {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_LimitRecursionDepth_OnMouseEnter_BeiAktivierterOptionBeschränk" +
                        "enSieDieTiefeDerSucheInMehrfachGepacktenArchivenAufEineBestimmteZahlAnPackEbene" +
                        "nMaximaleRekursionstiefeSoSparenSieZeitUndRechnerresourcen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_MaximaleRekursionstiefe {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_MaximaleRekursionstiefe", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_MaxRecursionDepth_OnMouseEnter_SieKönnenDieGewünschteRekursionstiefeEntwederDirektEingebenOderAberMittelsDerPfeiltastenRechtsVomEingabefeldÄndernErlaubteWerteSind1Bis99DerStandardwertIst20UndWirdEmpfohlen {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_MaxRecursionDepth_OnMouseEnter_SieKönnenDieGewünschteRekursions" +
                        "tiefeEntwederDirektEingebenOderAberMittelsDerPfeiltastenRechtsVomEingabefeldÄnd" +
                        "ernErlaubteWerteSind1Bis99DerStandardwertIst20UndWirdEmpfohlen", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_RekursionstiefeEinschränken {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_RekursionstiefeEinschränken", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_ScanArchives_OnMouseEnter_BeiAktivierterOptionWerdenDieInDerArchivListeMarkiertenArchiveGeprüftDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_ScanArchives_OnMouseEnter_BeiAktivierterOptionWerdenDieInDerArc" +
                        "hivListeMarkiertenArchiveGeprüftDieseEinstellungIstStandardmäßigAktiviert", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_SmartExtensions {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_SmartExtensions", resourceCulture);
            }
        }
        
        public static string ArchiveTreeItemView_SmartExtensions_OnMouseEnter_BeiAktivierterOptionErkenntDerSystemScannerObEsSichBeiEinerDateiUmEinGepacktesDateiformatArchivHandeltAuchWennDieDateiendungVonDenGebräuchlichenEndungenAbweichtUndPrüftDasArchivDafürMussJedochJedeDateiGeöffnetWerdenWasDieSuchgeschwindigkeitVerringert {
            get {
                return ResourceManager.GetString("ArchiveTreeItemView_SmartExtensions_OnMouseEnter_BeiAktivierterOptionErkenntDerSyste" +
                        "mScannerObEsSichBeiEinerDateiUmEinGepacktesDateiformatArchivHandeltAuchWennDieD" +
                        "ateiendungVonDenGebräuchlichenEndungenAbweichtUndPrüftDasArchivDafürMussJedochJ" +
                        "edeDateiGeöffnetWerdenWasDieSuchgeschwindigkeitVerringert", resourceCulture);
            }
        }
        
        public static string Art {
            get {
                return ResourceManager.GetString("Art", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_AnmeldungFehlgeschlagen {
            get {
                return ResourceManager.GetString("ArticleManagementView_AnmeldungFehlgeschlagen", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Anwendungsensor {
            get {
                return ResourceManager.GetString("ArticleManagementView_Anwendungsensor", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Eventlog {
            get {
                return ResourceManager.GetString("ArticleManagementView_Eventlog", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Fesplattenfüllstand {
            get {
                return ResourceManager.GetString("ArticleManagementView_Fesplattenfüllstand", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_HTTP {
            get {
                return ResourceManager.GetString("ArticleManagementView_HTTP", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_HyperV {
            get {
                return ResourceManager.GetString("ArticleManagementView_HyperV", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Leistungsüberwachung {
            get {
                return ResourceManager.GetString("ArticleManagementView_Leistungsüberwachung", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_MicrosoftBackup {
            get {
                return ResourceManager.GetString("ArticleManagementView_MicrosoftBackup", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Sensoren {
            get {
                return ResourceManager.GetString("ArticleManagementView_Sensoren", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_SMARTWerte {
            get {
                return ResourceManager.GetString("ArticleManagementView_SMARTWerte", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_SNMP {
            get {
                return ResourceManager.GetString("ArticleManagementView_SNMP", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_SNMPBackup {
            get {
                return ResourceManager.GetString("ArticleManagementView_SNMPBackup", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Verzeichnisüberwachung {
            get {
                return ResourceManager.GetString("ArticleManagementView_Verzeichnisüberwachung", resourceCulture);
            }
        }
        
        public static string ArticleManagementView_Windowsdienst {
            get {
                return ResourceManager.GetString("ArticleManagementView_Windowsdienst", resourceCulture);
            }
        }
        
        public static string ArticleManagementViewModel_ArticleManagementViewModel_Artikelverwaltung {
            get {
                return ResourceManager.GetString("ArticleManagementViewModel_ArticleManagementViewModel_Artikelverwaltung", resourceCulture);
            }
        }
        
        public static string ArticleManagementViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerArtikelcodesAufgetreten01 {
            get {
                return ResourceManager.GetString("ArticleManagementViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerArtikelcodesAuf" +
                        "getreten01", resourceCulture);
            }
        }
        
        public static string ArticleManagementViewModel_Save_EsIstFolgenderFehlerBeimSpeichernDerArtikelcodesAufgetreten01 {
            get {
                return ResourceManager.GetString("ArticleManagementViewModel_Save_EsIstFolgenderFehlerBeimSpeichernDerArtikelcodesAuf" +
                        "getreten01", resourceCulture);
            }
        }
        
        public static string Artikel {
            get {
                return ResourceManager.GetString("Artikel", resourceCulture);
            }
        }
        
        public static string Artikelcode {
            get {
                return ResourceManager.GetString("Artikelcode", resourceCulture);
            }
        }
        
        public static string Artikelzuweisung {
            get {
                return ResourceManager.GetString("Artikelzuweisung", resourceCulture);
            }
        }
        
        public static string AssetManagementDocumentationFileAccessor_GetDocumentData_BeimLadenDerDatei2IstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("AssetManagementDocumentationFileAccessor_GetDocumentData_BeimLadenDerDatei2IstFolge" +
                        "nderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        public static string AssetManagementDocumentationFileAccessor_GetDocumentData_FehlerBeimLadenDerDatei {
            get {
                return ResourceManager.GetString("AssetManagementDocumentationFileAccessor_GetDocumentData_FehlerBeimLadenDerDatei", resourceCulture);
            }
        }
        
        public static string AssetManagementDocumentationVersionAccessor_GetDocumentData_BeimLadenDerVersion2IstFolgenderFehlerAuftreten01 {
            get {
                return ResourceManager.GetString("AssetManagementDocumentationVersionAccessor_GetDocumentData_BeimLadenDerVersion2Ist" +
                        "FolgenderFehlerAuftreten01", resourceCulture);
            }
        }
        
        public static string AssetManagementDocumentationVersionAccessor_GetDocumentData_FehlerBeimLadenDerVersion {
            get {
                return ResourceManager.GetString("AssetManagementDocumentationVersionAccessor_GetDocumentData_FehlerBeimLadenDerVersi" +
                        "on", resourceCulture);
            }
        }
        
        public static string AssignJobToDevicesView_Architektur {
            get {
                return ResourceManager.GetString("AssignJobToDevicesView_Architektur", resourceCulture);
            }
        }
        
        public static string AssignJobToDevicesView_EsWurdenKeineGeräteZuDiesemKundeGefunden {
            get {
                return ResourceManager.GetString("AssignJobToDevicesView_EsWurdenKeineGeräteZuDiesemKundeGefunden", resourceCulture);
            }
        }
        
        public static string AssignJobToDevicesView_JobName {
            get {
                return ResourceManager.GetString("AssignJobToDevicesView_JobName", resourceCulture);
            }
        }
        
        public static string AssignJobToDevicesView_JobStartenAbDem {
            get {
                return ResourceManager.GetString("AssignJobToDevicesView_JobStartenAbDem", resourceCulture);
            }
        }
        
        public static string AssignmentSettings {
            get {
                return ResourceManager.GetString("AssignmentSettings", resourceCulture);
            }
        }
        
        public static string AssignSoftwareClassifictationView_Klassifizierung {
            get {
                return ResourceManager.GetString("AssignSoftwareClassifictationView_Klassifizierung", resourceCulture);
            }
        }
        
        public static string AssignSoftwareClassifictationViewModel_AssignSoftwareClassifictationViewModel_KlassifizierungAuswählen {
            get {
                return ResourceManager.GetString("AssignSoftwareClassifictationViewModel_AssignSoftwareClassifictationViewModel_Klass" +
                        "ifizierungAuswählen", resourceCulture);
            }
        }
        
        public static string AssignSoftwareClassifictationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerKlassifizierungenAufgetreten {
            get {
                return ResourceManager.GetString("AssignSoftwareClassifictationViewModel_Initialize_FolgenderFehlerIstBeimLadenDerKl" +
                        "assifizierungenAufgetreten", resourceCulture);
            }
        }
        
        public static string AufChecklistenPrüfen {
            get {
                return ResourceManager.GetString("AufChecklistenPrüfen", resourceCulture);
            }
        }
        
        public static string AufDialerSpyRiskAdwarePruefen {
            get {
                return ResourceManager.GetString("AufDialerSpyRiskAdwarePruefen", resourceCulture);
            }
        }
        
        public static string Aufgabe {
            get {
                return ResourceManager.GetString("Aufgabe", resourceCulture);
            }
        }
        
        public static string AuftragNr {
            get {
                return ResourceManager.GetString("AuftragNr", resourceCulture);
            }
        }
        
        public static string Ausfuehrung_um {
            get {
                return ResourceManager.GetString("Ausfuehrung_um", resourceCulture);
            }
        }
        
        public static string Ausfuehrungszeitpunkt_fuer_einmal_am_Tag {
            get {
                return ResourceManager.GetString("Ausfuehrungszeitpunkt_fuer_einmal_am_Tag", resourceCulture);
            }
        }
        
        public static string ausgefuehrt {
            get {
                return ResourceManager.GetString("ausgefuehrt", resourceCulture);
            }
        }
        
        public static string Ausgeführt_von {
            get {
                return ResourceManager.GetString("Ausgeführt_von", resourceCulture);
            }
        }
        
        public static string AusgeschlosseneDienste {
            get {
                return ResourceManager.GetString("AusgeschlosseneDienste", resourceCulture);
            }
        }
        
        public static string AusgewählteGruppe {
            get {
                return ResourceManager.GetString("AusgewählteGruppe", resourceCulture);
            }
        }
        
        public static string AusgewähltesGerät {
            get {
                return ResourceManager.GetString("AusgewähltesGerät", resourceCulture);
            }
        }
        
        public static string AusgewählteVersion {
            get {
                return ResourceManager.GetString("AusgewählteVersion", resourceCulture);
            }
        }
        
        public static string AusInventarAuswählen {
            get {
                return ResourceManager.GetString("AusInventarAuswählen", resourceCulture);
            }
        }
        
        public static string Ausnahmeregel {
            get {
                return ResourceManager.GetString("Ausnahmeregel", resourceCulture);
            }
        }
        
        public static string AusnahmeregelBeachten {
            get {
                return ResourceManager.GetString("AusnahmeregelBeachten", resourceCulture);
            }
        }
        
        public static string AusnahmeregelEinstellungenÖffnen {
            get {
                return ResourceManager.GetString("AusnahmeregelEinstellungenÖffnen", resourceCulture);
            }
        }
        
        public static string AusnahmeregelFürKategorien {
            get {
                return ResourceManager.GetString("AusnahmeregelFürKategorien", resourceCulture);
            }
        }
        
        public static string AusnahmeregelFürKunden {
            get {
                return ResourceManager.GetString("AusnahmeregelFürKunden", resourceCulture);
            }
        }
        
        public static string AusnahmeregelFürServer {
            get {
                return ResourceManager.GetString("AusnahmeregelFürServer", resourceCulture);
            }
        }
        
        public static string AusnahmeregelFürStandort {
            get {
                return ResourceManager.GetString("AusnahmeregelFürStandort", resourceCulture);
            }
        }
        
        public static string AusnahmeregelFürWorkstations {
            get {
                return ResourceManager.GetString("AusnahmeregelFürWorkstations", resourceCulture);
            }
        }
        
        public static string AusstehendeÄnderungen {
            get {
                return ResourceManager.GetString("AusstehendeÄnderungen", resourceCulture);
            }
        }
        
        public static string Auswaehlen {
            get {
                return ResourceManager.GetString("Auswaehlen", resourceCulture);
            }
        }
        
        public static string Auswaehlen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Auswaehlen_Duplicate_1_", resourceCulture);
            }
        }
        
        public static string Auswaehlen_Duplicate_2_ {
            get {
                return ResourceManager.GetString("Auswaehlen_Duplicate_2_", resourceCulture);
            }
        }
        
        public static string AuswahlErweiterterGefahrenkategorien {
            get {
                return ResourceManager.GetString("AuswahlErweiterterGefahrenkategorien", resourceCulture);
            }
        }
        
        public static string AuthenticationFailed {
            get {
                return ResourceManager.GetString("AuthenticationFailed", resourceCulture);
            }
        }
        
        public static string AuthenticationHandlerExceptionHandler_Handle_Fehlendes_Recht___0_ {
            get {
                return ResourceManager.GetString("AuthenticationHandlerExceptionHandler_Handle_Fehlendes_Recht___0_", resourceCulture);
            }
        }
        
        public static string AuthenticationHandlerExceptionHandler_Handle_Für_das_Modul_benötigen_Sie_folgende_Lizenzen_ {
            get {
                return ResourceManager.GetString("AuthenticationHandlerExceptionHandler_Handle_Für_das_Modul_benötigen_Sie_folgende_L" +
                        "izenzen", resourceCulture);
            }
        }
        
        public static string AuthenticationHandlerExceptionHandler_Handle_Sie_haben_nicht_das_Recht__um_die_gewünschte_Aktion_auszuführen__0_Bitte_wenden_Sie_sich_an_Ihren_Administrator_ {
            get {
                return ResourceManager.GetString("AuthenticationHandlerExceptionHandler_Handle_Sie_haben_nicht_das_Recht__um_die_ge" +
                        "wünschte_Aktion_auszuführen__0__Bitte_wenden_Sie_sich_an_Ihren_Administrator", resourceCulture);
            }
        }
        
        public static string AuthenticationHandlerExceptionHandler_vertrieb_Wenden_Sie_sich_hierfür_gerne_an_unseren_Vertrieb_ {
            get {
                return ResourceManager.GetString("AuthenticationHandlerExceptionHandler_vertrieb_Wenden_Sie_sich_hierfür_gerne_an_un" +
                        "seren_Vertrieb", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_ActivateAnotherWorkgroupUser {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_ActivateAnotherWorkgroupUser", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_ActivatePush {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_ActivatePush", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_ActiveTwinverifyUser {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_ActiveTwinverifyUser", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_DeleteUser {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_DeleteUser", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_LocalWindwowsUser {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_LocalWindwowsUser", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementView_SendMailAgain {
            get {
                return ResourceManager.GetString("AuthlogicsManagementView_SendMailAgain", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_DeleteUsers_Benutzer_gelöscht {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_DeleteUsers_Benutzer_gelöscht", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_DeleteUsers_Benutzer_löschen {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_DeleteUsers_Benutzer_löschen", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_DeleteUsers_Benutzer_wurden_gelöscht_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_DeleteUsers_Benutzer_wurden_gelöscht_", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_DeleteUsers_Lösche_Benutzer____ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_DeleteUsers_Lösche_Benutzer____", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_DeleteUsers_Möchten_Sie_die_ausgewählten_Benutzer_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_DeleteUsers_Möchten_Sie_die_ausgewählten_Benutzer_wir" +
                        "klich_löschen_", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_EnablePush_Aktiviere_Push_für_User____ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_EnablePush_Aktiviere_Push_für_User____", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_EnablePush_Es_ist_ein_Fehler_beim_aktivieren_der_Push_Funktion_für_die_Benutzer_aufgetreten_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_EnablePush_Es_ist_ein_Fehler_beim_aktivieren_der_Push" +
                        "_Funktion_für_die_Benutzer_aufgetreten_", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_EnablePush_Push_aktiviert {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_EnablePush_Push_aktiviert", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_EnablePush_Push_wurde_für_die_ausgewählten_Benutzer_aktiviert_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_EnablePush_Push_wurde_für_die_ausgewählten_Benutzer_a" +
                        "ktiviert_", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_ResendPinGridMail_Mail_versendet {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_ResendPinGridMail_Mail_versendet", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_ResendPinGridMail_Mail_wurde_versendet_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_ResendPinGridMail_Mail_wurde_versendet_", resourceCulture);
            }
        }
        
        public static string AuthlogicsManagementViewModel_ResendPinGridMail_Versende_Mail____ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_ResendPinGridMail_Versende_Mail____", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisDeviceTreeItemViewModel_GerätLöschen", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisDeviceTreeItemViewModel_ReportBerechtigungen {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisDeviceTreeItemViewModel_ReportBerechtigungen", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryView_GefundeneSysteme {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryView_GefundeneSysteme", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryView_IstErreichbar {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryView_IstErreichbar", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryView_Suchen {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryView_Suchen", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryView_WindowssystemeDurchsuchen {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryView_WindowssystemeDurchsuchen", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryViewModel_GetInventorySummary_SystemeFürDieBerechtingsanalyseAusgewählt {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryViewModel_GetInventorySummary_SystemeFürDieBerechtin" +
                        "gsanalyseAusgewählt", resourceCulture);
            }
        }
        
        public static string AuthorisationAnalysisInventoryViewModel_InventoryItem_EineFreigabeWurdeInventarisiert {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisInventoryViewModel_InventoryItem_EineFreigabeWurdeInventarisie" +
                        "rt", resourceCulture);
            }
        }
    }
}
