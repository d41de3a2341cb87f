#pragma warning disable 1591

namespace DocuBoard.WPF.Resources {
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der folgende Pfad wurde nicht gefunden. ähnelt.
        /// </summary>
        public static string PackageManagementViewModel_DownloadSelectedPackages_DerFolgendePfadWurdeNichtGefunden {
            get {
                return ResourceManager.GetString(beltetra.iid.bAf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewähle Downloadoption ist ungültig ähnelt.
        /// </summary>
        public static string PackageManagementViewModel_DownloadSelectedPackages_DieAusgewähleDownloadoptionIstUngültig {
            get {
                return ResourceManager.GetString(beltetra.iid.bAG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgende Pakete konnten aus folgenden Gründen nicht heruntergeladen werden ähnelt.
        /// </summary>
        public static string PackageManagementViewModel_DownloadSelectedPackages_FolgendePaketeKonntenAusFolgendenGründenNichtHeruntergeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bAg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Pakete ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string PackageManagementViewModel_LoadPackages_BeimLadenDerPaketeIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.bAH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FTP ähnelt.
        /// </summary>
        public static string PackageSourceView_Ftp {
            get {
                return ResourceManager.GetString(beltetra.iid.bAh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die (Neuer FTP Quelle) ähnelt.
        /// </summary>
        public static string PackageSourceView_NeuerFtp {
            get {
                return ResourceManager.GetString(beltetra.iid.bAI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die (Neuer Ordner) ähnelt.
        /// </summary>
        public static string PackageSourceView_NeuerOrdner {
            get {
                return ResourceManager.GetString(beltetra.iid.bAi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password ähnelt.
        /// </summary>
        public static string PackageSourceView_Password {
            get {
                return ResourceManager.GetString(beltetra.iid.bAJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pfad ähnelt.
        /// </summary>
        public static string PackageSourceView_Pfad {
            get {
                return ResourceManager.GetString(beltetra.iid.bAj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die User ähnelt.
        /// </summary>
        public static string PackageSourceView_User {
            get {
                return ResourceManager.GetString(beltetra.iid.bAK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die ausgewählte Datei konnte nicht gelöscht werden ähnelt.
        /// </summary>
        public static string PackageSourceViewModel_Delete_DieAusgewählteDateiKonnteNichtGelöschtWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bAk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es konnte keine Quelle geladen werden ähnelt.
        /// </summary>
        public static string PackageSourceViewModel_Load_EsKonnteKeineQuelleGeladenWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bAL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PacketQuellen-Verwaltung ähnelt.
        /// </summary>
        public static string PackageSourceViewModel_PackageSourceViewModel_PacketQuellenVerwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bAl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speicher ist ein Fehler aufgetreten ähnelt.
        /// </summary>
        public static string PackageSourceViewModel_SaveFolder_BeimSpeicherIstEinFehlerAufgetreten {
            get {
                return ResourceManager.GetString(beltetra.iid.bAM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OS-Architektur ähnelt.
        /// </summary>
        public static string PackageVersionConditionView_OSArchitektur {
            get {
                return ResourceManager.GetString(beltetra.iid.bAm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OS Version ähnelt.
        /// </summary>
        public static string PackageVersionConditionView_OSVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.bAN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die PowershellVersion ähnelt.
        /// </summary>
        public static string PackageVersionConditionView_PowershellVersion {
            get {
                return ResourceManager.GetString(beltetra.iid.bAn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hochgeladen ähnelt.
        /// </summary>
        public static string PackageView_Hochgeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Daten... ähnelt.
        /// </summary>
        public static string PackageView_LadeDaten {
            get {
                return ResourceManager.GetString(beltetra.iid.bAo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket Name ähnelt.
        /// </summary>
        public static string PackageView_PaketName {
            get {
                return ResourceManager.GetString(beltetra.iid.bAP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der Versionen ist folgender Fehler aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string PackageViewModel_LoadVersions_BeimLadenDerVersionenIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString(beltetra.iid.bAp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket bearbeiten ähnelt.
        /// </summary>
        public static string Paket_bearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.bAQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket bearbeiten ähnelt.
        /// </summary>
        public static string Paket_bearbeiten_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bAq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket bearbeiten ähnelt.
        /// </summary>
        public static string Paket_bearbeiten_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bAR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pakete ähnelt.
        /// </summary>
        public static string Pakete {
            get {
                return ResourceManager.GetString(beltetra.iid.bAr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket erzeugen ähnelt.
        /// </summary>
        public static string PaketErzeugen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket erzeugen ähnelt.
        /// </summary>
        public static string PaketErzeugen_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bAs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket hinzufügen ähnelt.
        /// </summary>
        public static string PaketHinzufügen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paketinformationen ähnelt.
        /// </summary>
        public static string Paketinformationen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket Name ähnelt.
        /// </summary>
        public static string Paketname {
            get {
                return ResourceManager.GetString(beltetra.iid.bAU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket Name ähnelt.
        /// </summary>
        public static string Paketname_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bAu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket Name ähnelt.
        /// </summary>
        public static string Paketname_Duplicate_2_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bAV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Addresse: ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_Addresse {
            get {
                return ResourceManager.GetString(beltetra.iid.bAv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Entdeckt bei ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_EntdecktBei {
            get {
                return ResourceManager.GetString(beltetra.iid.bAW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gefiltert ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_Gefiltert {
            get {
                return ResourceManager.GetString(beltetra.iid.bAw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geschlossen ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_Geschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offen ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_Offen {
            get {
                return ResourceManager.GetString(beltetra.iid.bAx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Offenen Port ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_OffenenPort {
            get {
                return ResourceManager.GetString(beltetra.iid.bAY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die STATUS: ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_STATUS {
            get {
                return ResourceManager.GetString(beltetra.iid.bAy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Festlegen der TCP- oder ICMP-Schwierigkeit ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_TCPSchwierigkeit {
            get {
                return ResourceManager.GetString(beltetra.iid.bAZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string ParseOutput_ParseOutput_Unbekannt {
            get {
                return ResourceManager.GetString(beltetra.iid.bAz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erledigt ähnelt.
        /// </summary>
        public static string ParseOutput_ParseTiming3_Erledigt {
            get {
                return ResourceManager.GetString(beltetra.iid.baA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die erledigt, verbleibende Zeit ähnelt.
        /// </summary>
        public static string ParseOutput_ParseTiming3_ErledigtVerbleibendeZeit {
            get {
                return ResourceManager.GetString(beltetra.iid.baa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ARP Ping Scan abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_ARPPingScanAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.baB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ARP Ping Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_ARPPingScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bab(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem konnte nicht identifiziert werden ähnelt.
        /// </summary>
        public static string ParsingLists_BetriebssystemKonnteNichtIdentifiziertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.baC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Datendateien werden ausgewertet ähnelt.
        /// </summary>
        public static string ParsingLists_DatendateienWerdenAusgewertet {
            get {
                return ResourceManager.GetString(beltetra.iid.bac(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Host ist ähnelt.
        /// </summary>
        public static string ParsingLists_DerHostIstOnline {
            get {
                return ResourceManager.GetString(beltetra.iid.baD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Diese IP-Addresse könnte ein geeigneter Zombie sein ähnelt.
        /// </summary>
        public static string ParsingLists_DieseIPAddresseKönnteEinGeeigneterZombieSein {
            get {
                return ResourceManager.GetString(beltetra.iid.bad(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einige Ports werden nicht angezeigt, da sie geschlossen oder gefiltert sind ähnelt.
        /// </summary>
        public static string ParsingLists_EinigePortsWerdenNichtAngezeigtDaSieGeschlossenOderGefiltertSind {
            get {
                return ResourceManager.GetString(beltetra.iid.baE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird versucht das Betriebssystem zu identifizieren ähnelt.
        /// </summary>
        public static string ParsingLists_EsWirdVersuchtDasBetriebssystemZuIdentifizieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bae(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Idle-Scan abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_IdleScanAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.baF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Idle-Scan nutzt einen Zombie ähnelt.
        /// </summary>
        public static string ParsingLists_IdleScanNutztEinenZombie {
            get {
                return ResourceManager.GetString(beltetra.iid.baf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Idle-Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_IdleScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.baG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Initialisierung für parallele DNS-Lösung abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_InitialisierungFürParalleleDNSLösungAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.bag(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nmap ist fertig ähnelt.
        /// </summary>
        public static string ParsingLists_NmapIstFertig {
            get {
                return ResourceManager.GetString(beltetra.iid.baH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nmap Scan Report ähnelt.
        /// </summary>
        public static string ParsingLists_NmapScanReport {
            get {
                return ResourceManager.GetString(beltetra.iid.bah(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NSE Scan ähnelt.
        /// </summary>
        public static string ParsingLists_NSEScan {
            get {
                return ResourceManager.GetString(beltetra.iid.baI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NSE Scan abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_NSEScanAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.bai(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die NSE Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_NSEScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.baJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Parallele DNS-Lösung für die Hosts wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_ParalleleDNSLösungFürDieHostsWerdenInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.baj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ping Scan abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_PingScanAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.baK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ping Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_PingScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bak(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Rohpakete wurden gesendet ähnelt.
        /// </summary>
        public static string ParsingLists_RohpaketeWurdenGesendet {
            get {
                return ResourceManager.GetString(beltetra.iid.baL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scan gestartet ähnelt.
        /// </summary>
        public static string ParsingLists_ScanGestartet {
            get {
                return ResourceManager.GetString(beltetra.iid.bal(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service-Erkennung abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_ServiceErkennungAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.baM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service-Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_ServiceScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.bam(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Skripte geladen ähnelt.
        /// </summary>
        public static string ParsingLists_SkripteGeladen {
            get {
                return ResourceManager.GetString(beltetra.iid.baN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SYN Stealth Scan abgeschlossen ähnelt.
        /// </summary>
        public static string ParsingLists_SYNStealthScanAbgeschlossen {
            get {
                return ResourceManager.GetString(beltetra.iid.ban(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SYN Stealth Scan wird initialisiert ähnelt.
        /// </summary>
        public static string ParsingLists_SYNStealthScanWirdInitialisiert {
            get {
                return ResourceManager.GetString(beltetra.iid.baO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Partner ähnelt.
        /// </summary>
        public static string PartnerEditViewModel_Initialize_NeuerPartner {
            get {
                return ResourceManager.GetString(beltetra.iid.bao(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partner bearbeiten ähnelt.
        /// </summary>
        public static string PartnerEditViewModel_Initialize_PartnerBearbeiten {
            get {
                return ResourceManager.GetString(beltetra.iid.baP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Elemente ähnelt.
        /// </summary>
        public static string PartnerItemsEditView_Elemente {
            get {
                return ResourceManager.GetString(beltetra.iid.bap(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firma ähnelt.
        /// </summary>
        public static string PartnerItemsEditView_Firma {
            get {
                return ResourceManager.GetString(beltetra.iid.baQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webseite ähnelt.
        /// </summary>
        public static string PartnerItemsEditView_Webseite {
            get {
                return ResourceManager.GetString(beltetra.iid.baq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsbereicheverwaltung ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowAccessAreaManagementView_Zugangsbereicheverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.baR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinienverwaltung ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowGuidelineManagementView_Richtlinienverwaltung {
            get {
                return ResourceManager.GetString(beltetra.iid.bar(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bemerkung eingeben ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowLogCommentView_BemerkungEingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.baS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwei-Faktor-Authentifizierung ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowTwoFactorAuthentificationView_ZweiFaktorAuthentifizierung {
            get {
                return ResourceManager.GetString(beltetra.iid.bas(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Zugänge ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowVPNAccessManagementView_VPNZugänge {
            get {
                return ResourceManager.GetString(beltetra.iid.baT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VPN-Verbindung auswählen ähnelt.
        /// </summary>
        public static string PasswordManagerDialogs_ShowVPNAccessSelectionView_VPNVerbindungAuswählen {
            get {
                return ResourceManager.GetString(beltetra.iid.bat(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remote-Desktopverbindung: . ähnelt.
        /// </summary>
        public static string PasswordManagerRemoteViewModel_Initialize_RemoteDesktopVerbindungUser0 {
            get {
                return ResourceManager.GetString(beltetra.iid.baU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Remote-Desktopverbindung ähnelt.
        /// </summary>
        public static string PasswordManagerRemoteViewModel_PasswordManagerRemoteViewModel_RemoteDesktopVerbindung {
            get {
                return ResourceManager.GetString(beltetra.iid.bau(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das eingegebene Passwort ist falsch ähnelt.
        /// </summary>
        public static string PasswordMessageBoxView_DasEingegebenePasswortIstFalsch {
            get {
                return ResourceManager.GetString(beltetra.iid.baV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überprüfen ähnelt.
        /// </summary>
        public static string PasswordMessageBoxView_Überprüfen {
            get {
                return ResourceManager.GetString(beltetra.iid.bav(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte geben Sie ihr Passwort ein ähnelt.
        /// </summary>
        public static string PasswordMessageBoxViewModel_PasswordMessageBoxViewModel_BitteGebenSieIhrPasswortEin {
            get {
                return ResourceManager.GetString(beltetra.iid.baW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte Passwort eingeben ähnelt.
        /// </summary>
        public static string PasswordMessageBoxViewModel_PasswordMessageBoxViewModel_BittePasswortEingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.baw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort eingeben ähnelt.
        /// </summary>
        public static string PasswordPromptViewModel_ShowDialog_Passwort_eingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.baX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort eingeben ähnelt.
        /// </summary>
        public static string PasswordPromptViewModel_ShowDialog_Passwort_eingeben_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bax(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bestätigung ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Bestätigung {
            get {
                return ResourceManager.GetString(beltetra.iid.baY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Configuration.OnMouseEnter: Bei aktivierter Option ist die Konfiguration des Programms nur nach Eingabe  des gesetzten Kennwortes möglich ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Configuration_OnMouseEnter_BeiAktivierterOptionIstDieKonfigurationDesProgrammsNurNachEingabeDesGesetztenKennwortsMöglich {
            get {
                return ResourceManager.GetString(beltetra.iid.bay(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Confirm.OnMouseEnter: Geben Sie hier das oben eingetragene Kennwort zur Bestätigung erneut ein. Zur Sicherheit werden die tatsächlichen Zeichen, die Sie in diesem Feld eingeben durch Sternchen (*) ersetzt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Confirm_OnMouseEnter_GebenSieHierDasObenEingetrageneKennwortZurBestätigungErneutEinZurSicherheitWerdenDieTatsächlichenZeichenDieSieInDiesemFeldEingebenDurchSternchenErsetzt {
            get {
                return ResourceManager.GetString(beltetra.iid.baZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ControlCenter ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_ControlCenter {
            get {
                return ResourceManager.GetString(beltetra.iid.baz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ControlCenter.OnMouseEnter: Bei aktivierter Option wird zum Start des Control Center das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_ControlCenter_OnMouseEnter_BeiAktivierterOptionWirdZumStartDesControlCenterDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das angegebene Kennwort ist für alle geschützten Bereiche gültig. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_DasAngegebeneKennwortIstFürAlleGeschütztenBereicheGültig {
            get {
                return ResourceManager.GetString(beltetra.iid.bBa(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DeleteObject.OnMouseEnter: Bei aktivierter Option wird für das Löschen eines Objekts das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_DeleteObject_OnMouseEnter_BeiAktivierterOptionWirdFürDasLöschenEinesObjektDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DisplayProperties.OnMouseEnter: Bei aktivierter Option wird zur Anzeige der Eigenschaften eines Objekt das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_DisplayProperties_OnMouseEnter_BeiAktivierterOptionWirdZurAnzeigeDerEigenschaftenEinesObjektDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Echtzeit-Scanner deaktivieren ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_EchtzeitScannerDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bBC(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaften betroffener Objekte ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_EigenschaftenBetroffenerObjekte {
            get {
                return ResourceManager.GetString(beltetra.iid.bBc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail an Dalrotia senden ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_EmailAnDalrotiaSenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bBD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Schutz deaktivieren ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_EmailSchutzDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bBd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erneutes Prüfen betroffener Objekte ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_ErneutesPrüfenBetroffenerObjekte {
            get {
                return ResourceManager.GetString(beltetra.iid.bBE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinzufügen und Ändern von Aufträgen ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_HinzufügenUndÄndernVonAufträgen {
            get {
                return ResourceManager.GetString(beltetra.iid.bBe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installation/Deinstallation ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_InstallationDeinstallation {
            get {
                return ResourceManager.GetString(beltetra.iid.bBF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InstallationUninstallation.OnMouseEnter: Bei aktivierter Option wird zur Installation bzw. Deinstallation des Programms das gesetzte Passwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_InstallationUninstallation_OnMouseEnter_BeiAktivierterOptionWirdZurInstallationBzwDeinstallationDesProgrammsDasGesetztePasswortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Kennwort {
            get {
                return ResourceManager.GetString(beltetra.iid.bBG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort: ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_KennwortEingeben {
            get {
                return ResourceManager.GetString(beltetra.iid.bBg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwortgeschützte Bereiche ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_KennwortGeschützteBereiche {
            get {
                return ResourceManager.GetString(beltetra.iid.bBH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Löschen betroffener Objekte ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_LöschenBetroffenerObjekte {
            get {
                return ResourceManager.GetString(beltetra.iid.bBh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MailScanner.OnMouseEnter: Bei aktivierter Option wird zur Aktivierung bzw. Deaktivierung des Mail Schutzes das gesetzte Passwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_MailScanner_OnMouseEnter_BeiAktivierterOptionWirdZurAktivierungBzwDeaktivierungDesMailSchutzesDasGesetztePasswortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Password.OnMouseEnter: Geben Sie hier Ihr gewünschtes Kennwort ein. Zur Sicherheit werden die tatsächlichen Zeichen, die Sie in diesem Feld eingeben durch Sternchen (*) ersetzt. Sie können maximal 20 Zeichen eingeben. 
        ///Ist das Kennwort einmal angegeben, verweigert das Programm bei Angabe eines falschen Kennworts den Zugriff.
        ///Ein leeres Feld bedeutet kein Kennwort. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Password_OnMouseEnter_GebenSieHierIhrGewünschtesKennwortEinZurSicherheitWerdenDieTatsächlichenZeichenDieSieInDiesemFeldEingebenDurchSternchenErsetztSieKönnenMaximal20ZeichenEingebenIstDasKennwortEinmalAngegebenVerweigertDasProgrammBeiAngabeEinesFalschenKennwortsDenZugriffEinleeresFeldBedeutetKeinKennwort {
            get {
                return ResourceManager.GetString(beltetra.iid.bBi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarantäne ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Quarantäne {
            get {
                return ResourceManager.GetString(beltetra.iid.bBJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Quarantine.OnMouseEnter: Bei aktivierter Option wird zum Aktivieren bzw. Deaktivieren allen Bereichen des Quarantänenmanagers das gesetzte Kennwort benötigt. Durch Klick auf das entsprechende Kästchen kann die Kennwortabfrage nach Wunsch deaktiviert bzw. wieder aktiviert werden. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_Quarantine_OnMouseEnter_BeiAktivierterOptionWirdZumAktivierenBzwDeaktivierenAllenBereichenDesQuarantänenmanagersDasGesetzteKennwortBenötigtDurchKlickAufDasEntsprechendeKästchenKannDieKennwortabfrageNachWunschDeaktiviertBzwWiederAktiviertWerden {
            get {
                return ResourceManager.GetString(beltetra.iid.bBj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RealTimeScanner.OnMouseEnter: Bei aktivierter Option wird zur Aktivierung bzw. Deaktivierung von Dalrotia Echtzeit-Scanner das gesetzte Passwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_RealTimeScanner_OnMouseEnter_BeiAktivierterOptionWirdZurAktivierungBzwDeaktivierungVonDalrotiaEchtzeitScannerDasGesetztePasswortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RescanObject.OnMouseEnter: Bei aktivierter Option wird zum erneuten Prüfen eines Objekt das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_RescanObject_OnMouseEnter_BeiAktivierterOptionWirdZumErneutenPrüfenEinesObjektDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RestoreObject.OnMouseEnter: Bei aktivierter Option wird zum Wiederherstellen eines Objekt das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_RestoreObject_OnMouseEnter_BeiAktivierterOptionWirdZumWiederherstellenEinesObjektDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SendMail.OnMouseEnter: Bei aktivierter Option wird für das Versenden eines Objekts zur Überprüfung an Dalrotia Malware Research Center das gesetzte Kennwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_SendMail_OnMouseEnter_BeiAktivierterOptionWirdFürDasVersendenEinesObjektZurÜberprüfungAnDalrotiaMalwareResearchCenterDasGesetzteKennwortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBl(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WebProtection.OnMouseEnter: Bei aktivierter Option wird zur Aktivierung bzw. Deaktivierung des Browser-Schutzes  das gesetzte Passwort benötigt. ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_WebProtection_OnMouseEnter_BeiAktivierterOptionWirdZurAktivierungBzwDeaktivierungDesBrowserSchutzesDasGesetztePasswortBenötigt {
            get {
                return ResourceManager.GetString(beltetra.iid.bBM(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webschutz deaktivieren ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_WebschutzDeaktivieren {
            get {
                return ResourceManager.GetString(beltetra.iid.bBm(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wiederherstellen betroffener Objekte ähnelt.
        /// </summary>
        public static string PasswordTreeItemView_WiederherstellenBetroffenerObjekte {
            get {
                return ResourceManager.GetString(beltetra.iid.bBN(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kennwort ähnelt.
        /// </summary>
        public static string PasswordTreeItemViewModel_Kennwort {
            get {
                return ResourceManager.GetString(beltetra.iid.bBn(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string Passwort {
            get {
                return ResourceManager.GetString(beltetra.iid.aDG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string Passwort_Duplicate_1_ {
            get {
                return ResourceManager.GetString(beltetra.iid.bBO(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort-Generator ähnelt.
        /// </summary>
        public static string PasswortGenerator {
            get {
                return ResourceManager.GetString(beltetra.iid.bBo(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort-geschützt ähnelt.
        /// </summary>
        public static string PasswortProtected {
            get {
                return ResourceManager.GetString(beltetra.iid.bBP(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsinstallation ähnelt.
        /// </summary>
        public static string PatchDashboardView_Installationsinstallation {
            get {
                return ResourceManager.GetString(beltetra.iid.bBp(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die InstallationsStatus ähnelt.
        /// </summary>
        public static string PatchDashboardView_InstallationsStatus {
            get {
                return ResourceManager.GetString(beltetra.iid.bBQ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Update Daten.... ähnelt.
        /// </summary>
        public static string PatchDashboardViewModel_Load_Lade_Update_Daten____ {
            get {
                return ResourceManager.GetString(beltetra.iid.bBq(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patches ähnelt.
        /// </summary>
        public static string Patches {
            get {
                return ResourceManager.GetString(beltetra.iid.bBR(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patches Check ähnelt.
        /// </summary>
        public static string PatchesCheck {
            get {
                return ResourceManager.GetString(beltetra.iid.bBr(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausstehende Updates ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsView_AusstehendeUpdates {
            get {
                return ResourceManager.GetString(beltetra.iid.bBS(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausstehende Updates Error Limit ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsView_AusstehendeUpdatesErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bBs(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausstehende Updates Warning Limit ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsView_AusstehendeUpdatesWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bBT(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Optionale Updates enthalten ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsView_OptionaleUpdatesEnthalten {
            get {
                return ResourceManager.GetString(beltetra.iid.bBt(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Treiber Updates enthalten ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsView_TreiberUpdatesEnthalten {
            get {
                return ResourceManager.GetString(beltetra.iid.bBU(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patches Check Details ähnelt.
        /// </summary>
        public static string PatchesCheckOutputResultDetailsViewModel_PatchesCheckOutputResultDetailsViewModel_PatchesCheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bBu(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktiv ähnelt.
        /// </summary>
        public static string PatchSettingToLocalizableStringConverter_Convert_Aktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.bBV(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inaktiv ähnelt.
        /// </summary>
        public static string PatchSettingToLocalizableStringConverter_Convert_Inaktiv {
            get {
                return ResourceManager.GetString(beltetra.iid.bBv(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ComplianceManagement ähnelt.
        /// </summary>
        public static string PatchShellView_ComplianceManagement {
            get {
                return ResourceManager.GetString(beltetra.iid.bBW(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deinstallation ähnelt.
        /// </summary>
        public static string PatchShellView_Deinstallation {
            get {
                return ResourceManager.GetString(beltetra.iid.bBw(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Deployment ähnelt.
        /// </summary>
        public static string PatchShellView_Deployment {
            get {
                return ResourceManager.GetString(beltetra.iid.bBX(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Pakete ähnelt.
        /// </summary>
        public static string PatchShellView_EigenePakete {
            get {
                return ResourceManager.GetString(beltetra.iid.bBx(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Pakete erstellen und in eigenen Quellen bereitstellen steht nur BrimeVan Benutzern zur Verfügung. ähnelt.
        /// </summary>
        public static string PatchShellView_EigenePaketeErstellenUndSpeichernStehtNurBrimeVanProBenutzernAbDemKommendenReleaseZurVerfügung {
            get {
                return ResourceManager.GetString(beltetra.iid.bBY(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigene Paketierung ähnelt.
        /// </summary>
        public static string PatchShellView_EigenePaketierung {
            get {
                return ResourceManager.GetString(beltetra.iid.bBy(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kleiner Einblick in eigene Pakete - steht nur BrimeVan Benutzern zur Verfügung ähnelt.
        /// </summary>
        public static string PatchShellView_KleinerEinblickInEigenePakete {
            get {
                return ResourceManager.GetString(beltetra.iid.bBZ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket Manager ähnelt.
        /// </summary>
        public static string PatchShellView_PaketManager {
            get {
                return ResourceManager.GetString(beltetra.iid.bBz(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patchmanagement ähnelt.
        /// </summary>
        public static string PatchShellView_Patchmanagement {
            get {
                return ResourceManager.GetString(beltetra.iid.bbA(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows Updates ähnelt.
        /// </summary>
        public static string PatchShellView_WindowsUpdates {
            get {
                return ResourceManager.GetString(beltetra.iid.bba(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WinGet Pakete ähnelt.
        /// </summary>
        public static string PatchShellView_WinGetPakete {
            get {
                return ResourceManager.GetString(beltetra.iid.bbB(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die WinGet Paketierung ähnelt.
        /// </summary>
        public static string PatchShellView_WinGetPaketierung {
            get {
                return ResourceManager.GetString(beltetra.iid.bbb(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Patchstand ähnelt.
        /// </summary>
        public static string Patchstand {
            get {
                return ResourceManager.GetString(beltetra.iid.bbC(), resourceCulture);
            }
        }
        
        public static string PauseCheckExecutionForServiceModeDuration {
            get {
                return ResourceManager.GetString(beltetra.iid.bbc(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die BeimAuftragHinterlegen ähnelt.
        /// </summary>
        public static string PdfPreviewView_BeimAuftragHinterlegen {
            get {
                return ResourceManager.GetString(beltetra.iid.bbD(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucken ähnelt.
        /// </summary>
        public static string PdfPreviewView_Drucken {
            get {
                return ResourceManager.GetString(beltetra.iid.bbd(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EMail senden ähnelt.
        /// </summary>
        public static string PdfPreviewView_EMailSenden {
            get {
                return ResourceManager.GetString(beltetra.iid.bbE(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die OK ähnelt.
        /// </summary>
        public static string PdfPreviewView_Ok {
            get {
                return ResourceManager.GetString(beltetra.iid.bbe(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Report wurde erfolgreich dem Auftrag hinterlegt ähnelt.
        /// </summary>
        public static string PdfPreviewViewModel_AddToOrder_DerReportWurdeErfolgreichDemAuftragHinterlegt {
            get {
                return ResourceManager.GetString(beltetra.iid.bbF(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dokumentation ähnelt.
        /// </summary>
        public static string PdfPreviewViewModel_InitializeDocumentationAsync_Dokumentation {
            get {
                return ResourceManager.GetString(beltetra.iid.bbf(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Keine Email hinterlegt! example@com ähnelt.
        /// </summary>
        public static string PdfPreviewViewModel_SendPerEmail_KeineEmailHinterlegtExampleCom {
            get {
                return ResourceManager.GetString(beltetra.iid.bbG(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungsfähigkeit ähnelt.
        /// </summary>
        public static string Performance {
            get {
                return ResourceManager.GetString(beltetra.iid.bbg(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU Auslastung - Error Limit ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_CPUAuslastungErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bbH(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU Auslastung - Warning Limit ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_CPUAuslastungWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bbh(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU Performance ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_CPUPerformance {
            get {
                return ResourceManager.GetString(beltetra.iid.bbI(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Memory Performance ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_MemoryPerformance {
            get {
                return ResourceManager.GetString(beltetra.iid.bbi(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RAM Auslastung - Error Limit ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_RAMAuslastungErrorLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bbJ(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RAM Auslastung - Warning Limit ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsView_RAMAuslastungWarningLimit {
            get {
                return ResourceManager.GetString(beltetra.iid.bbj(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Leistungscheck Details ähnelt.
        /// </summary>
        public static string PerformanceCheckOutputResultDetailsViewModel_PerformanceCheckOutputResultDetailsViewModel_LeistungscheckDetails {
            get {
                return ResourceManager.GetString(beltetra.iid.bbK(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Auslastung in ähnelt.
        /// </summary>
        public static string PerformanceTrendDiagramView_AuslastungIn {
            get {
                return ResourceManager.GetString(beltetra.iid.bbk(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ändern ähnelt.
        /// </summary>
        public static string PermissionTypeToImageSourceListConverter_Convert_Ändern {
            get {
                return ResourceManager.GetString(beltetra.iid.bbL(), resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lesen ähnelt.
        /// </summary>
        public static string PermissionTypeToImageSourceListConverter_Convert_Lesen {
            get {
                return ResourceManager.GetString(beltetra.iid.bbl(), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
