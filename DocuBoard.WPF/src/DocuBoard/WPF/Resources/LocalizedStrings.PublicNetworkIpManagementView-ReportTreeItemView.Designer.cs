namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        /// Each property here returns the text on every read, so a change of resourceCulture or of
        /// the current UI culture shows up on the next read without any caching in this class.
        /// </summary>
        public static string PublicNetworkIpManagementView_SznchronizeScannedNetworkDevices {
            get {
                // The key is computed by a call on beltetra.iid rather than written as a literal, so
                // renaming this property does not change which resource entry it reads.
                return ResourceManager.GetString(beltetra.iid.bFA(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name spells out a German message with "_0_" markers. Callers that treat the
        /// result as a format string must pass arguments to match whatever placeholders the
        /// resource text really holds.
        /// </summary>
        public static string PublicNetworkIpManagementViewModel_OpenIpOverview_Es_stehen_ungespeicherte_Änderungen_aus__0_Um_die_Übersicht_mit_den_aktuellen_Daten_anzuzeigen_müssen_diese_gespeichert_werden__0_Möchten_Sie_die_Änderungen_jetzt_speichern_ {
            get {
                // Every accessor in this class calls its own method on beltetra.iid. If two properties
                // ever called the same method, they would silently return the same text.
                return ResourceManager.GetString(beltetra.iid.bFa(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The resource text is read fresh here and is not formatted. Any arguments for the error
        /// details are filled in by the caller.
        /// </summary>
        public static string PublicNetworkIpManagementViewModel_Save_Beim_Speichern_der_IP_Adresse_für_das_öffentliche_Netzwerk_ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFB(), resourceCulture);
            }
        }
        
        public static string PublicNetworkIpManagementViewModel_Save_Die_IP_Adresse_für_das_öffentliche_Netzwerk_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bFb(), resourceCulture);
            }
        }
        
        public static string PublicNetworkIpManagementViewModel_Save_Die_IP_Adressen_wurden_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bFC(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is read separately from the longer message below, so the two can be translated
        /// independently even though both report a device count.
        /// </summary>
        public static string PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects__0__Netzwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFc(), resourceCulture);
            }
        }
        
        public static string PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Es_wurden__0__gescannte_Netzwerkgeräte_im_IP_Bereich_gefunden_und_zur_Liste_zum_Speichern_hinzugefügt_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFD(), resourceCulture);
            }
        }
        
        public static string PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Im_IP_Bereich_des_VLANs_wurden_keine_gescannten_Netzwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFd(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry stays distinct from the VLAN-specific "none found" text above. Callers choose
        /// between them, so merging the keys would lose that difference.
        /// </summary>
        public static string PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Keine_Netwerkgeräte_gefunden_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFE(), resourceCulture);
            }
        }
        
        public static string PublicNetworkIpManagementViewModel_SynchronizeDiscoveryObjects_Lade_Geräte_aus_Netzwerkscan____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFe(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The View-level labels read the same ResourceManager as the ViewModel messages. A culture
        /// change affects both alike.
        /// </summary>
        public static string PublicNetworkSettingsView_Describe {
            get {
                return ResourceManager.GetString(beltetra.iid.bFF(), resourceCulture);
            }
        }
        
        public static string PublicNetworkSettingsView_EnterId {
            get {
                return ResourceManager.GetString(beltetra.iid.bFf(), resourceCulture);
            }
        }
        
        public static string PublicNetworkSettingsView_LowerIpLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bFG(), resourceCulture);
            }
        }
        
        public static string PublicNetworkSettingsView_ManageIps {
            get {
                return ResourceManager.GetString(beltetra.iid.bFg(), resourceCulture);
            }
        }
        
        public static string PublicNetworkSettingsView_Subnetmask {
            get {
                return ResourceManager.GetString(beltetra.iid.bFH(), resourceCulture);
            }
        }
        
        public static string PublicNetworkSettingsView_UpperIpLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bFh(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name marks a third argument ("_2_") in addition to "_0_" and "_1_". Callers must
        /// supply as many values as the resource text expects, or string.Format throws a
        /// FormatException.
        /// </summary>
        public static string PublicNetworkSettingsViewModel_Save_Beim_Speichern_des_Öffentlichen_Netzwerks__2__ist_folgender_Fehler_aufgetreten__0__1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bFI(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This success message is separate from the plain IP-address message above. Which one is
        /// shown is decided by the caller, not here.
        /// </summary>
        public static string PublicNetworkSettingsViewModel_Save_Das_öffentliche_Netzwerk__0__wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bFi(), resourceCulture);
            }
        }
        
        public static string RaidControllerCheckEditView_Raid_Controller_Einstellungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFJ(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is a validation message. It is returned only when a caller asks for it, and
        /// this class never checks the CLI path itself.
        /// </summary>
        public static string RaidControllerCheckEditViewModel_CanSave_Der_CLI_Pfad_darf_nicht_leer_sein {
            get {
                return ResourceManager.GetString(beltetra.iid.bFj(), resourceCulture);
            }
        }
        
        public static string RaidControllerCheckEditViewModel_CheckName_Raid_Controller_Check {
            get {
                return ResourceManager.GetString(beltetra.iid.bFK(), resourceCulture);
            }
        }
        
        public static string RaidControllerCheckOutputResultDetailsViewModel_RaidControllerCheckOutputResultDetailsViewModel_RAID_Controller_Check_Details {
            get {
                return ResourceManager.GetString(beltetra.iid.bFk(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Several Rating entries share the RatingView prefix but read different keys, so each one
        /// can be translated on its own.
        /// </summary>
        public static string RatingView_Bewertung {
            get {
                return ResourceManager.GetString(beltetra.iid.bFL(), resourceCulture);
            }
        }
        
        public static string RatingView_Datenblatt {
            get {
                return ResourceManager.GetString(beltetra.iid.bFl(), resourceCulture);
            }
        }
        
        public static string RatingView_Header {
            get {
                return ResourceManager.GetString(beltetra.iid.bFM(), resourceCulture);
            }
        }
        
        public static string RatingView_IhreBewertung {
            get {
                return ResourceManager.GetString(beltetra.iid.bFm(), resourceCulture);
            }
        }
        
        public static string RatingView_KommentarZumGerät {
            get {
                return ResourceManager.GetString(beltetra.iid.bFN(), resourceCulture);
            }
        }
        
        public static string RatingWizardViewModel_RatingWizardViewModel_GeräteBewerten {
            get {
                return ResourceManager.GetString(beltetra.iid.bFn(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The RDPConnectionView group holds labels only. Reading them has no effect on any
        /// connection settings.
        /// </summary>
        public static string RDPConnectionView_Anzeige {
            get {
                return ResourceManager.GetString(beltetra.iid.bFO(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Auflösung {
            get {
                return ResourceManager.GetString(beltetra.iid.bFo(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_AuflösungAnpassen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFP(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_BitmapZwischenspeicher {
            get {
                return ResourceManager.GetString(beltetra.iid.bFp(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_BypassFürLokaleAdressen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFQ(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_DesktopHintergrund {
            get {
                return ResourceManager.GetString(beltetra.iid.bFq(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_DieAnwendungMitFolgenderVerbindungStarten {
            get {
                return ResourceManager.GetString(beltetra.iid.bFR(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_DieseEinstellungVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bFr(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_DiesenOrdnerÖffnen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFS(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_EigeneAnmeldeinformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFs(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Einstellung {
            get {
                return ResourceManager.GetString(beltetra.iid.bFT(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_EinstellungenAutomatischSuchen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFt(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Farbe {
            get {
                return ResourceManager.GetString(beltetra.iid.bFU(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name is kept exactly as spelled because bindings and callers refer to it by
        /// this identifier. Changing it breaks those references at compile time or, for XAML
        /// bindings by name, at run time.
        /// </summary>
        public static string RDPConnectionView_Hierarschisch {
            get {
                return ResourceManager.GetString(beltetra.iid.bFu(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_InhaltDesFenstersBeimZiehenAnzeigen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFV(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_KeinNLAZurAuthentifizierungVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bFv(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Konsole {
            get {
                return ResourceManager.GetString(beltetra.iid.bFW(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_MenüUndFensteranimationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bFw(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_NichtVerwenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bFX(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_ProgrammpfadUndDateiname {
            get {
                return ResourceManager.GetString(beltetra.iid.bFx(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Programs {
            get {
                return ResourceManager.GetString(beltetra.iid.bFY(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Schriftglättung {
            get {
                return ResourceManager.GetString(beltetra.iid.bFy(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Shortcut {
            get {
                return ResourceManager.GetString(beltetra.iid.bFZ(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_SmartCards {
            get {
                return ResourceManager.GetString(beltetra.iid.bFz(), resourceCulture);
            }
        }
        
        /// <summary>
        /// From here on the called methods start with "bf" instead of "bF". The case of each method
        /// name matters, because C# identifiers are case-sensitive.
        /// </summary>
        public static string RDPConnectionView_Themes {
            get {
                return ResourceManager.GetString(beltetra.iid.bfA(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Töne {
            get {
                return ResourceManager.GetString(beltetra.iid.bfa(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_TSGateway {
            get {
                return ResourceManager.GetString(beltetra.iid.bfB(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_VerbindungsqualitätAutomatischErkennen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfb(), resourceCulture);
            }
        }
        
        public static string RDPConnectionView_Zwischenablage {
            get {
                return ResourceManager.GetString(beltetra.iid.bfC(), resourceCulture);
            }
        }
        
        public static string RDPConnectionViewModel_RDPConnectionViewModel_RDP {
            get {
                return ResourceManager.GetString(beltetra.iid.bfc(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Short, general names such as this one sit in the same class as the view-specific
        /// entries. Uniqueness of property names within the partial class is enforced by the
        /// compiler across all its files.
        /// </summary>
        public static string ReadOnlyMode {
            get {
                return ResourceManager.GetString(beltetra.iid.bfD(), resourceCulture);
            }
        }
        
        public static string Reaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bfd(), resourceCulture);
            }
        }
        
        public static string RealtimeScannerTreeItemView_BeiDerEchtzeitsucheWurdeEinVerdächtigesMusterGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bfE(), resourceCulture);
            }
        }
        
        public static string RealtimeScannerTreeItemView_BenachrichtigungPerEmailBeiFolgendenEreignissen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfe(), resourceCulture);
            }
        }
        
        public static string RealtimeScannerTreeItemView_EchtzeitScanner {
            get {
                return ResourceManager.GetString(beltetra.iid.bfF(), resourceCulture);
            }
        }
        
        public static string RealtimeScannerTreeItemView_EmailWarnungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bff(), resourceCulture);
            }
        }
        
        public static string RealtimeScannerTreeItemView_InnerhalbDesEchtzeitScannerIstEinKritischerFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.bfG(), resourceCulture);
            }
        }
        
        /// <summary>
        /// These texts belong to a converter. The property only supplies the text, and which enum
        /// value maps to which string is decided elsewhere.
        /// </summary>
        public static string RebootSettingsToLocalizableStringConverter_Convert_Herunterfahren_wenn_durch_Windows_benötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bfg(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Immer_herunterfahren_nach_Ausführung_der_Richtlinie {
            get {
                return ResourceManager.GetString(beltetra.iid.bfH(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Immer_neustarten_nach_Ausführung_der_Richtlinie {
            get {
                return ResourceManager.GetString(beltetra.iid.bfh(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Nach_Installation_eines_Updates_neustarten {
            get {
                return ResourceManager.GetString(beltetra.iid.bfI(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Neustart_anfragen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfi(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Neustarten_wenn_durch_Windows_benötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bfJ(), resourceCulture);
            }
        }
        
        public static string RebootSettingsToLocalizableStringConverter_Convert_Nicht_neustarten_oder_herunterfahren {
            get {
                return ResourceManager.GetString(beltetra.iid.bfj(), resourceCulture);
            }
        }
        
        public static string RechnerName {
            get {
                return ResourceManager.GetString(beltetra.iid.bfK(), resourceCulture);
            }
        }
        
        public static string RecommendedActive {
            get {
                return ResourceManager.GetString(beltetra.iid.bfk(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineView_AnUrsprünglichenOrtWiederherstellenUndAusnahmeRegelAnlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfL(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineView_AufDiesemComputerWiederherstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfl(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineView_QuarantäneDateiEn {
            get {
                return ResourceManager.GetString(beltetra.iid.bfM(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineView_Wiederherstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfm(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name contains a "0" marker, which suggests a line break or placeholder in the text.
        /// The formatting is left to the caller.
        /// </summary>
        public static string RecoverQuarantineViewModel_AddDalrotiaException_EsWurdeKeineDalrotiaKonfigurationZuDiesemGerätGefunden0BitteInventarisierenSieDasGerätErneut {
            get {
                return ResourceManager.GetString(beltetra.iid.bfN(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_DieAdministrativeFreigabeCKonnteNichtErreichtWerden01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bfn(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_EsIstFolgenderFehlerBeimAnlegenDerDalrotiaAusnahmeAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bfO(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This is a long message key. The length of the property name has no effect on the
        /// resource lookup, since the key comes from the beltetra.iid call.
        /// </summary>
        public static string RecoverQuarantineViewModel_RecoverFiles_EsIstFolgenderFehlerBeimAnlegenDerVirusdateiAufgetretenMöglicherweiseMussDasSystemNeugestartetWerdenDamitDieDalrotiaAusnahmeAngewendetWird01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bfo(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_EsIstFolgenderFehlerBeimEntschlüsselnAufgetreten0QuarantäneDatei {
            get {
                return ResourceManager.GetString(beltetra.iid.bfP(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_LegeDalrotiaAusnahmeAn {
            get {
                return ResourceManager.GetString(beltetra.iid.bfp(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_TesteQuarantänePfad {
            get {
                return ResourceManager.GetString(beltetra.iid.bfQ(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_WiederherstelleVirus {
            get {
                return ResourceManager.GetString(beltetra.iid.bfq(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverFiles_WiederherstellungAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfR(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_RecoverQuarantineViewModel_DalrotiaQuarantäneWiederherstellung {
            get {
                return ResourceManager.GetString(beltetra.iid.bfr(), resourceCulture);
            }
        }
        
        public static string RecoverQuarantineViewModel_SelectRecoveryPath_BitteWählenSieDasZielverzeichnisAus {
            get {
                return ResourceManager.GetString(beltetra.iid.bfS(), resourceCulture);
            }
        }
        
        public static string Referenznummer {
            get {
                return ResourceManager.GetString(beltetra.iid.bfs(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The name carries a "_1_" marker. Callers formatting it must pass at least two arguments,
        /// because index 1 needs index 0 to exist in the argument array.
        /// </summary>
        public static string Referenznummer_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bfT(), resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString(beltetra.iid.bft(), resourceCulture);
            }
        }
        
        public static string RegelbasierteZuweisungKopieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bfU(), resourceCulture);
            }
        }
        
        public static string Regelwerke {
            get {
                return ResourceManager.GetString(beltetra.iid.bfu(), resourceCulture);
            }
        }
        
        public static string RegexAusdruck {
            get {
                return ResourceManager.GetString(beltetra.iid.bfV(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionRootTreetItemViewModel_RemoteConnectionRootTreetItemViewModel_NeueVerbindung {
            get {
                return ResourceManager.GetString(beltetra.iid.bfv(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionRootTreetItemViewModel_RemoteVerbindungen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfW(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionRootTreetItemViewModel_Verbindungsname {
            get {
                return ResourceManager.GetString(beltetra.iid.bfw(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionTreeItemViewModel_NameDerVerbindung {
            get {
                return ResourceManager.GetString(beltetra.iid.bfX(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionTreeItemViewModel_RemoteConnectionTreeItemViewModel_Verbinden {
            get {
                return ResourceManager.GetString(beltetra.iid.bfx(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionTreeItemViewModel_RemoteConnectionTreeItemViewModel_VerbindungBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bfY(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionTreeItemViewModel_RemoteConnectionTreeItemViewModel_VerbindungLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bfy(), resourceCulture);
            }
        }
        
        public static string RemoteConnectionTreeItemViewModel_ServerName {
            get {
                return ResourceManager.GetString(beltetra.iid.bfZ(), resourceCulture);
            }
        }
        
        /// <summary>
        /// These entries label remote connectivity choices. The text returned depends on the
        /// culture, so callers should not compare it with fixed strings to detect which option is
        /// chosen.
        /// </summary>
        public static string RemoteConnectivity_Supremo {
            get {
                return ResourceManager.GetString(beltetra.iid.bfz(), resourceCulture);
            }
        }
        
        public static string RemoteConnectivity_SupremoAndTeamViewer {
            get {
                return ResourceManager.GetString(beltetra.iid.bGA(), resourceCulture);
            }
        }
        
        public static string RemoteConnectivity_TeamViewer {
            get {
                return ResourceManager.GetString(beltetra.iid.bGa(), resourceCulture);
            }
        }
        
        public static string RemoteconnectivitySettingsView_Supremo_und_TeamViewer_aktiviren {
            get {
                return ResourceManager.GetString(beltetra.iid.bGB(), resourceCulture);
            }
        }
        
        public static string RemoteManagerViewModel_RemoteManagerViewModel_RemoteManager {
            get {
                return ResourceManager.GetString(beltetra.iid.bGb(), resourceCulture);
            }
        }
        
        public static string RemoteManagerViewModel_ValidateRdpInput_DasServerFeldDarfNichtLeerSein {
            get {
                return ResourceManager.GetString(beltetra.iid.bGC(), resourceCulture);
            }
        }
        
        public static string RemoteManagerViewModel_ValidateRdpInput_DerNameDerVerbindungDarfNichtLeerSein {
            get {
                return ResourceManager.GetString(beltetra.iid.bGc(), resourceCulture);
            }
        }
        
        public static string RemoveAndCopyChecks {
            get {
                return ResourceManager.GetString(beltetra.iid.bGD(), resourceCulture);
            }
        }
        
        public static string RemoveAntivirus_FehlerBeimEntfernenDesAntivirusSensors {
            get {
                return ResourceManager.GetString(beltetra.iid.bGd(), resourceCulture);
            }
        }
        
        public static string RemoveAssignment {
            get {
                return ResourceManager.GetString(beltetra.iid.bGE(), resourceCulture);
            }
        }
        
        public static string RemoveGroup_WollenSieDieGruppeWirklichUnwiderruflichLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGe(), resourceCulture);
            }
        }
        
        public static string RemovePackage {
            get {
                return ResourceManager.GetString(beltetra.iid.bGF(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The RemoveService texts are separate entries for the button label, the confirmation and
        /// the reload notice, so each can be worded independently.
        /// </summary>
        public static string RemoveService_BitteNeuLadenZumLöschen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGf(), resourceCulture);
            }
        }
        
        public static string RemoveService_Entfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGG(), resourceCulture);
            }
        }
        
        public static string RemoveService_NeuLadenErforderlich {
            get {
                return ResourceManager.GetString(beltetra.iid.bGg(), resourceCulture);
            }
        }
        
        public static string RemoveService_WirklichEntfernen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGH(), resourceCulture);
            }
        }
        
        public static string RepairSupremo {
            get {
                return ResourceManager.GetString(beltetra.iid.bGh(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Report_Server and ReportServerContainerViewModel_ReportServer read different keys. They
        /// may hold the same wording, but they are kept as separate entries.
        /// </summary>
        public static string Report_Server {
            get {
                return ResourceManager.GetString(beltetra.iid.bGI(), resourceCulture);
            }
        }
        
        /// <summary>
        /// Report_Verwaltung and the ReportEngineContainerViewModel entry below read separate keys,
        /// so changing one text does not change the other.
        /// </summary>
        public static string Report_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bGi(), resourceCulture);
            }
        }
        
        public static string ReportEngineContainerViewModel_ReportEngineContainerViewModel_Report_Verwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bGJ(), resourceCulture);
            }
        }
        
        public static string ReportErstellen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGj(), resourceCulture);
            }
        }
        
        public static string ReportManager_CreateAndShowReport_FehlerBeimLadenDesKunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bGK(), resourceCulture);
            }
        }
        
        public static string ReportManager_CreateAndShowReport_GeneriereReport {
            get {
                return ResourceManager.GetString(beltetra.iid.bGk(), resourceCulture);
            }
        }
        
        public static string ReportSelectionView_Reports {
            get {
                return ResourceManager.GetString(beltetra.iid.bGL(), resourceCulture);
            }
        }
        
        public static string ReportSelectionViewModel_ReportSelectionViewModel_ReportAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGl(), resourceCulture);
            }
        }
        
        public static string ReportServerContainerViewModel_ReportServer {
            get {
                return ResourceManager.GetString(beltetra.iid.bGM(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_CustomerSearch {
            get {
                return ResourceManager.GetString(beltetra.iid.bGm(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_DiscardChanges {
            get {
                return ResourceManager.GetString(beltetra.iid.bGN(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_PleaseSaveBeforeTesting {
            get {
                return ResourceManager.GetString(beltetra.iid.bGn(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_ReallyDelete {
            get {
                return ResourceManager.GetString(beltetra.iid.bGO(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property name is used exactly as spelled. Callers reference this identifier, not the
        /// text it returns.
        /// </summary>
        public static string ReportServerDialogs_ReallyDeletMail {
            get {
                return ResourceManager.GetString(beltetra.iid.bGo(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_ShowNoRecipientsWarning {
            get {
                return ResourceManager.GetString(beltetra.iid.bGP(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_ShowNoReportWarning {
            get {
                return ResourceManager.GetString(beltetra.iid.bGp(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_ShowTestConfirmation {
            get {
                return ResourceManager.GetString(beltetra.iid.bGQ(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_TestFailed {
            get {
                return ResourceManager.GetString(beltetra.iid.bGq(), resourceCulture);
            }
        }
        
        /// <summary>
        /// TestSuccess and TestSuccessful are distinct properties with distinct keys. Callers
        /// depend on which one they name.
        /// </summary>
        public static string ReportServerDialogs_TestSuccess {
            get {
                return ResourceManager.GetString(beltetra.iid.bGR(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_TestSuccessful {
            get {
                return ResourceManager.GetString(beltetra.iid.bGr(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_UnsavedChanges {
            get {
                return ResourceManager.GetString(beltetra.iid.bGS(), resourceCulture);
            }
        }
        
        public static string ReportServerDialogs_Warning {
            get {
                return ResourceManager.GetString(beltetra.iid.bGs(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Aus {
            get {
                return ResourceManager.GetString(beltetra.iid.bGT(), resourceCulture);
            }
        }
        
        /// <summary>
        /// The OnMouseEnter texts are tooltip bodies. They are returned as single strings, and any
        /// line breaks come from the resource text itself.
        /// </summary>
        public static string ReportTreeItemView_BackupReportFile_OnMouseEnter_BeiAktivierterOptionWirdDieReportdateiVorDemKürzenGesichert {
            get {
                return ResourceManager.GetString(beltetra.iid.bGt(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Complete_OnMouseEnter_BeiAktivierterOptionNimmtDerBrowserSchutzSämtlicheInformationenAuchSolcheZuDateigrößeDateitypDatumEtcInDieReportdateiAuf {
            get {
                return ResourceManager.GetString(beltetra.iid.bGU(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Complete_OnMouseEnter_BeiAktivierterOptionNimmtDerEchtzeitScannerSämtlicheInformationenAuchSolcheZuDateigrößeDateitypDatumEtcInDieReportdateiAuf {
            get {
                return ResourceManager.GetString(beltetra.iid.bGu(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Complete_OnMouseEnter_BeiAktivierterOptionProtokolliertDerSystemScannerZusätzlichAlleDurchsuchtenDateienZudemWerdenAlleBetroffenenDateienSowieWarnungenUndHinweiseMitInDieReportdateiAufgenommen {
            get {
                return ResourceManager.GetString(beltetra.iid.bGV(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_ConfigurationToFile_OnMouseEnter_BeiAktivierterOptionWirdDieVerwendeteKonfigurationDerEchtzeitsucheInDieReportdateiGeschrieben {
            get {
                return ResourceManager.GetString(beltetra.iid.bGv(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Default_OnMouseEnter_BeiAktivierterOptionNimmtDerBrowserSchutzWichtigeInformationenZuFundenWarnungenUndFehlernInDieReportdateiAufWenigeInformationenWerdenZurBesserenÜbersichtIgnoriertDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.bGW(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Default_OnMouseEnter_BeiAktivierterOptionNimmtDerEchtzeitScannerWichtigeInformationenZuFundWarnungenUndFehlernInDieReportdateiAufWenigerWichtigeInformationenWerdenZurBesserenÜbersichtIgnoriertDieseEinstellungIstStandardmäßigAktiviert {
            get {
                return ResourceManager.GetString(beltetra.iid.bGw(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Default_OnMouseEnter_BeiAktivierterOptionProtokolliertDerSystemScannerDieNamenDerBetroffenenDateienMitPfadangabeZudemWirdDieKonfigurationFürDenAktuellenSuchlaufVersionsinformationenUndInformationenZumLizenznehmerInDieReportdateiGeschrieben {
            get {
                return ResourceManager.GetString(beltetra.iid.bGX(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Erweitert {
            get {
                return ResourceManager.GetString(beltetra.iid.bGx(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Extended_OnMouseEnter_BeiAktivierterOptionNimmtDerBrowserSchutzAuchWenigerWichtigeInformationenInDieReportdateiMitAuf {
            get {
                return ResourceManager.GetString(beltetra.iid.bGY(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_Extended_OnMouseEnter_BeiAktivierterOptionNimmtDerEchtzeitScannerAuchWenigerWichtigeInformationenInDieReportdateiMitAuf {
            get {
                return ResourceManager.GetString(beltetra.iid.bGy(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This text is the longest-named accessor, but like every other one it returns null rather
        /// than throwing when the key is missing from every culture in the fallback chain.
        /// </summary>
        public static string ReportTreeItemView_Extended_OnMouseEnter_BeiAktivierterOptionProtokolliertDerSystemScannerZusätzlichZuDenStandardInformationenAuchWarnungenUndHinweiseDieReportdateiZeigtEinCloudSuffixAnUmDieWarnungenVonDerCloudSicherheitZuIdentifizieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bGZ(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_GrößeBeschränkenAuf {
            get {
                return ResourceManager.GetString(beltetra.iid.bGz(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_KonfigurationInReportdateiSchreiben {
            get {
                return ResourceManager.GetString(beltetra.iid.bgA(), resourceCulture);
            }
        }
        
        public static string ReportTreeItemView_LimitSize_OnMouseEnter_BeiAktivierterOptionLässtSichDieReportdateiAufEineBestimmteGrößeBeschränken {
            get {
                return ResourceManager.GetString(beltetra.iid.bga(), resourceCulture);
            }
        }
        
        /// <summary>
        /// This entry and the one above both describe the size limit but read different keys. Only
        /// this name mentions a range, and the range shown to users comes from the resource text,
        /// not from any check made here.
        /// </summary>
        public static string ReportTreeItemView_LimitSize_OnMouseEnter_BeiAktivierterOptionLässtSichDieReportdateiAufEineBestimmteGrößeBeschränkenMöglicheWerte1Bis100MB {
            get {
                return ResourceManager.GetString(beltetra.iid.bgB(), resourceCulture);
            }
        }
    }
}
