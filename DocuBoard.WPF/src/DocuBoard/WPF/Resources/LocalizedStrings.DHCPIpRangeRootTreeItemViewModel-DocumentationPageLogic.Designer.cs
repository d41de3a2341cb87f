namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        /// The resource key is not written here as a literal. It comes from a call made on every
        /// read, so renaming this property leaves the lookup unchanged. Changing the call changes
        /// which entry is read.
        /// </summary>
        public static string DHCPIpRangeRootTreeItemViewModel_Columns_NiedrigsteIPAdresse {
            get {
                // ResourceManager.GetString returns null when no entry matches the key in the
                // requested culture or any fallback culture. Bindings and string.Format callers
                // must tolerate a null result.
                return ResourceManager.GetString(beltetra.iid.azd(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing is cached. Every property read does a fresh resource lookup, so a change of
        /// culture takes effect on the next read.
        /// </summary>
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_HostleaseMaske {
            get {
                return ResourceManager.GetString(beltetra.iid.azE(), resourceCulture);
            }
        }
        
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_HostName {
            get {
                return ResourceManager.GetString(beltetra.iid.aze(), resourceCulture);
            }
        }
        
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_Leaseablauf {
            get {
                return ResourceManager.GetString(beltetra.iid.azF(), resourceCulture);
            }
        }
        
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_LeaseInfoIPv4 {
            get {
                return ResourceManager.GetString(beltetra.iid.azf(), resourceCulture);
            }
        }
        
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_LeaseMacAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.azG(), resourceCulture);
            }
        }
        
        public static string DHCPLeaseInfoTreeItemViewModel_Columns_LeaseReserviert {
            get {
                return ResourceManager.GetString(beltetra.iid.azg(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a display text, not a column header. It follows the same lookup rule as the
        /// column entries above it.
        /// </summary>
        public static string DHCPLeaseInfoTreeItemViewModel_DisplayText_DHCPSubnetzLeaseinfos {
            get {
                return ResourceManager.GetString(beltetra.iid.azH(), resourceCulture);
            }
        }
        
        public static string DHCPReservationHostRootTreeItemViewModel_Columns_HostIPMask {
            get {
                return ResourceManager.GetString(beltetra.iid.azh(), resourceCulture);
            }
        }
        
        public static string DHCPReservationHostRootTreeItemViewModel_Columns_HostMacAdresse {
            get {
                return ResourceManager.GetString(beltetra.iid.azI(), resourceCulture);
            }
        }
        
        public static string DHCPReservationHostRootTreeItemViewModel_Columns_Reserviert {
            get {
                return ResourceManager.GetString(beltetra.iid.azi(), resourceCulture);
            }
        }
        
        public static string DHCPReservationHostRootTreeItemViewModel_DisplayText_ReservationHosts {
            get {
                return ResourceManager.GetString(beltetra.iid.azJ(), resourceCulture);
            }
        }
        
        public static string DHCPServerTreeItemViewModel_DeleteDevice_LöscheDHCPServer {
            get {
                return ResourceManager.GetString(beltetra.iid.azj(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This confirmation text is separate from the title text above. Dialogs that show both
        /// read two independent entries.
        /// </summary>
        public static string DHCPServerTreeItemViewModel_DeleteDevice_WollenSieDiesesDHCPServerWirklichUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.azK(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the one above both refer to deleting a DHCP server. They are still
        /// distinct properties with distinct lookup calls, and one cannot stand in for the other.
        /// </summary>
        public static string DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_DHCPServerLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.azk(), resourceCulture);
            }
        }
        
        public static string DHCPServerTreeItemViewModel_DHCPServerTreeItemViewModel_RemoteDesktopVerbinden {
            get {
                return ResourceManager.GetString(beltetra.iid.azL(), resourceCulture);
            }
        }
        
        public static string DHCPServerTreeItemViewModel_Subnetzmaske {
            get {
                return ResourceManager.GetString(beltetra.iid.azl(), resourceCulture);
            }
        }
        
        public static string DHCPServerTreeItemViewModel_SubnetzStatus {
            get {
                return ResourceManager.GetString(beltetra.iid.azM(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The two _Duplicate_ properties below are separate properties, and each makes its own
        /// lookup call. They can return different texts even though their names share this prefix.
        /// </summary>
        public static string DiagrammShapes {
            get {
                return ResourceManager.GetString(beltetra.iid.azm(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Removing or merging a _Duplicate_ property breaks every binding that names it. XAML
        /// references are checked only at runtime.
        /// </summary>
        public static string DiagrammShapes_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.azN(), resourceCulture);
            }
        }
        
        public static string DiagrammShapes_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.azn(), resourceCulture);
            }
        }
        
        public static string DiagramTreeItemRootViewModel_SaveDiagram_SpeichernErfolgreich {
            get {
                return ResourceManager.GetString(beltetra.iid.azO(), resourceCulture);
            }
        }
        
        public static string DiagramTreeItemViewModel_Diagram {
            get {
                return ResourceManager.GetString(beltetra.iid.azo(), resourceCulture);
            }
        }
        
        public static string DiagramView_DiagramView_Loaded_NeuesDiagramm {
            get {
                return ResourceManager.GetString(beltetra.iid.azP(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The text is read when the close check runs, so a culture change while the view is open
        /// is reflected in it.
        /// </summary>
        public static string DiagramViewModel_CanClose_UngespeicherteÄnderungen {
            get {
                return ResourceManager.GetString(beltetra.iid.azp(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_DiagramViewModel_Verbindung {
            get {
                return ResourceManager.GetString(beltetra.iid.azQ(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_DiagramViewModel_VisioImport {
            get {
                return ResourceManager.GetString(beltetra.iid.azq(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Diagramm {
            get {
                return ResourceManager.GetString(beltetra.iid.azR(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Farben {
            get {
                return ResourceManager.GetString(beltetra.iid.azr(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Laden {
            get {
                return ResourceManager.GetString(beltetra.iid.azS(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Modus {
            get {
                return ResourceManager.GetString(beltetra.iid.azs(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Visio {
            get {
                return ResourceManager.GetString(beltetra.iid.azT(), resourceCulture);
            }
        }
        
        public static string DiagramViewModel_OnInitialize_Werkzeuge {
            get {
                return ResourceManager.GetString(beltetra.iid.azt(), resourceCulture);
            }
        }
        
        public static string DialogResultView_Laden {
            get {
                return ResourceManager.GetString(beltetra.iid.azU(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name ends in an underscore, which suggests the text is meant to be followed by a
        /// value appended by the caller. This property returns only the fixed part.
        /// </summary>
        public static string Die_Kundensynchronisation_wurde_zuletzt_am_ {
            get {
                return ResourceManager.GetString(beltetra.iid.azu(), resourceCulture);
            }
        }
        
        public static string Die_Kundenverwaltung_ist_bedingt_durch_die_c_entron_Anbindung_deaktiviert_Kunden_koennen_nur_in_der_c_entron_verwaltet_werden {
            get {
                return ResourceManager.GetString(beltetra.iid.azV(), resourceCulture);
            }
        }
        
        public static string DieAusgewählteInventarisierteSoftwareRechtsDemAusgewähltenProduktLinksZuweisen {
            get {
                return ResourceManager.GetString(beltetra.iid.azv(), resourceCulture);
            }
        }
        
        public static string DieChecksWurdenErfolgreichInDieNeueStrukturImportiert {
            get {
                return ResourceManager.GetString(beltetra.iid.azW(), resourceCulture);
            }
        }
        
        public static string DieDSGVOKlassifizierungWurdeNichtGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.azw(), resourceCulture);
            }
        }
        
        public static string Dienste_blacklisten {
            get {
                return ResourceManager.GetString(beltetra.iid.azX(), resourceCulture);
            }
        }
        
        public static string DiensteCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.azx(), resourceCulture);
            }
        }
        
        public static string DiensteProgrammeFestplattenBetriebssystemUndDieMotherboardInformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.azY(), resourceCulture);
            }
        }
        
        public static string DienstHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.azy(), resourceCulture);
            }
        }
        
        public static string DienstNameHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.azZ(), resourceCulture);
            }
        }
        
        public static string Diese_Richtlinie_pausieren {
            get {
                return ResourceManager.GetString(beltetra.iid.azz(), resourceCulture);
            }
        }
        
        public static string DieserCheckIstEineVorlage {
            get {
                return ResourceManager.GetString(beltetra.iid.BAA(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Each level of _Duplicate_ suffix is its own property with its own lookup call. The
        /// nesting in the name implies no relation between the returned texts.
        /// </summary>
        public static string DieserCheckIstEineVorlage_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BAa(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This property is independent of the two properties above even though the three names
        /// overlap.
        /// </summary>
        public static string DieserCheckIstEineVorlage_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BAB(), resourceCulture);
            }
        }
        
        public static string DieVerbindungWurdeErfolgreichAufgebaut {
            get {
                return ResourceManager.GetString(beltetra.iid.BAb(), resourceCulture);
            }
        }
        
        public static string DirectNowPlus_Session_starten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAC(), resourceCulture);
            }
        }
        
        public static string DirectNowPlus_Verbindung_starten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAc(), resourceCulture);
            }
        }
        
        public static string DirectNowShellView_Actions {
            get {
                return ResourceManager.GetString(beltetra.iid.BAD(), resourceCulture);
            }
        }
        
        public static string DirectNowShellView_DirectNow {
            get {
                return ResourceManager.GetString(beltetra.iid.BAd(), resourceCulture);
            }
        }
        
        public static string DirectNowShellView_Supremo {
            get {
                return ResourceManager.GetString(beltetra.iid.BAE(), resourceCulture);
            }
        }
        
        public static string DirectNowShellView_TeamViewer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAe(), resourceCulture);
            }
        }
        
        /// <summary>
        /// These remote session messages are read only when the matching condition arises. A
        /// missing entry surfaces then as a null message, not at startup.
        /// </summary>
        public static string DirectNowShellViewModel_DeviceNotFound {
            get {
                return ResourceManager.GetString(beltetra.iid.BAF(), resourceCulture);
            }
        }
        
        public static string DirectNowShellViewModel_DirectNowSessionErrorMessage {
            get {
                return ResourceManager.GetString(beltetra.iid.BAf(), resourceCulture);
            }
        }
        
        public static string DirectNowShellViewModel_StartRemoteConnection {
            get {
                return ResourceManager.GetString(beltetra.iid.BAG(), resourceCulture);
            }
        }
        
        public static string DirectNowShellViewModel_SupremoErrorInstalledOrConfiguration {
            get {
                return ResourceManager.GetString(beltetra.iid.BAg(), resourceCulture);
            }
        }
        
        public static string DirectNowShellViewModel_TeamviewerStartFailed {
            get {
                return ResourceManager.GetString(beltetra.iid.BAH(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_FolgendesVerzeichnisVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.BAh(), resourceCulture);
            }
        }
        
        /// <summary>
        /// These long names describe hover texts for the temporary directory options. Each is
        /// looked up when it is read, like every other entry.
        /// </summary>
        public static string DirectoryTreeItemView_SetDefaultValues_OnMouseEnter_DieSchaltflächeStelltDasVordefinierteVerzeichnisFürDenTemporärenPfadWiederHer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAI(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_Standard {
            get {
                return ResourceManager.GetString(beltetra.iid.BAi(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_SystemeinstellungVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.BAJ(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_TemporärerPfad {
            get {
                return ResourceManager.GetString(beltetra.iid.BAj(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_TempPathEdit_OnMouseEnter_InDiesemEingabefeldTragenSieDenPfadEinUnterDemTemporäreDateienVomProgrammAbgelegtWerdenSollen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAK(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_UseFollowingDirectory_OnMouseEnter_BeiAktivierterOptionWirdDerImEingabefeldAngezeigtePfadVerwendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAk(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemView_UseSystemSetting_OnMouseEnter_BeiAktivierterOptionWerdenFürDieHandhabungVonTemporärenDateienDieEinstellungenDesSystemsVerwendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAL(), resourceCulture);
            }
        }
        
        public static string DirectoryTreeItemViewModel_Verzeichnisse {
            get {
                return ResourceManager.GetString(beltetra.iid.BAl(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The names in this group carry index markers. Callers that pass this text to
        /// string.Format must supply as many arguments as the stored text has placeholders, or
        /// formatting throws a FormatException.
        /// </summary>
        public static string DistinctUpdatesOverviewViewModel_GeneratePieChart__0__Geräte {
            get {
                return ResourceManager.GetString(beltetra.iid.BAM(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This property is separate from the one above. Choosing between them is up to the caller,
        /// not this class.
        /// </summary>
        public static string DistinctUpdatesOverviewViewModel_GeneratePieChart__1_Gerät {
            get {
                return ResourceManager.GetString(beltetra.iid.BAm(), resourceCulture);
            }
        }
        
        public static string DistinctUpdatesOverviewViewModel_GeneratePieChart_Lade_Updatespezifische_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.BAN(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The same suffix appears in a different group further down. That one is a separate
        /// property with its own lookup call, so changing one entry does not change the other.
        /// </summary>
        public static string DistinctUpdatesOverviewViewModel_GeneratePieChart_Ohne_Standort {
            get {
                return ResourceManager.GetString(beltetra.iid.BAn(), resourceCulture);
            }
        }
        
        public static string DistinctUpdatesOverviewViewModel_GeneratePieChart_Wird_gerade_installiert {
            get {
                return ResourceManager.GetString(beltetra.iid.BAO(), resourceCulture);
            }
        }
        
        /// <summary>
        /// DNS names in this block start with "DNServer" rather than "DNSServer". Bindings must use
        /// the spelling exactly as it stands.
        /// </summary>
        public static string DNServerTreeItemViewModel_DeleteDevice_LöscheDNSServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAo(), resourceCulture);
            }
        }
        
        public static string DNServerTreeItemViewModel_DNSServerLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAP(), resourceCulture);
            }
        }
        
        public static string DNServerTreeItemViewModel_IPAddresse {
            get {
                return ResourceManager.GetString(beltetra.iid.BAp(), resourceCulture);
            }
        }
        
        public static string DNSInventoryView_DNSServerSuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAQ(), resourceCulture);
            }
        }
        
        public static string DNSInventoryView_GefundeneDNSServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAq(), resourceCulture);
            }
        }
        
        public static string DNSInventoryViewModel_DNSInventoryViewModel_DNSServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAR(), resourceCulture);
            }
        }
        
        public static string DNSInventoryViewModel_Search_SucheDNSServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAr(), resourceCulture);
            }
        }
        
        public static string DNSRootTreeItemViewModel_DeleteChildren_DNSDatenLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAS(), resourceCulture);
            }
        }
        
        public static string DNSRootTreeItemViewModel_DeleteChildren_WollenSieWirklichAlleDNSDatenUnwiederruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAs(), resourceCulture);
            }
        }
        
        public static string DNSRootTreeItemViewModel_DNSRootTreeItemViewModel_ReportDNSServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BAT(), resourceCulture);
            }
        }
        
        public static string DNSRootTreeItemViewModel_IPAddresse {
            get {
                return ResourceManager.GetString(beltetra.iid.BAt(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The statistic labels below are independent entries. Their order here implies nothing
        /// about their order in the view.
        /// </summary>
        public static string DNSStatisticTreeItemViewModel_AnfragenErhaltenGesamt {
            get {
                return ResourceManager.GetString(beltetra.iid.BAU(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_AntwortenGesendetGesamt {
            get {
                return ResourceManager.GetString(beltetra.iid.BAu(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_Statistik {
            get {
                return ResourceManager.GetString(beltetra.iid.BAV(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_TCPAnfragenErhalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAv(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_TCPAnfragenGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAW(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_TCPAntwortenErhalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAw(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_TCPAntwortenGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAX(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_TCPVerbindungen {
            get {
                return ResourceManager.GetString(beltetra.iid.BAx(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_UDPAnfragenErhalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAY(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_UDPAnfragenGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAy(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_UDPAntwortenErhalten {
            get {
                return ResourceManager.GetString(beltetra.iid.BAZ(), resourceCulture);
            }
        }
        
        public static string DNSStatisticTreeItemViewModel_UDPAntwortenGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.BAz(), resourceCulture);
            }
        }
        
        public static string DNSSubRootZoneTreeItemViewModel_ADIntegriert {
            get {
                return ResourceManager.GetString(beltetra.iid.BaA(), resourceCulture);
            }
        }
        
        public static string DNSSubRootZoneTreeItemViewModel_AutomatischErstellt {
            get {
                return ResourceManager.GetString(beltetra.iid.Baa(), resourceCulture);
            }
        }
        
        public static string DNSSubRootZoneTreeItemViewModel_DNSZonen {
            get {
                return ResourceManager.GetString(beltetra.iid.BaB(), resourceCulture);
            }
        }
        
        public static string DNSSubRootZoneTreeItemViewModel_ReverseZone {
            get {
                return ResourceManager.GetString(beltetra.iid.Bab(), resourceCulture);
            }
        }
        
        public static string DNSSubRootZoneTreeItemViewModel_ZonenTyp {
            get {
                return ResourceManager.GetString(beltetra.iid.BaC(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The view name in this property and in some of those below is spelled differently from
        /// the rest of the group. References must match each spelling exactly.
        /// </summary>
        public static string DocumentationDesignHeaderOptionsView_Horizontal_allignment {
            get {
                return ResourceManager.GetString(beltetra.iid.Bac(), resourceCulture);
            }
        }
        
        public static string DocumentationeHeaderDesignOptionsView_HeadlineSettings {
            get {
                return ResourceManager.GetString(beltetra.iid.BaD(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_All_caps_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bad(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Background_color {
            get {
                return ResourceManager.GetString(beltetra.iid.BaE(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Bold {
            get {
                return ResourceManager.GetString(beltetra.iid.Bae(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Cancel {
            get {
                return ResourceManager.GetString(beltetra.iid.BaF(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Dashed {
            get {
                return ResourceManager.GetString(beltetra.iid.Baf(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Dashes {
            get {
                return ResourceManager.GetString(beltetra.iid.BaG(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_DashSmallGap_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bag(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_DotDotDash {
            get {
                return ResourceManager.GetString(beltetra.iid.BaH(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Dots {
            get {
                return ResourceManager.GetString(beltetra.iid.Bah(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Dotted_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BaI(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Font {
            get {
                return ResourceManager.GetString(beltetra.iid.Bai(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Font_size {
            get {
                return ResourceManager.GetString(beltetra.iid.BaJ(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Headerline_Style_Name {
            get {
                return ResourceManager.GetString(beltetra.iid.Baj(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Italic {
            get {
                return ResourceManager.GetString(beltetra.iid.BaK(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the "rigth" entry below use lowercase and the spelling shown. Renaming
        /// either one breaks the callers that name it.
        /// </summary>
        public static string DocumentationHeaderDesignOptionsView_left {
            get {
                return ResourceManager.GetString(beltetra.iid.Bak(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Middle {
            get {
                return ResourceManager.GetString(beltetra.iid.BaL(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_No_Line_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bal(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_rigth {
            get {
                return ResourceManager.GetString(beltetra.iid.BaM(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Save {
            get {
                return ResourceManager.GetString(beltetra.iid.Bam(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Single_line {
            get {
                return ResourceManager.GetString(beltetra.iid.BaN(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Single_solid_line {
            get {
                return ResourceManager.GetString(beltetra.iid.Ban(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Table_style_settings {
            get {
                return ResourceManager.GetString(beltetra.iid.BaO(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_ThinThickThin {
            get {
                return ResourceManager.GetString(beltetra.iid.Bao(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Underline_Type_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BaP(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Underlined {
            get {
                return ResourceManager.GetString(beltetra.iid.Bap(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsView_Wave {
            get {
                return ResourceManager.GetString(beltetra.iid.BaQ(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsViewDescription_A_dash_followed_by_a_small_gap {
            get {
                return ResourceManager.GetString(beltetra.iid.Baq(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsViewDescription_An_internal_single_thick_solid_line_surrounded_by_a_single_thin_solid_line_with_a_small_gap_between_them {
            get {
                return ResourceManager.GetString(beltetra.iid.BaR(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsViewDescription_DotDotDash_ {
            get {
                return ResourceManager.GetString(beltetra.iid.Bar(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsViewDescription_Wavy_line_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BaS(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry is separate from the view's own Middle entry above. The view and its view
        /// model each read their own key.
        /// </summary>
        public static string DocumentationHeaderDesignOptionsViewModel_DocumentationHeaderDesignOptionsViewModel_Middle {
            get {
                return ResourceManager.GetString(beltetra.iid.Bas(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesignOptionsViewModel_DocumentationHeaderDesignOptionsViewModel_Überschriftdesign {
            get {
                return ResourceManager.GetString(beltetra.iid.BaT(), resourceCulture);
            }
        }
        
        public static string DocumentationHeaderDesingOptionsView_Font_color {
            get {
                return ResourceManager.GetString(beltetra.iid.Bat(), resourceCulture);
            }
        }
        
        public static string DocumentationLockedTreeItemViewModel_DokumentationenDeaktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.BaU(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The "0" in this name suggests a format placeholder. If the stored text contains one,
        /// callers must pass it through string.Format with an argument.
        /// </summary>
        public static string DocumentationLockedTreeItemViewModel_FürDiesesModulWirdEineErweiterteLizenzBenötigt0BitteKontaktierenSieUnserenVertrieb {
            get {
                return ResourceManager.GetString(beltetra.iid.Bau(), resourceCulture);
            }
        }
        
        public static string DocumentationPageDocumentation_DeleteDocumentationPage_Keine_Seiten_gefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.BaV(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateView_DokumentationAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.Bav(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateViewModel_DocumentationPageFromTemplateViewModel_DokumentationAusVorlageErstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.BaW(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Names ending in "01" in this group suggest two format arguments. The caller must supply
        /// as many arguments as the stored text expects.
        /// </summary>
        public static string DocumentationPageFromTemplateViewModel_LoadTemplates_BeimLadenDerDokumentationenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Baw(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateViewModel_Save_BeimKopierenDerDokumentationIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BaX(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateViewModel_Save_NichtsAusgewählt {
            get {
                return ResourceManager.GetString(beltetra.iid.Bax(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateViewModel_UpdateTree_BeimLadenDerDokumentationIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BaY(), resourceCulture);
            }
        }
        
        public static string DocumentationPageFromTemplateViewModel_UpdateTree_BeimLadenDerDokumentationIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Bay(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_DeleteDocumentationPage_BeimLöschenDerSeiteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BaZ(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GenerateTemplatesFromDocumentationPages_BeimUmwandelnDerDokumentationsseitenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.Baz(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is separate from the pie chart "Ohne_Standort" entry above. Each has its own key,
        /// so the two texts can diverge.
        /// </summary>
        public static string DocumentationPageLogic_GetActiveDirectoryComputer_Ohne_Standort {
            get {
                return ResourceManager.GetString(beltetra.iid.BBA(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains {
            get {
                return ResourceManager.GetString(beltetra.iid.BBa(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetAdUsers_Ohne_Gruppe {
            get {
                return ResourceManager.GetString(beltetra.iid.BBB(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetComputerCount_FehlerBeimLadenDerComputeranzahl {
            get {
                return ResourceManager.GetString(beltetra.iid.BBb(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetCustomProperties_Fehler_beim_Laden_der_eigenen_Felder_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BBC(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetDocumentationPages_BeimLadenDerDokumentationsseitenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.BBc(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetImageVariableData_EsWurdeKeineGültigeI3DÜbergeben {
            get {
                return ResourceManager.GetString(beltetra.iid.BBD(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetLicenses_AufKeinemGerätInstalliert {
            get {
                return ResourceManager.GetString(beltetra.iid.BBd(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetPasswordManagerClearTextData_Unzureichende_Berechtigung {
            get {
                return ResourceManager.GetString(beltetra.iid.BBE(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a second, independent lookup beside the entry above, even though the name only
        /// adds a suffix.
        /// </summary>
        public static string DocumentationPageLogic_GetPasswordManagerClearTextData_Unzureichende_Berechtigung_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BBe(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetPasswordManagerData_EsIstEinFehlerBeimLadenDerEinträgeEinerKategorieAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BBF(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetPasswordManagerData_EsIstEinFehlerBeimLadenDerZugangsdatenAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.BBf(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetServerCount_FehlerBeimLadenDerServer {
            get {
                return ResourceManager.GetString(beltetra.iid.BBG(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is one of two separate messages for the server rack image. Which one is shown
        /// depends on the caller, not on this class.
        /// </summary>
        public static string DocumentationPageLogic_GetServerRackImage_Bitte_filtern_Sie_nach_der_I3D_des_Serverracks_ {
            get {
                return ResourceManager.GetString(beltetra.iid.BBg(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetServerRackImage_EsKonntenKeineDatenGeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.BBH(), resourceCulture);
            }
        }
        
        public static string DocumentationPageLogic_GetSnmpDeviceComments_UnbekanntesSNMPGerät {
            get {
                return ResourceManager.GetString(beltetra.iid.BBh(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Every property in this class follows the same pattern: a static read-only getter that
        /// returns the result of GetString with the current key and culture, and never a stored
        /// value.
        /// </summary>
        public static string DocumentationPageLogic_GetSnmpDevices_GerätenameNichtVorhanden {
            get {
                return ResourceManager.GetString(beltetra.iid.BBI(), resourceCulture);
            }
        }
    }
}
