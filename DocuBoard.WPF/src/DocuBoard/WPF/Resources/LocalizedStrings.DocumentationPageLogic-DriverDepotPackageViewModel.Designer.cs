namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {

        public static string DocumentationPageLogic_GetText_FehlerKeinKundeAusgewählt {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetText_FehlerKeinKundeAusgewählt", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_GetUserCount_FehlerBeimLadenDerBenutzeranzahl {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetUserCount_FehlerBeimLadenDerBenutzeranzahl", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_GetVmCount_FehlerBeimLadenDerVMs {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetVmCount_FehlerBeimLadenDerVMs", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetVmHostsCount_FehlerBeimLadenDerVMHosts", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetWindowsDeviceComments_UnbekanntesGerät", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_GetWorkstationCount_FehlerBeimLadenDerWorkstations {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_GetWorkstationCount_FehlerBeimLadenDerWorkstations", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_SaveDocument_VorlagenKönnenNichtAbgespeichertWerden {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_SaveDocument_VorlagenKönnenNichtAbgespeichertWerden", resourceCulture );
            }
        }

        public static string DocumentationPageLogic_SaveOrUpdateDocumentationPages_BeimSpeichernDerDokumentationsseitenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString( "DocumentationPageLogic_SaveOrUpdateDocumentationPages_BeimSpeichernDerDokumentationsseitenIstFolgenderFehlerAufgetreten01", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementView_VorlageImportieren {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementView_VorlageImportieren", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementViewModel_AddTemplate_NeueDokumentationAnlegen {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementViewModel_AddTemplate_NeueDokumentationAnlegen", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementViewModel_DocumentationPageTemplateManagementViewModel_Dokumentationsvorlagen {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementViewModel_DocumentationPageTemplateManagementViewModel_Dokumentationsvorlagen", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementViewModel_Import_BeimImportierenDerDokumentationIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementViewModel_Import_BeimImportierenDerDokumentationIstFolgenderFehlerAufgetreten01", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementViewModel_Import_DieDokumentationKonnteNichtImportiertWerden {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementViewModel_Import_DieDokumentationKonnteNichtImportiertWerden", resourceCulture );
            }
        }

        public static string DocumentationPageTemplateManagementViewModel_Import_ZenvirixDokumentationenRbdx {
            get {
                return ResourceManager.GetString( "DocumentationPageTemplateManagementViewModel_Import_ZenvirixDokumentationenRbdx", resourceCulture );
            }
        }

        public static string DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_AusVorlageHinzufügen {
            get {
                return ResourceManager.GetString( "DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_AusVorlageHinzufügen", resourceCulture );
            }
        }

        public static string DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_NeueSeite {
            get {
                return ResourceManager.GetString( "DocumentationPageTreeItemViewModel_DocumentationPageTreeItemViewModel_NeueSeite", resourceCulture );
            }
        }

        public static string DocumentationPageTreeItemViewModel_Loading {
            get {
                return ResourceManager.GetString( "DocumentationPageTreeItemViewModel_Loading", resourceCulture );
            }
        }

        public static string DocumentationPageWrapperViewModel_DocumentationPageWrapperViewModel_NeueDokumentationsseite {
            get {
                return ResourceManager.GetString( "DocumentationPageWrapperViewModel_DocumentationPageWrapperViewModel_NeueDokumentationsseite", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt_Punkt {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dick_Strich_Punkt_Punkt", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_lange_Striche {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_lange_Striche", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Punkte {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Punkte", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Striche {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Dicke_Striche", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Lange_Striche {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Lange_Striche", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Nur_Wörter_unterstreichen {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Nur_Wörter_unterstreichen", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Stark_gewellt {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Stark_gewellt", resourceCulture );
            }
        }

        public static string DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Strich_Punkt_Punkt {
            get {
                return ResourceManager.GetString( "DocumentationParagraphUnderlineTypeToLocalizableStringConverter_Convert_Strich_Punkt_Punkt", resourceCulture );
            }
        }

        public static string DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_AusVorlageErstellen {
            get {
                return ResourceManager.GetString( "DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_AusVorlageErstellen", resourceCulture );
            }
        }

        public static string DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_NeueDokumentation {
            get {
                return ResourceManager.GetString( "DocumentationRootTreeItemViewModel_DocumentationRootTreeItemViewModel_NeueDokumentation", resourceCulture );
            }
        }

        public static string DocumentationRootTreeItemViewModel_LoadData_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten101 {
            get {
                return ResourceManager.GetString( "DocumentationRootTreeItemViewModel_LoadData_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten101", resourceCulture );
            }
        }

        public static string DocumentationRootTreeItemViewModel_N13Dokumentation {
            get {
                return ResourceManager.GetString( "DocumentationRootTreeItemViewModel_N13Dokumentation", resourceCulture );
            }
        }

        public static string DocumentationRootTreeItemViewModel_RechtsklickUmEineNeueDokumentationAnzulegen {
            get {
                return ResourceManager.GetString( "DocumentationRootTreeItemViewModel_RechtsklickUmEineNeueDokumentationAnzulegen", resourceCulture );
            }
        }

        public static string DocumentationSettingsView_Add_new {
            get {
                return ResourceManager.GetString( "DocumentationSettingsView_Add_new", resourceCulture );
            }
        }

        public static string DocumentationSettingsView_Edit {
            get {
                return ResourceManager.GetString( "DocumentationSettingsView_Edit", resourceCulture );
            }
        }

        public static string DocumentationSettingsView_Header_styles {
            get {
                return ResourceManager.GetString( "DocumentationSettingsView_Header_styles", resourceCulture );
            }
        }

        public static string DocumentationSettingsView_Table_styles {
            get {
                return ResourceManager.GetString( "DocumentationSettingsView_Table_styles", resourceCulture );
            }
        }

        public static string DocumentationSettingsViewModel_Daten_erfolgreich_Gespeichert {
            get {
                return ResourceManager.GetString( "DocumentationSettingsViewModel_Daten_erfolgreich_Gespeichert", resourceCulture );
            }
        }

        public static string DocumentationSettingsViewModel_DeleteTableStyle__zu_löschen__Wollen_sie_fortfahren_ {
            get {
                return ResourceManager.GetString( "DocumentationSettingsViewModel_DeleteTableStyle__zu_löschen__Wollen_sie_fortfahren_", resourceCulture );
            }
        }

        public static string DocumentationSettingsViewModel_DeleteTableStyle_Sie_sind_dabei_den_Stil {
            get {
                return ResourceManager.GetString( "DocumentationSettingsViewModel_DeleteTableStyle_Sie_sind_dabei_den_Stil", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dick {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dick", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_kleiner_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_kleiner_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_mittlerer_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_Dünne_Linie_mit_mittlerer_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_dünne_Linie_zwischen_drinnen_große_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dicke_Linie_dünne_Linie_zwischen_drinnen_große_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt_gewellt {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Doppelt_gewellt", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dreifach {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dreifach", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_großer_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_großer_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_kleiner_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_kleiner_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_mittlerem_Abstand {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie__dicke_Linie__dünne_Linie_mit_mittlerem_Abstand", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_großer_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_großer_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_kleiner_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_kleiner_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_mittlerem_Abstand {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Dünne_Linie_dicke_Linie_mit_mittlerem_Abstand", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Eingelassen {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Eingelassen", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Einzeln {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Einzeln", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gepunktet {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gepunktet", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gestrichelt {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gestrichelt", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gewellt {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Gewellt", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Hervorgehoben {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Hervorgehoben", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Keine {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Keine", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Punkt_Punkt_Strich {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Punkt_Punkt_Strich", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_kleine_Lücke {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_kleine_Lücke", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_Punkt {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strich_Punkt", resourceCulture );
            }
        }

        public static string DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strichpunkt_gestrichen {
            get {
                return ResourceManager.GetString( "DocumentationTableBorderLineStyleToLocalizableStringConverter_Convert_Strichpunkt_gestrichen", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Style_name {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Style_name", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Table_border_color {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Table_border_color", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Table_border_style {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Table_border_style", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Table_header_alignment {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Table_header_alignment", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Table_header_background_color {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Table_header_background_color", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsView_Table_header_bold {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsView_Table_header_bold", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsViewModel_Bitte_erst_Namen_angebe {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsViewModel_Bitte_erst_Namen_angebe", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsViewModel_Der_Name {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsViewModel_Der_Name", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsViewModel_DocumentationTableDesignOptionsViewModel_Tabellendesign {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsViewModel_DocumentationTableDesignOptionsViewModel_Tabellendesign", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsViewModel_DocumentationTableDesignOptionsViewModel_wort {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsViewModel_DocumentationTableDesignOptionsViewModel_wort", resourceCulture );
            }
        }

        public static string DocumentationTableDesignOptionsViewModel_ist_bereits_vergeben__Bitte_wählen_sie_einen_Anderen_und_versuchen_sie_es_erneut_ {
            get {
                return ResourceManager.GetString( "DocumentationTableDesignOptionsViewModel_ist_bereits_vergeben__Bitte_wählen_sie_einen_Anderen_und_versuchen_sie_es_erneut_", resourceCulture );
            }
        }

        public static string DocumentDashboardView_Dokumente {
            get {
                return ResourceManager.GetString( "DocumentDashboardView_Dokumente", resourceCulture );
            }
        }

        public static string DocumentDashboardView_Größe {
            get {
                return ResourceManager.GetString( "DocumentDashboardView_Größe", resourceCulture );
            }
        }

        public static string DocumentDashboardViewModel_Load_BeimLadenDerDokumenteIstFolgenderFehlerAufgetreten {
            get {
                return ResourceManager.GetString( "DocumentDashboardViewModel_Load_BeimLadenDerDokumenteIstFolgenderFehlerAufgetreten", resourceCulture );
            }
        }

        public static string DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen {
            get {
                return ResourceManager.GetString( "DocumentDirectoryTreeItemViewModel_DocumentDirectoryTreeItemViewModel_DokumentHinzufügen", resourceCulture );
            }
        }

        public static string DocumentRootTreeItemViewModel_DocumentRootTreeItemViewModel_AusVorlageEinfügen {
            get {
                return ResourceManager.GetString( "DocumentRootTreeItemViewModel_DocumentRootTreeItemViewModel_AusVorlageEinfügen", resourceCulture );
            }
        }

        public static string DocumentService_OpenDocument_ÖffnenFehlgeschlagen {
            get {
                return ResourceManager.GetString( "DocumentService_OpenDocument_ÖffnenFehlgeschlagen", resourceCulture );
            }
        }

        public static string DocumentTelephonyRootTreeItemViewModel_DisplayText_Telefonie {
            get {
                return ResourceManager.GetString( "DocumentTelephonyRootTreeItemViewModel_DisplayText_Telefonie", resourceCulture );
            }
        }

        public static string DocumentTreeItemViewModel_DeleteDocument_DocumentLöschen {
            get {
                return ResourceManager.GetString( "DocumentTreeItemViewModel_DeleteDocument_DocumentLöschen", resourceCulture );
            }
        }

        public static string DocumentTreeItemViewModel_DeleteDocument_WollenSieDasDokument0WirklichLöschen {
            get {
                return ResourceManager.GetString( "DocumentTreeItemViewModel_DeleteDocument_WollenSieDasDokument0WirklichLöschen", resourceCulture );
            }
        }

        public static string DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter {
            get {
                return ResourceManager.GetString( "DocumentTreeItemViewModel_DocumentTreeItemViewModel_DokumentSpeichernUnter", resourceCulture );
            }
        }

        public static string DocumentTreeItemViewModel_SaveDocument_WollenSieDieDateiÖffnen {
            get {
                return ResourceManager.GetString( "DocumentTreeItemViewModel_SaveDocument_WollenSieDieDateiÖffnen", resourceCulture );
            }
        }

        public static string DoDeletePackageCommand_DasAusgewähltePaketKonnteNichtGelöschtWerden0Fehler {
            get {
                return ResourceManager.GetString( "DoDeletePackageCommand_DasAusgewähltePaketKonnteNichtGelöschtWerden0Fehler", resourceCulture );
            }
        }

        public static string DoDeleteVersionCommand_DieAusgewählteVersionKonnteNichtGelöschtWerden0Fehler {
            get {
                return ResourceManager.GetString( "DoDeleteVersionCommand_DieAusgewählteVersionKonnteNichtGelöschtWerden0Fehler", resourceCulture );
            }
        }

        public static string DokumentKonnteNichtGeöffnetWerden0BitteBeachtenSieFolgendenFehlermeldung {
            get {
                return ResourceManager.GetString( "DokumentKonnteNichtGeöffnetWerden0BitteBeachtenSieFolgendenFehlermeldung", resourceCulture );
            }
        }

        public static string DomainTreeItemViewModel_DeleteInventory_EsIstFolgenderFehlerBeimLöschenAllerInventardatenAufgetreten01 {
            get {
                return ResourceManager.GetString( "DomainTreeItemViewModel_DeleteInventory_EsIstFolgenderFehlerBeimLöschenAllerInventardatenAufgetreten01", resourceCulture );
            }
        }

        public static string DomainTreeItemViewModel_DeleteInventory_GerätenSystemcrawlerInstalliertWollenSieWirklichAllesUnwiderruflichLöschen {
            get {
                return ResourceManager.GetString( "DomainTreeItemViewModel_DeleteInventory_GerätenSystemcrawlerInstalliertWollenSieWirklichAllesUnwiderruflichLöschen", resourceCulture );
            }
        }

        public static string DomainTreeItemViewModel_DeleteInventory_LöscheInventar {
            get {
                return ResourceManager.GetString( "DomainTreeItemViewModel_DeleteInventory_LöscheInventar", resourceCulture );
            }
        }

        public static string DomainTreeItemViewModel_DomainTreeItemViewModel_GanzesInventarLöschen {
            get {
                return ResourceManager.GetString( "DomainTreeItemViewModel_DomainTreeItemViewModel_GanzesInventarLöschen", resourceCulture );
            }
        }

        public static string DomainTreeItemViewModel_Infrastruktur {
            get {
                return ResourceManager.GetString( "DomainTreeItemViewModel_Infrastruktur", resourceCulture );
            }
        }

        public static string DoNothing {
            get {
                return ResourceManager.GetString( "DoNothing", resourceCulture );
            }
        }

        public static string Drittanbieter_Pakete {
            get {
                return ResourceManager.GetString( "Drittanbieter_Pakete", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_Betriebssysteme {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_Betriebssysteme", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_Modelle {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_Modelle", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_TreiberGruppe {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_TreiberGruppe", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_Veröffentlichungsdatum {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_Veröffentlichungsdatum", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_VersionDetails {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_VersionDetails", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionView_ZBDruckerOderWindowsWorkstation {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionView_ZBDruckerOderWindowsWorkstation", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_DriverDepotAddDriverVersionViewModel_VersionAnlegen {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_DriverDepotAddDriverVersionViewModel_VersionAnlegen", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAktualisierenDerBetriebssystemeAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAktualisierenDerBetriebssystemeAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAnlegenDesBetriebssystemsAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_GetDeviceOperatingSystems_EsIstFolgenderFehlerBeimAnlegenDesBetriebssystemsAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_LoadAllModels_EsIstFolgenderFehlerBeimLadenDerModelleAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_LoadAllOperatingSystems_EsIstFolgenderFehlerBeimLadenDerBetriebssystemeAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverVersionViewModel_LoadDriverTypList_EsIstFolgenderFehlerBeimLadenDerTreiberGruppenAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverVersionViewModel_LoadDriverTypList_EsIstFolgenderFehlerBeimLadenDerTreiberGruppenAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverView_Kategorie {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverView_Kategorie", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverView_TreiberDetails {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverView_TreiberDetails", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverView_Treibername {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverView_Treibername", resourceCulture );
            }
        }

        public static string DriverDepotAddDriverViewModel_DriverDepotAddDriverViewModel_TreiberAnlegen {
            get {
                return ResourceManager.GetString( "DriverDepotAddDriverViewModel_DriverDepotAddDriverViewModel_TreiberAnlegen", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_AktuellesModel {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_AktuellesModel", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_AlleModele {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_AlleModele", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_AusgewähltenTreiber {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_AusgewähltenTreiber", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_LadeTreiber {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_LadeTreiber", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_SpeichernUnter {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_SpeichernUnter", resourceCulture );
            }
        }

        public static string DriverDepotDownloadView_Treiber {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadView_Treiber", resourceCulture );
            }
        }

        public static string DriverDepotDownloadViewModel_DriverDepotDownloadViewModel_TreiberHerunterladen {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadViewModel_DriverDepotDownloadViewModel_TreiberHerunterladen", resourceCulture );
            }
        }

        public static string DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadViewModel_LoadAllDriverVersions_EsIstFolgenderFehlerBeimLadenDerTreiberVersionenAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotDownloadViewModel_LoadDriverCategories_EsIstFolgenderFehlerBeimLadenDerTreiberKategorienAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadViewModel_LoadDriverCategories_EsIstFolgenderFehlerBeimLadenDerTreiberKategorienAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadViewModel_LoadDrivers_EsIstFolgenderFehlerBeimLadenDerTreiberAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotDownloadViewModel_LoadOperatingSystems_EsIstFolgenderFehlerBeimLadenDesBetriebssystemsAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotDownloadViewModel_LoadOperatingSystems_EsIstFolgenderFehlerBeimLadenDesBetriebssystemsAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotFtpEncryptionExtensions_ToReadableString_KeineVerschlüsselung {
            get {
                return ResourceManager.GetString( "DriverDepotFtpEncryptionExtensions_ToReadableString_KeineVerschlüsselung", resourceCulture );
            }
        }

        public static string DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLExpliziteVerschlüsselung {
            get {
                return ResourceManager.GetString( "DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLExpliziteVerschlüsselung", resourceCulture );
            }
        }

        public static string DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLImpliziteVerschlüsselung {
            get {
                return ResourceManager.GetString( "DriverDepotFtpEncryptionExtensions_ToReadableString_TLSSSLImpliziteVerschlüsselung", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_Adresse {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_Adresse", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_AdresseDesProxyServers {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_AdresseDesProxyServers", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_AnonymAnmelden {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_AnonymAnmelden", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_BenutzernameZurAuthentifizierungAmProxyServer {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_BenutzernameZurAuthentifizierungAmProxyServer", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_PasswortZurAuthentifizierungAmProxyServer {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_PasswortZurAuthentifizierungAmProxyServer", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_PortDesProxyServers {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_PortDesProxyServers", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_Portnummer {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_Portnummer", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_ProxyserverFürLokaleAdressenUmgehen {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_ProxyserverFürLokaleAdressenUmgehen", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_ProxyVerwenden {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_ProxyVerwenden", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_Rechnername {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_Rechnername", resourceCulture );
            }
        }

        public static string DriverDepotFtpView_Verschlüsselung {
            get {
                return ResourceManager.GetString( "DriverDepotFtpView_Verschlüsselung", resourceCulture );
            }
        }

        public static string DriverDepotManagementView_AusgewählteVersionen {
            get {
                return ResourceManager.GetString( "DriverDepotManagementView_AusgewählteVersionen", resourceCulture );
            }
        }

        public static string DriverDepotManagementView_DriverDepot {
            get {
                return ResourceManager.GetString( "DriverDepotManagementView_DriverDepot", resourceCulture );
            }
        }

        public static string DriverDepotManagementView_Hochladen {
            get {
                return ResourceManager.GetString( "DriverDepotManagementView_Hochladen", resourceCulture );
            }
        }

        public static string DriverDepotManagementView_Paketgröße {
            get {
                return ResourceManager.GetString( "DriverDepotManagementView_Paketgröße", resourceCulture );
            }
        }

        public static string DriverDepotManagementViewModel_DriverDepotManagementViewModel_DriverDepotManagement {
            get {
                return ResourceManager.GetString( "DriverDepotManagementViewModel_DriverDepotManagementViewModel_DriverDepotManagement", resourceCulture );
            }
        }

        public static string DriverDepotManagementViewModel_LoadTypToModelAssignments_EsIstFolgenderFehlerBeimLadenDerModellZuTreiberGruppeZuweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotManagementViewModel_LoadTypToModelAssignments_EsIstFolgenderFehlerBeimLadenDerModellZuTreiberGruppeZuweisungenAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotManagementViewModel_LoadTypToVersionAssignments_EsIstFolgenderFehlerBeimLadenDerVersionZuTreiberGruppeZuweisungenAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotManagementViewModel_LoadTypToVersionAssignments_EsIstFolgenderFehlerBeimLadenDerVersionZuTreiberGruppeZuweisungenAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotPackageView_PaketBearbeiten {
            get {
                return ResourceManager.GetString( "DriverDepotPackageView_PaketBearbeiten", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_CopyFiles_FolgendeDateienKonntenNichtKopiertWerden {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_CopyFiles_FolgendeDateienKonntenNichtKopiertWerden", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_EditDriverPackage_BitteKonfigurierenSieDenTreiberSpeicherortInDenEinstellungen {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_EditDriverPackage_BitteKonfigurierenSieDenTreiberSpeicherortInDenEinstellungen", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_EditDriverPackage_DieTreiberDateienKonntenNichtGefundenWerden0EsWirdEinNeuesPaketAngelegt00Fehler01 {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_EditDriverPackage_DieTreiberDateienKonntenNichtGefundenWerden0EsWirdEinNeuesPaketAngelegt00Fehler01", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_EditDriverPackage_FehlendeKonfiguration {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_EditDriverPackage_FehlendeKonfiguration", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimLöschenDerGepacktenDateiAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimLöschenDerGepacktenDateiAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimPackenDerDateienAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_SaveOrUpdateDriverPackage_EsIstFolgenderFehlerBeimPackenDerDateienAufgetreten01", resourceCulture );
            }
        }

        public static string DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimEntpackenDesTreibersAufgetreten01 {
            get {
                return ResourceManager.GetString( "DriverDepotPackageViewModel_SavePackageTo_EsIstFolgenderFehlerBeimEntpackenDesTreibersAufgetreten01", resourceCulture );
            }
        }
    }
}
