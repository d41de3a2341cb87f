namespace DocuBoard.WPF.Resources {
    
    
    public partial class LocalizedStrings {

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht vorhanden ähnelt.
        /// </summary>
        public static string HasTpmModuleBoolToStringConverter_Convert_NichtVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.BKv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorhanden ähnelt.
        /// </summary>
        public static string HasTpmModuleBoolToStringConverter_Convert_Vorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.BKW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hauptkategorie ähnelt.
        /// </summary>
        public static string Hauptkategorie {
            get {
                return ResourceManager.GetString(beltetra.iid.BKw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei einer aktivierten Option werden sämtliche Typen aktiviert ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemView_ActivateAll_OnMouseEnter_BeiAktivierterOptionWerdenSämtlicheTypenAktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.BKX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Aktivieren ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemView_AlleAktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BKx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Durch einen Klick auf das entsprechende Kästchen wird der gewählte Typ aktiviert (Häkchen gesetzt) bzw. deaktiviert (kein Häkchen) ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemView_CategoryList_OnMouseEnter_DurchEinenKlickAufDasEntsprechendeKästchenWirdDerGewählteTypAktiviertHäkchenGesetztBzwDeaktiviertKeinHäkchen {
            get {
                return ResourceManager.GetString(beltetra.iid.BKY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese Schaltfläche stelltdie vordefinierten Standardwerte wieder her ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemView_DefaultValues_OnMouseEnter_DieseSchaltflächeStelltDieVordefiniertenStandardwerteWiederHer {
            get {
                return ResourceManager.GetString(beltetra.iid.BKy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standardwerte ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemView_Standardwerte {
            get {
                return ResourceManager.GetString(beltetra.iid.BKZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefahrenkategorien ähnelt.
        /// </summary>
        public static string HazardCategoriesTreeItemViewModel_Gefahrenkategorien {
            get {
                return ResourceManager.GetString(beltetra.iid.BKz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string Hersteller {
            get {
                return ResourceManager.GetString(beltetra.iid.BkA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll die Hardwarekomponente &quot;{0} - {1}&quot; wirklich gelöscht werden? ähnelt.
        /// </summary>
        public static string HerstellerWirklichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bka(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bereitgestellt ähnelt.
        /// </summary>
        public static string Heruntergeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.BkB(), resourceCulture);
            }
        }
        
        public static string HeuristikTreeItemView_ActivateAHeAD_OnMouseEnter_IhrDalrotiaProgrammBeinhaltetMitDerDalrotiaAHeADTechnologieEineSehrLeistungsfähigeHeuristikDieAuchNbekannteNeueMalwareErkennenKannBeiAktivierterOptionKönnenSieHierEinstellenWieScharfDieseHeuristikSeinSollDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Advanced Heuristic Analysis and Detection (AHeAD) ähnelt.
        /// </summary>
        public static string HeuristikTreeItemView_AdvancedHeuristicAnalysisAndDetectionAHeAD {
            get {
                return ResourceManager.GetString(beltetra.iid.BkC(), resourceCulture);
            }
        }
        
        public static string HeuristikTreeItemView_DetectHigh_OnMouseEnter_BeiAktivierterOptionWirdBedeutendMehrUnbekannteMalwareErkanntMitFehlermeldungenMussJedochGerechnetWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkc(), resourceCulture);
            }
        }
        
        public static string HeuristikTreeItemView_DetectLow_OnMouseEnter_BeiAktivierterOptionWirdWenigerUnbekannteMalwareErkanntDieGefahrVonMöglichenFehlerquellenIstGering {
            get {
                return ResourceManager.GetString(beltetra.iid.BkD(), resourceCulture);
            }
        }
        
        public static string HeuristikTreeItemView_DetectMedium_OnMouseEnter_BeiAktivierterOptionWirdAusgewogenerSchutzMitWenigenFehlermeldungenGewährleistetDieseEinstellungIstStandardmäßigAktiviertWennSieDieAnwendungDieserHeuristikGewähltHaben {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hoch ähnelt.
        /// </summary>
        public static string HeuristikTreeItemView_ErkennungsstufeHoch {
            get {
                return ResourceManager.GetString(beltetra.iid.BkE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mittel ähnelt.
        /// </summary>
        public static string HeuristikTreeItemView_ErkennungsstufeMittel {
            get {
                return ResourceManager.GetString(beltetra.iid.Bke(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Niedrig ähnelt.
        /// </summary>
        public static string HeuristikTreeItemView_ErkennungsstufeNiedrig {
            get {
                return ResourceManager.GetString(beltetra.iid.BkF(), resourceCulture);
            }
        }
        
        public static string HeuristikTreeItemView_MakroHeuristik_OnMouseEnter_BeiAktivierterOptionWerdenBeiMöglicherReparaturAlleMakrosImBetroffenenDokumentGelöschtAlternativWerdenVerdächtigeDokumenteGemeldetDHSieErhaltenEineWarnungDieseEinstellungIstStandardmäßigAktivertUndWirdEmpfohlen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Makrovirenheuristik ähnelt.
        /// </summary>
        public static string HeuristikTreeItemView_Makrovirenheuristik {
            get {
                return ResourceManager.GetString(beltetra.iid.BkG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Heuristik ähnelt.
        /// </summary>
        public static string HeuristikTreeItemViewModel_Heuristik {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hierarchische Zuweisung ähnelt.
        /// </summary>
        public static string HierarchicalAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.BkH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hierarchische Zuweisungen ähnelt.
        /// </summary>
        public static string HierarchicalAssignments {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die +/- Die Richtlinie wurde dem/den übergeordneten Element(en) direkt zugewiesen
        ///+// ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentView_Legend {
            get {
                return ResourceManager.GetString(beltetra.iid.BkI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinienzuweisungen ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_HierarchicalAssignmentViewModel_WindowsUpdate_Richtlinienzuweisungen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bki(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Kunden aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_LoadCustomers_Es_ist_ein_Fehler_beim_Laden_der_Kunden_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BkJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Kunden-Standorte aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_LoadCustomerSites_Es_ist_ein_Fehler_beim_Laden_der_Standorte_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Geräte aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_LoadDevices_Es_ist_ein_Fehler_beim_Laden_der_Geräte_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BkK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Zuweisungen aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_LoadPolicyAssignments_Es_ist_ein_Fehler_beim_Laden_der_Zuweisungen_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Richtlinien aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_LoadPolicyTemplates_Es_ist_ein_Fehler_beim_Laden_der_Richtlinien_aufgetreten_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BkL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern der Zuweisungen ist ein fehler aufgetreten ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_Save_Beim_Speichern_der_Zuweisungen_ist_ein_fehler_aufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Zuweisungen wurden erfolgreich gespeichert. ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_Save_Die_Zuweisungen_wurden_erfolgreich_gespeichert_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BkM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichern erfolgreich ähnelt.
        /// </summary>
        public static string HierarchicalAssignmentViewModel_Save_Speichern_erfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die z.B. ServiceADM.exe ähnelt.
        /// </summary>
        public static string HierProzessNameEintragen {
            get {
                return ResourceManager.GetString(beltetra.iid.BkN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hier werden ladeabhängige Parameter zurückgesetzt.
        ///das erneute Laden wird über das aktivieren eines Tabs getriggert ähnelt.
        /// </summary>
        public static string HierWerdenLadeabhängigeParameterZurückgesetztDasErneuteLadenWirdÜberDasAktivierenEinesTabsGetriggert {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hilfe ähnelt.
        /// </summary>
        public static string Hilfe {
            get {
                return ResourceManager.GetString(beltetra.iid.BkO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Montage-Rückseite ähnelt.
        /// </summary>
        public static string HinteransichtAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bko(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen ähnelt.
        /// </summary>
        public static string Hinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.BkP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historie rückwirkend auf fehlgeschlagene Installationen prüfen ähnelt.
        /// </summary>
        public static string HistorieRueckwirkendAufFehlgeschlageneInstallationenPruefen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historien von ähnelt.
        /// </summary>
        public static string HistoriesFrom {
            get {
                return ResourceManager.GetString(beltetra.iid.BkQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historien bis ähnelt.
        /// </summary>
        public static string HistoriesTo {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Historie ähnelt.
        /// </summary>
        public static string History {
            get {
                return ResourceManager.GetString(beltetra.iid.Cr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Historien... ähnelt.
        /// </summary>
        public static string HistoryOverviewViewModel_LoadFilteredUpdateData_Lade_Historien____ {
            get {
                return ResourceManager.GetString(beltetra.iid.BkR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verberge Historie... ähnelt.
        /// </summary>
        public static string HistoryOverviewViewModel_SetHistoryToHidden_Verberge_Historie____ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochgeladen ähnelt.
        /// </summary>
        public static string Hochgeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.BkS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hompage ähnelt.
        /// </summary>
        public static string Hompage {
            get {
                return ResourceManager.GetString(beltetra.iid.Bks(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hop-Nr. ähnelt.
        /// </summary>
        public static string HopNr {
            get {
                return ResourceManager.GetString(beltetra.iid.BkT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsverwaltung ähnelt.
        /// </summary>
        public static string Hotline2DashboardViewModel_Hotline2DashboardViewModel_Zugangsverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereiche ähnelt.
        /// </summary>
        public static string HotlineDashboardView_Zugangsbereiche {
            get {
                return ResourceManager.GetString(beltetra.iid.BkU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten ähnelt.
        /// </summary>
        public static string HotlineDashboardView_Zugangsdaten {
            get {
                return ResourceManager.GetString(beltetra.iid.Bku(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisieren ähnelt.
        /// </summary>
        public static string HotlineManagementView_Inventar {
            get {
                return ResourceManager.GetString(beltetra.iid.BkV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie ihr Webservice-passwort ein ähnelt.
        /// </summary>
        public static string HotlinePasswordView_BitteGebenSieIhrWebservicePasswortEin {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string HotlineSettingsView_Aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.BkW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Eigenschaft ähnelt.
        /// </summary>
        public static string HotlineSettingsView_NeueEigenschaften {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuen Zugangsbereich erstellen ähnelt.
        /// </summary>
        public static string HotlineSettingsView_NeuerZugangsbereich {
            get {
                return ResourceManager.GetString(beltetra.iid.BkX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereich deaktivieren ähnelt.
        /// </summary>
        public static string HotlineSettingsView_ZugangsbereichDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereiche ähnelt.
        /// </summary>
        public static string HotlineSettingsView_Zugangsbereiche {
            get {
                return ResourceManager.GetString(beltetra.iid.BkY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Für die folgenden Kategorien konnten die Eigenschaften nicht geladen werden: {0} ähnelt.
        /// </summary>
        public static string HotlineSettingsViewModel_DoLoad_FürDieFolgendenKategorienKonntenDieEigenschaftenNichtGeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.Bky(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Meldung ähnelt.
        /// </summary>
        public static string HotlineSettingsViewModel_DoLoad_Meldung {
            get {
                return ResourceManager.GetString(beltetra.iid.BkZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften für: ähnelt.
        /// </summary>
        public static string HotlineSettingsViewModel_EigenschaftenFür {
            get {
                return ResourceManager.GetString(beltetra.iid.Bkz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Löschen ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HotlineTreeViewItem_Delete_BeimLöschenIstEinFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BLA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bei dem Entsperren ist ein Fehler aufgetreten: {0} ähnelt.
        /// </summary>
        public static string HotlineTreeViewItem_Edit_BeiDemEntsperrenIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BLa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datensatz gesperrt ähnelt.
        /// </summary>
        public static string HotlineTreeViewItem_Edit_DatensatzGesperrt {
            get {
                return ResourceManager.GetString(beltetra.iid.BLB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der ausgewählte Datensatz ist gesperrt.
        ///
        ///Möchten Sie den Datensatz entsperren und bearbeiten? ähnelt.
        /// </summary>
        public static string HotlineTreeViewItem_Edit_DerAusgewählteDatensatzIstGesperrt0MöchtenSieDenDatensatzEntsperrenUndBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.BLb(), resourceCulture);
            }
        }
        
        public static string HttpCheckOutputResultDetailsView_ErrorNach {
            get {
                return ResourceManager.GetString(beltetra.iid.BLC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Url ähnelt.
        /// </summary>
        public static string HttpCheckOutputResultDetailsView_Url {
            get {
                return ResourceManager.GetString(beltetra.iid.BLc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die HTTPCheck-Details ähnelt.
        /// </summary>
        public static string HttpCheckOutputResultDetailsViewModel_HttpCheckOutputResultDetailsViewModel_HTTPCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.BLD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angehalten ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Angehalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BLd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeschaltet ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Ausgeschaltet {
            get {
                return ResourceManager.GetString(beltetra.iid.BLE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InBetrieb ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_InBetrieb {
            get {
                return ResourceManager.GetString(beltetra.iid.BLe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pausieren ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Pausieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BLF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SnapshotErstellung ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_SnapshotErstellung {
            get {
                return ResourceManager.GetString(beltetra.iid.BLf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Startet ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Startet {
            get {
                return ResourceManager.GetString(beltetra.iid.BLG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Stoppen ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Stoppen {
            get {
                return ResourceManager.GetString(beltetra.iid.BLg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederaufnahme ähnelt.
        /// </summary>
        public static string HvVComputerEnabledStateToStringConverter_Convert_Wiederaufnahme {
            get {
                return ResourceManager.GetString(beltetra.iid.BLH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beeinträchtigt ähnelt.
        /// </summary>
        public static string HvVComputerOperationalStatusToStringConverter_Convert_Beeinträchtigt {
            get {
                return ResourceManager.GetString(beltetra.iid.BLh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gestoppt ähnelt.
        /// </summary>
        public static string HvVComputerOperationalStatusToStringConverter_Convert_Gestoppt {
            get {
                return ResourceManager.GetString(beltetra.iid.BLI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ImDienst ähnelt.
        /// </summary>
        public static string HvVComputerOperationalStatusToStringConverter_Convert_ImDienst {
            get {
                return ResourceManager.GetString(beltetra.iid.BLi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VoraussichtlicherAusfall ähnelt.
        /// </summary>
        public static string HvVComputerOperationalStatusToStringConverter_Convert_VoraussichtlicherAusfall {
            get {
                return ResourceManager.GetString(beltetra.iid.BLJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Extern ähnelt.
        /// </summary>
        public static string HvvSwitchPortTypeToStringConverter_Convert_Extern {
            get {
                return ResourceManager.GetString(beltetra.iid.BLj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein ähnelt.
        /// </summary>
        public static string HvvSwitchPortTypeToStringConverter_Convert_Kein {
            get {
                return ResourceManager.GetString(beltetra.iid.BLK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VmLan ähnelt.
        /// </summary>
        public static string HvvSwitchPortTypeToStringConverter_Convert_VmLan {
            get {
                return ResourceManager.GetString(beltetra.iid.BLk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eingeschaltet ähnelt.
        /// </summary>
        public static string HvvSwitchtEnabledStateToStringConverter_Convert_Eingeschaltet {
            get {
                return ResourceManager.GetString(beltetra.iid.BLL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EingeschaltetAberNichtErreichbar ähnelt.
        /// </summary>
        public static string HvvSwitchtEnabledStateToStringConverter_Convert_EingeschaltetAberNichtErreichbar {
            get {
                return ResourceManager.GetString(beltetra.iid.BLl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Maschine ähnelt.
        /// </summary>
        public static string Hyper_V_Maschine {
            get {
                return ResourceManager.GetString(beltetra.iid.BLM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Status ähnelt.
        /// </summary>
        public static string HyperVCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.BLm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsspeicher ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_Arbeitsspeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.BLN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzter Speicher ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_BenutzterSpeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.BLn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkausgaben ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_CheckOutputs {
            get {
                return ResourceManager.GetString(beltetra.iid.BLO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU-Auslastung ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_CPUAuslastung {
            get {
                return ResourceManager.GetString(beltetra.iid.BLo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU-Auslastung Fehlergrenzwert (%) ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_CPUUsageErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BLP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU-Auslastung Warngrenzwert (%) ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_CPUUsageWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.BLp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maschine ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_Maschine {
            get {
                return ResourceManager.GetString(beltetra.iid.BLQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Maschinenkonfigurationen ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsView_Maschinenkonfigurationen {
            get {
                return ResourceManager.GetString(beltetra.iid.BLq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Check-Details ähnelt.
        /// </summary>
        public static string HyperVCheckOutputResultDetailsViewModel_HyperVCheckOutputResultDetailsViewModel_HyperVCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.BLR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Host löschen ähnelt.
        /// </summary>
        public static string HyperVHostTreeItemViewModel_DeleteHvHost_LöscheHyperVHost {
            get {
                return ResourceManager.GetString(beltetra.iid.BLr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Soll dieser Hyper-V-Host wirklich unwiederruflich gelöscht werden? ähnelt.
        /// </summary>
        public static string HyperVHostTreeItemViewModel_DeleteHvHost_WollenSieDiesenHyperVHostWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BLS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Host-TreeItem löschen ähnelt.
        /// </summary>
        public static string HyperVHostTreeItemViewModel_HyperVHostTreeItemViewModel_HyperVHostLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BLs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Laden der virtuellen Switches aufgetreten: 
        ///{0} ähnelt.
        /// </summary>
        public static string HyperVHostTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerVirtuellenSwitchesAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BLT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebsstatus ähnelt.
        /// </summary>
        public static string HyperVHostView_Betriebsstatus {
            get {
                return ResourceManager.GetString(beltetra.iid.BLt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gesundheitszustand ähnelt.
        /// </summary>
        public static string HyperVHostView_Gesundheitszustand {
            get {
                return ResourceManager.GetString(beltetra.iid.BLU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Max. MAC-Adresse ähnelt.
        /// </summary>
        public static string HyperVHostView_MaxMACAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.BLu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Min. MAC-Adresse ähnelt.
        /// </summary>
        public static string HyperVHostView_MinMACAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.BLV(), resourceCulture);
            }
        }
        
        public static string HyperVHostView_NumaSpanningAktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.BLv(), resourceCulture);
            }
        }
        
        public static string HyperVHostView_ScanDatum {
            get {
                return ResourceManager.GetString(beltetra.iid.BLW(), resourceCulture);
            }
        }
        
        public static string HyperVHostView_StandardExternerDatenRootpfad {
            get {
                return ResourceManager.GetString(beltetra.iid.BLw(), resourceCulture);
            }
        }
        
        public static string HyperVHostView_StandardVirtuellerFestplattenpfad {
            get {
                return ResourceManager.GetString(beltetra.iid.BLX(), resourceCulture);
            }
        }
        
        public static string HyperVHostView_VirtuelleSwitches {
            get {
                return ResourceManager.GetString(beltetra.iid.BLx(), resourceCulture);
            }
        }
        
        public static string HypervInventoryView_HyperVHosts {
            get {
                return ResourceManager.GetString(beltetra.iid.BLY(), resourceCulture);
            }
        }
        
        public static string HypervInventoryView_IPHostname {
            get {
                return ResourceManager.GetString(beltetra.iid.BLy(), resourceCulture);
            }
        }
        
        public static string HypervInventoryView_VerbindungÜberprüfen {
            get {
                return ResourceManager.GetString(beltetra.iid.BLZ(), resourceCulture);
            }
        }
        
        public static string HyperVSwitchTreeItemViewModel_LoadData_EsIstFolgenderFehlerBeimLadenDerPortsAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BLz(), resourceCulture);
            }
        }
        
        public static string IdleScan {
            get {
                return ResourceManager.GetString(beltetra.iid.BlA(), resourceCulture);
            }
        }
        
        public static string IdleScanDescription {
            get {
                return ResourceManager.GetString(beltetra.iid.Bla(), resourceCulture);
            }
        }
        
        public static string IgelClientDashboardViewModel_LoadOs_BeimLadenDesBetriebssystemsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlB(), resourceCulture);
            }
        }
        
        public static string IgelClientDashboardViewModel_LoadProcessor_BeimLadenDesProzessorsIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Blb(), resourceCulture);
            }
        }
        
        public static string IgelClientDashboardViewModel_LoadRam_BeimLadenDesArbeitsspeichersIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlC(), resourceCulture);
            }
        }
        
        public static string IgelInventoryViewModel_IgelInventoryViewModel_IgelInventarisierung {
            get {
                return ResourceManager.GetString(beltetra.iid.Blc(), resourceCulture);
            }
        }
        
        public static string Ignore {
            get {
                return ResourceManager.GetString(beltetra.iid.BlD(), resourceCulture);
            }
        }
        
        public static string IISInventoryView_IISServerSuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bld(), resourceCulture);
            }
        }
        
        public static string IISInventoryView_RemoteAuswahl {
            get {
                return ResourceManager.GetString(beltetra.iid.BlE(), resourceCulture);
            }
        }
        
        public static string IISInventoryViewModel_LoadDevices_EsIstFolgenderFehlerBeimLadenDerIISServerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Ble(), resourceCulture);
            }
        }
        
        public static string IISInventoryViewModel_SearchIISFromOSFeature_EsIstFolgenderFehlerBeimLadenDerServerRollenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlF(), resourceCulture);
            }
        }
        
        public static string IISInventoryViewModel_SearchIISFromServices_EsIstFolgenderFehlerBeimLadenDerServiceAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Blf(), resourceCulture);
            }
        }
        
        public static string IISServerTreeItemViewModel_DeleteDevice_LöscheIISServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BlG(), resourceCulture);
            }
        }
        
        public static string IISServerTreeItemViewModel_DeleteDevice_WollenSieDiesenIISServerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.Blg(), resourceCulture);
            }
        }
        
        public static string IISServerTreeItemViewModel_IISServerTreeItemViewModel_IISServerLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BlH(), resourceCulture);
            }
        }
        
        public static string IISWebsiteProtocolRootTreeItemsViewModel_Protokolle {
            get {
                return ResourceManager.GetString(beltetra.iid.Blh(), resourceCulture);
            }
        }
        
        public static string IISWebsiteScriptRootTreeItemViewModel_Scripte {
            get {
                return ResourceManager.GetString(beltetra.iid.BlI(), resourceCulture);
            }
        }
        
        public static string Im {
            get {
                return ResourceManager.GetString(beltetra.iid.Bli(), resourceCulture);
            }
        }
        
        public static string Im_Falle_einer_Infektion {
            get {
                return ResourceManager.GetString(beltetra.iid.BlJ(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_Bild {
            get {
                return ResourceManager.GetString(beltetra.iid.Blj(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_BildLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BlK(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_BildName {
            get {
                return ResourceManager.GetString(beltetra.iid.Blk(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_NeueVersionErstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.BlL(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_Operationen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bll(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_VersionLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BlM(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationView_VersionName {
            get {
                return ResourceManager.GetString(beltetra.iid.Blm(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_AddVersion_FehlerBeimSpeichernDerNeuenVersion01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlN(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_AddVersion_NeueVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.Bln(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_DelImage_EsIstEinFehlerBeimLöschenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlO(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_OnSelectedImageChange_FehlerBeimLadenDerBilddatei01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Blo(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_OnSelectedVersionChanged_EsIstEinFehlerBeimLadenDerVersionAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlP(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_UpdateImages_DieBilderKonntenNichtGeladenWerden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Blp(), resourceCulture);
            }
        }
        
        public static string ImageDocumentationViewModel_UpdateVersions_EsIstEinFehlerBeimLadenDerVersionenAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BlQ(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_AuswahlZurücksetzen {
            get {
                return ResourceManager.GetString(beltetra.iid.Blq(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_BildDokumentation {
            get {
                return ResourceManager.GetString(beltetra.iid.BlR(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_Dreieck {
            get {
                return ResourceManager.GetString(beltetra.iid.Blr(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_ElementLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BlS(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_Ellipse {
            get {
                return ResourceManager.GetString(beltetra.iid.Bls(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_Linie {
            get {
                return ResourceManager.GetString(beltetra.iid.BlT(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_Pfeil {
            get {
                return ResourceManager.GetString(beltetra.iid.Blt(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowView_Rechteck {
            get {
                return ResourceManager.GetString(beltetra.iid.BlU(), resourceCulture);
            }
        }
        
        public static string ImageEditWindowViewModel_SaveAll_EsIstEinFehlerBeimSpeichernAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Blu(), resourceCulture);
            }
        }
        
        public static string ImageVectorGraphics {
            get {
                return ResourceManager.GetString(beltetra.iid.BlV(), resourceCulture);
            }
        }
        
        public static string ImageVectorGraphics_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Blv(), resourceCulture);
            }
        }
        
        public static string ImageVectorGraphics_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BlW(), resourceCulture);
            }
        }
        
        public static string ImportChecksMainView_Kunden {
            get {
                return ResourceManager.GetString(beltetra.iid.Blw(), resourceCulture);
            }
        }
        
        public static string Importieren {
            get {
                return ResourceManager.GetString(beltetra.iid.BlX(), resourceCulture);
            }
        }
        
        public static string ImportVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.Blx(), resourceCulture);
            }
        }
        
        public static string ImportVersion_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BlY(), resourceCulture);
            }
        }
        
        public static string InDenEinstellungenDerBrimeVanFindenSieWeitereEinstellmöglichkeitenWieZBDenDashboardMode {
            get {
                return ResourceManager.GetString(beltetra.iid.Bly(), resourceCulture);
            }
        }
        
        public static string Infizierte_Archive {
            get {
                return ResourceManager.GetString(beltetra.iid.BlZ(), resourceCulture);
            }
        }
        
        public static string Informationen {
            get {
                return ResourceManager.GetString(beltetra.iid.Blz(), resourceCulture);
            }
        }
    }
}
