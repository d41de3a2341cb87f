namespace DocuBoard.WPF.Resources {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um Änderungen hinzuzufügen oder zu entfernen, bearbeiten Sie die ResX-Datei und führen Sie ResGen
    // erneut aus (mit der Option /str für C#) oder erstellen Sie Ihr VS-Projekt neu.
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to 64-Bit Systeme.
        /// </summary>
        public static string SecurityIssuesView_64BitSysteme {
            get {
                return ResourceManager.GetString("SecurityIssuesView_64BitSysteme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Betroffene Geräte.
        /// </summary>
        public static string SecurityIssuesView_BetroffeneGeräte {
            get {
                return ResourceManager.GetString("SecurityIssuesView_BetroffeneGeräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Risiken.
        /// </summary>
        public static string SecurityIssuesView_Risiken {
            get {
                return ResourceManager.GetString("SecurityIssuesView_Risiken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software Auswahl.
        /// </summary>
        public static string SecurityIssuesView_SoftwareAuswahl {
            get {
                return ResourceManager.GetString("SecurityIssuesView_SoftwareAuswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Füllen der Sicherheitsrisiken-Liste.
        /// </summary>
        public static string SecurityIssuesViewModel_FillSecurityList_FehlerBeimFüllenDerSicherheitsrisikenListe {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_FillSecurityList_FehlerBeimFüllenDerSicherheitsrisikenListe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es wurden 0 von 1 Geräten auf Sicherheitsrisiken geprüft.
        /// </summary>
        public static string SecurityIssuesViewModel_OnActivate_EsWurden0Von1GeräteAufSicherheitsrisikenGeprüft {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_OnActivate_EsWurden0Von1GeräteAufSicherheitsrisikenGeprüft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Analysieren der Sicherheitsrisiken.
        /// </summary>
        public static string SecurityIssuesViewModel_OnActivate_FehlerBeimAnalysierenDerSicherheitsrisiken {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_OnActivate_FehlerBeimAnalysierenDerSicherheitsrisiken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden der Sicherheitsrisiken 0 Fehler 1.
        /// </summary>
        public static string SecurityIssuesViewModel_OnActivate_FehlerBeimLadenDerSicherheitsrisiken0Fehler1 {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_OnActivate_FehlerBeimLadenDerSicherheitsrisiken0Fehler1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Software für die Sicherheitsanalyse gefunden.
        /// </summary>
        public static string SecurityIssuesViewModel_OnActivate_KeineSoftwareFürDieSicherheitsanalyseGefunden {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_OnActivate_KeineSoftwareFürDieSicherheitsanalyseGefunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software auswählen.
        /// </summary>
        public static string SecurityIssuesViewModel_SecurityIssuesViewModel_SoftwareAuswählen {
            get {
                return ResourceManager.GetString("SecurityIssuesViewModel_SecurityIssuesViewModel_SoftwareAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SECURITY.
        /// </summary>
        public static string SecuritySettingspage_SecuritySettingspage_SECURITY {
            get {
                return ResourceManager.GetString("SecuritySettingspage_SecuritySettingspage_SECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antivirus management.
        /// </summary>
        public static string SecurityShellView_AntivirusManagement {
            get {
                return ResourceManager.GetString("SecurityShellView_AntivirusManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Authlogics.
        /// </summary>
        public static string SecurityShellView_AuthlogicsManagement {
            get {
                return ResourceManager.GetString("SecurityShellView_AuthlogicsManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Laufwerkverschlüsselung.
        /// </summary>
        public static string SecurityShellView_Bitlocker {
            get {
                return ResourceManager.GetString("SecurityShellView_Bitlocker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Community.
        /// </summary>
        public static string SecurityShellView_Community {
            get {
                return ResourceManager.GetString("SecurityShellView_Community", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Training.
        /// </summary>
        public static string SecurityShellView_CyberSafeTraining {
            get {
                return ResourceManager.GetString("SecurityShellView_CyberSafeTraining", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crowdstrike Konfigurationen.
        /// </summary>
        public static string SecurityShellView_Falcon_Konfigurationen {
            get {
                return ResourceManager.GetString("SecurityShellView_Falcon_Konfigurationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NTFS Security.
        /// </summary>
        public static string SecurityShellView_NTFSSecurity {
            get {
                return ResourceManager.GetString("SecurityShellView_NTFSSecurity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Center.
        /// </summary>
        public static string SecurityShellView_SecurityCenter {
            get {
                return ResourceManager.GetString("SecurityShellView_SecurityCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sicherheitsanalyse.
        /// </summary>
        public static string SecurityShellView_Sicherheitsanalyse {
            get {
                return ResourceManager.GetString("SecurityShellView_Sicherheitsanalyse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur Administratoren können diese Aktion durchführen..
        /// </summary>
        public static string SecurityShellViewModel_ManageTwinverifyParticipationDialog_Nur_Administratoren_können_diese_Aktion_durchführen {
            get {
                return ResourceManager.GetString("SecurityShellViewModel_ManageTwinverifyParticipationDialog_Nur_Administratoren_k" +
                        "önnen_diese_Aktion_durchführen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autorun.
        /// </summary>
        public static string SecurityTreeItemView_Autorun {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_Autorun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Autorun-Funktion blockieren.
        /// </summary>
        public static string SecurityTreeItemView_AutorunFunktionBlockieren {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_AutorunFunktionBlockieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CDs und DVDs ausnehmen.
        /// </summary>
        public static string SecurityTreeItemView_CDsUndDVDsAusnehmen {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_CDsUndDVDsAusnehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Erweiterter Prozessschutz.
        /// </summary>
        public static string SecurityTreeItemView_ErweiterterProzessschutz {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_ErweiterterProzessschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In der Liste sind alle Anwendungen aufgeführt, die Sie als schädlich einstufen und über die Konfiguration oder über die Meldungen der ProActiv-Komponente eingeführt haben. Die Anwendungen der Liste werden von Dalrotia ProActiv blockiert und können auf Ihrem Computersystem nicht ausgeführt werden..
        /// </summary>
        public static string SecurityTreeItemView_portectProcessfromTermination_OnMouseEnter_InDerListeSindAlleAnwendungenAufgeführtDieSieAlsSchädlichEingestuftUndÜberDieKonfigurationOderÜberDieMeldungenDerProActivKomponenteEingeführtHabenDieAnwendungenDerListeWerdenVonDalrotiaProActivBlockiertUndKönnenAufIhremComputersystemNichtAusgeführtWerden {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_portectProcessfromTermination_OnMouseEnter_InDerListeSindAll" +
                        "eAnwendungenAufgeführtDieSieAlsSchädlichEingestuftUndÜberDieKonfigurationOderÜb" +
                        "erDieMeldungenDerProActivKomponenteEingeführtHabenDieAnwendungenDerListeWerdenVo" +
                        "nDalrotiaProActivBlockiertUndKönnenAufIhremComputersystemNichtAusgeführtWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Produktschutz.
        /// </summary>
        public static string SecurityTreeItemView_Produktschutz {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_Produktschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prozesse vor unerwünschtem Beenden schützen.
        /// </summary>
        public static string SecurityTreeItemView_ProzesseVorUnerwünschtemBeendenSchützen {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_ProzesseVorUnerwünschtemBeendenSchützen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Systemschutz.
        /// </summary>
        public static string SecurityTreeItemView_Systemschutz {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_Systemschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows Hosts-Datei vor Änderungen schützen.
        /// </summary>
        public static string SecurityTreeItemView_WindowsHostsDateiVorÄnderungenSchützen {
            get {
                return ResourceManager.GetString("SecurityTreeItemView_WindowsHostsDateiVorÄnderungenSchützen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check auswählen.
        /// </summary>
        public static string SelectCheckViewModel_SelectCheckViewModel_CheckAuswählen {
            get {
                return ResourceManager.GetString("SelectCheckViewModel_SelectCheckViewModel_CheckAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bild auswählen.
        /// </summary>
        public static string selectimage {
            get {
                return ResourceManager.GetString("selectimage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bild auswählen.
        /// </summary>
        public static string selectimage_Duplicate_1_ {
            get {
                return ResourceManager.GetString("selectimage-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bild auswählen.
        /// </summary>
        public static string selectimage_Duplicate_2_ {
            get {
                return ResourceManager.GetString("selectimage-Duplicate[2]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eigene E-Mail-Addresse muss eingetragen werden.
        /// </summary>
        public static string SelectMailRecipientView_EigeneEMailAdresseMussEingetragenWerden {
            get {
                return ResourceManager.GetString("SelectMailRecipientView_EigeneEMailAdresseMussEingetragenWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail-Adressen einfügen.
        /// </summary>
        public static string SelectMailRecipientView_EmailadressenEinfügen {
            get {
                return ResourceManager.GetString("SelectMailRecipientView_EmailadressenEinfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gefundene E-Mail-Addresse.
        /// </summary>
        public static string SelectMailRecipientView_GefundeneEmailaddressen {
            get {
                return ResourceManager.GetString("SelectMailRecipientView_GefundeneEmailaddressen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur Mailfenster öffnen.
        /// </summary>
        public static string SelectMailRecipientView_NurMailfensterÖffnen {
            get {
                return ResourceManager.GetString("SelectMailRecipientView_NurMailfensterÖffnen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Emailadressen.
        /// </summary>
        public static string SelectMailRecipientViewModel_Initialize_LadeEmailadressen {
            get {
                return ResourceManager.GetString("SelectMailRecipientViewModel_Initialize_LadeEmailadressen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Als Mail versenden.
        /// </summary>
        public static string SelectMailRecipientViewModel_SelectMailRecipientViewModel_AlsMailVersenden {
            get {
                return ResourceManager.GetString("SelectMailRecipientViewModel_SelectMailRecipientViewModel_AlsMailVersenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Paketquellen.
        /// </summary>
        public static string SelectPackageSourceView_LadePaketquellen {
            get {
                return ResourceManager.GetString("SelectPackageSourceView_LadePaketquellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paketquelle auswählen.
        /// </summary>
        public static string SelectPackageSourceView_PaketquelleAuswählen {
            get {
                return ResourceManager.GetString("SelectPackageSourceView_PaketquelleAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Versionen herunterladen?.
        /// </summary>
        public static string SelectPackageSourceView_VersionenHerunterladen {
            get {
                return ResourceManager.GetString("SelectPackageSourceView_VersionenHerunterladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es konnte keine Quelle geladen werden: 0[1].
        /// </summary>
        public static string SelectPackageSourceViewModel_LoadPackageSources_EsKonnteKeineQuelleGeladenWerden01 {
            get {
                return ResourceManager.GetString("SelectPackageSourceViewModel_LoadPackageSources_EsKonnteKeineQuelleGeladenWerden0" +
                        "1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nur neueste Version (0, 1, server-chooses).
        /// </summary>
        public static string SelectPackageSourceViewModel_SelectPackageSourceViewModel_NurNeuesteVersion {
            get {
                return ResourceManager.GetString("SelectPackageSourceViewModel_SelectPackageSourceViewModel_NurNeuesteVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paketquellen.
        /// </summary>
        public static string SelectPackageSourceViewModel_SelectPackageSourceViewModel_Paketquellen {
            get {
                return ResourceManager.GetString("SelectPackageSourceViewModel_SelectPackageSourceViewModel_Paketquellen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auswählen.
        /// </summary>
        public static string SelectPackageView_Auswählen {
            get {
                return ResourceManager.GetString("SelectPackageView_Auswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lade Pakete.
        /// </summary>
        public static string SelectPackageView_LadePakete {
            get {
                return ResourceManager.GetString("SelectPackageView_LadePakete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paket.
        /// </summary>
        public static string SelectPackageView_Paket {
            get {
                return ResourceManager.GetString("SelectPackageView_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tags.
        /// </summary>
        public static string SelectPackageView_Tags {
            get {
                return ResourceManager.GetString("SelectPackageView_Tags", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Software auswählen.
        /// </summary>
        public static string SelectPackageViewModel_SelectPackageViewModel_SoftwareAuswählen {
            get {
                return ResourceManager.GetString("SelectPackageViewModel_SelectPackageViewModel_SoftwareAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skript auswählen.
        /// </summary>
        public static string SelectScriptViewModel_SelectScript {
            get {
                return ResourceManager.GetString("SelectScriptViewModel_SelectScript", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SVG auswählen.
        /// </summary>
        public static string selectsvg {
            get {
                return ResourceManager.GetString("selectsvg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bild auswählen.
        /// </summary>
        public static string selectsvg_Duplicate_1_ {
            get {
                return ResourceManager.GetString("selectsvg-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SVG auswählen.
        /// </summary>
        public static string selectsvg_Duplicate_2_ {
            get {
                return ResourceManager.GetString("selectsvg-Duplicate[2]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Objektverwaltung Vorlagen.
        /// </summary>
        public static string SelectVirtualObjectCategoryViewModel_Initialize_ObjektVerwaltungVorlagen {
            get {
                return ResourceManager.GetString("SelectVirtualObjectCategoryViewModel_Initialize_ObjektVerwaltungVorlagen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist ein Fehler beim Laden der Kategorien aufgetreten. 0[1].
        /// </summary>
        public static string SelectVirtualObjectCategoryViewModel_LoadAllCategories_EsIstEinFehlerBeimLadenDerKategorienAufgetreten01 {
            get {
                return ResourceManager.GetString("SelectVirtualObjectCategoryViewModel_LoadAllCategories_EsIstEinFehlerBeimLadenDerK" +
                        "ategorienAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie Auswahl.
        /// </summary>
        public static string SelectVirtualObjectCategoryViewModel_SelectVirtualObjectCategoryViewModel_KategorieAuswahl {
            get {
                return ResourceManager.GetString("SelectVirtualObjectCategoryViewModel_SelectVirtualObjectCategoryViewModel_Kategorie" +
                        "Auswahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Geräte.
        /// </summary>
        public static string SelectWorkplanViewModel_InitializeModelTree_Geräte {
            get {
                return ResourceManager.GetString("SelectWorkplanViewModel_InitializeModelTree_Geräte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Self Healing.
        /// </summary>
        public static string SelfHealing {
            get {
                return ResourceManager.GetString("SelfHealing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Self-Healing-Aufgabe Konfiguration.
        /// </summary>
        public static string SelfHealingKonfiguration {
            get {
                return ResourceManager.GetString("SelfHealingKonfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Self-Healing-Resultat.
        /// </summary>
        public static string SelfHealResult {
            get {
                return ResourceManager.GetString("SelfHealResult", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Senden.
        /// </summary>
        public static string Senden {
            get {
                return ResourceManager.GetString("Senden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logs zum Hersteller senden.
        /// </summary>
        public static string SendLogsBack {
            get {
                return ResourceManager.GetString("SendLogsBack", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Durch das Senden von Logs zum Hersteller können grobe Fehler schneller behoben werden! Erstellt eine Zip-Datei aus den Logs von Dalrotia Inventarisierungs-Client und öffnet die Supportseite.
        /// </summary>
        public static string SendLogsBackDescription {
            get {
                return ResourceManager.GetString("SendLogsBackDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seriennummer.
        /// </summary>
        public static string Seriennummer {
            get {
                return ResourceManager.GetString("Seriennummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servereinstellungen.
        /// </summary>
        public static string ServerEinstellung {
            get {
                return ResourceManager.GetString("ServerEinstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bildvorschau.
        /// </summary>
        public static string ServerrackEditView_Bildvorschau {
            get {
                return ResourceManager.GetString("ServerrackEditView_Bildvorschau", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hersteller bearbeiten.
        /// </summary>
        public static string ServerrackEditView_HerstellerBearbeiten {
            get {
                return ResourceManager.GetString("ServerrackEditView_HerstellerBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hersteller hinzufügen.
        /// </summary>
        public static string ServerrackEditView_HerstellerHinzufügen {
            get {
                return ResourceManager.GetString("ServerrackEditView_HerstellerHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hersteller löschen.
        /// </summary>
        public static string ServerrackEditView_HerstellerLöschen {
            get {
                return ResourceManager.GetString("ServerrackEditView_HerstellerLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie bearbeiten.
        /// </summary>
        public static string ServerrackEditView_KategorieBearbeiten {
            get {
                return ResourceManager.GetString("ServerrackEditView_KategorieBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie hinzufügen.
        /// </summary>
        public static string ServerrackEditView_KategorieHinzufügen {
            get {
                return ResourceManager.GetString("ServerrackEditView_KategorieHinzufügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie löschen.
        /// </summary>
        public static string ServerrackEditView_KategorieLöschen {
            get {
                return ResourceManager.GetString("ServerrackEditView_KategorieLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorlage suchen.
        /// </summary>
        public static string ServerrackEditView_VorlageSuchen {
            get {
                return ResourceManager.GetString("ServerrackEditView_VorlageSuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kategorie wirklich löschen?.
        /// </summary>
        public static string ServerrackEditViewModel_DeleteCategory_KategorieWirklichLöschen {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_DeleteCategory_KategorieWirklichLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Serverrack verfügt nicht über die nötigen Daten | Bitte überprüfen Sie | ob die Höhe in HE gesetzt wurde!.
        /// </summary>
        public static string ServerRackPreviewView_CreateBackgroundFront_Das_ServerRack_verfügt_nich_über_die_nötigen_Daten__Bitte_überprüfen_Sie__ob_die_Höhe_in_HE_gesetzt_wurde_ {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_CreateBackgroundFront_Das_ServerRack_verfügt_nich_über_die_" +
                        "nötigen_Daten__Bitte_überprüfen_Sie__ob_die_Höhe_in_HE_gesetzt_wurde_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einfügen.
        /// </summary>
        public static string ServerRackPreviewView_CreateDiagramItemContextMenu_Einfügen {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_CreateDiagramItemContextMenu_Einfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kopieren.
        /// </summary>
        public static string ServerRackPreviewView_CreateDiagramItemContextMenu_Kopieren {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_CreateDiagramItemContextMenu_Kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Löschen.
        /// </summary>
        public static string ServerRackPreviewView_CreateDiagramItemContextMenu_Löschen {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_CreateDiagramItemContextMenu_Löschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bearbeiten.
        /// </summary>
        public static string ServerRackPreviewView_EditName {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_EditName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Element wird nicht unterstützt.
        /// </summary>
        public static string ServerRackPreviewView_OnItemDropped_Das_Element_wird_nicht_unterstützt {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_OnItemDropped_Das_Element_wird_nicht_unterstützt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Gerät enthält keine Daten bezüglich ServerRacks | Wollen Sie die gewählte Template dem Gerät hinzufügen?.
        /// </summary>
        public static string ServerRackPreviewView_OnTemplateDrop_Das_Gerät_enthält_keine_Daten_bezüglich_ServerRacks__Wollen_Sie_die_gewählte_Template_dem_Gerät_hinzufügen_ {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_OnTemplateDrop_Das_Gerät_enthält_keine_Daten_bezüglich_Serve" +
                        "rRacks__Wollen_Sie_die_gewählte_Template_dem_Gerät_hinzufügen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daten nicht vorhanden.
        /// </summary>
        public static string ServerRackPreviewView_OnTemplateDrop_Daten_nicht_vorhanden {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_OnTemplateDrop_Daten_nicht_vorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das Rack wurde erfolgreich gespeichert...
        /// </summary>
        public static string ServerRackPreviewView_Save_Das_Rack_wurde_erfolgreich_gespeichert {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_Save_Das_Rack_wurde_erfolgreich_gespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist ein Fehler beim Speichern des Racks aufgetreten....
        /// </summary>
        public static string ServerRackPreviewView_Save_Es_ist_ein_Fehler_beim_Speichern_des_Racks_aufgetreten {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_Save_Es_ist_ein_Fehler_beim_Speichern_des_Racks_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichere Rack, bitte warten...
        ///.
        /// </summary>
        public static string ServerRackPreviewView_Save_Speichere_Rack____ {
            get {
                return ResourceManager.GetString("ServerRackPreviewView_Save_Speichere_Rack____", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServerRack hinzufügen.
        /// </summary>
        public static string ServerRackRootTreeItemViewModel_ServerRackRootTreeItemViewModel_ServerRackHinzufügen {
            get {
                return ResourceManager.GetString("ServerRackRootTreeItemViewModel_ServerRackRootTreeItemViewModel_ServerRackHinzufüge" +
                        "n", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string ServerRackSettingsView_Cancel {
            get {
                return ResourceManager.GetString("ServerRackSettingsView_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name serverRack an, das erstellt werden soll.
        /// </summary>
        public static string ServerRackSettingsView_EnterName {
            get {
                return ResourceManager.GetString("ServerRackSettingsView_EnterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anzahl der Höheneinheiten.
        /// </summary>
        public static string ServerRackSettingsView_QuantityOfHeightUnits {
            get {
                return ResourceManager.GetString("ServerRackSettingsView_QuantityOfHeightUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        public static string ServerRackSettingsView_Save {
            get {
                return ResourceManager.GetString("ServerRackSettingsView_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServeRack bearbeiten.
        /// </summary>
        public static string ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackBearbeiten {
            get {
                return ResourceManager.GetString("ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackBearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ServeRack löschen.
        /// </summary>
        public static string ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackLöschen {
            get {
                return ResourceManager.GetString("ServerRackTreeItemViewModel_ServerRackTreeItemViewModel_ServerrackLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern fehlgeschlagen: 0 Es ist kein Bild für die Rückseite vorhanden.
        /// </summary>
        public static string ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKeinBildFürDieRückseiteVorhanden {
            get {
                return ResourceManager.GetString("ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKein" +
                        "BildFürDieRückseiteVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Speichern fehlgeschlagen: 0 Es ist kein Bild für die Vorderseite vorhanden.
        /// </summary>
        public static string ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKeinBildFürDieVorderseiteVorhanden {
            get {
                return ResourceManager.GetString("ServerRackTreeTemplateEditViewModel_ApplySettings_SpeichernFehlgeschlagen0EsIstKein" +
                        "BildFürDieVorderseiteVorhanden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartungsmodus.
        /// </summary>
        public static string ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus {
            get {
                return ResourceManager.GetString("ServiceModeEditViewModel_ServiceModeEditViewModel_Wartungsmodus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ausgewählte.
        /// </summary>
        public static string ServiceModeManagemantView_Selected {
            get {
                return ResourceManager.GetString("ServiceModeManagemantView_Selected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartungsmodus Einstellungen.
        /// </summary>
        public static string ServiceModeManagemantView_ServicemodeSettings {
            get {
                return ResourceManager.GetString("ServiceModeManagemantView_ServicemodeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vererbte.
        /// </summary>
        public static string ServiceModeManagementView_InheritedServicemodeSettings {
            get {
                return ResourceManager.GetString("ServiceModeManagementView_InheritedServicemodeSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wollen Sie den Wartungsmodus wirklich löschen?.
        /// </summary>
        public static string ServiceModeManagementViewModel_Delete_Wollen_Sie_den_Wartungsmodus_wirklich_löschen_ {
            get {
                return ResourceManager.GetString("ServiceModeManagementViewModel_Delete_Wollen_Sie_den_Wartungsmodus_wirklich_lösche" +
                        "n_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wartungsmodus Verwaltung.
        /// </summary>
        public static string ServiceModeManagementViewModel_ServiceModeManagementViewModel_Wartungsmodus_Verwaltung {
            get {
                return ResourceManager.GetString("ServiceModeManagementViewModel_ServiceModeManagementViewModel_Wartungsmodus_Verwaltu" +
                        "ng", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dienstkonto.
        /// </summary>
        public static string ServiceRootTreeItemViewModel_DienstKonto {
            get {
                return ResourceManager.GetString("ServiceRootTreeItemViewModel_DienstKonto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prozess-ID.
        /// </summary>
        public static string ServiceRootTreeItemViewModel_ProzessID {
            get {
                return ResourceManager.GetString("ServiceRootTreeItemViewModel_ProzessID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Servicename.
        /// </summary>
        public static string ServiceRootTreeItemViewModel_Servicename {
            get {
                return ResourceManager.GetString("ServiceRootTreeItemViewModel_Servicename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services.
        /// </summary>
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Seriendauer.
        /// </summary>
        public static string SetChecklistRecurrenceView_Seriendauer {
            get {
                return ResourceManager.GetString("SetChecklistRecurrenceView_Seriendauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Serienmuster.
        /// </summary>
        public static string SetChecklistRecurrenceView_Serienmuster {
            get {
                return ResourceManager.GetString("SetChecklistRecurrenceView_Serienmuster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es wurden keine Wochentage ausgewählt. 0 Möchten Sie die Serie dennoch übernehmen?.
        /// </summary>
        public static string SetChecklistRecurrenceViewModel_IsValidRecurrence_EsWurdenKeineWochentageAusgewählt0MöchtenSieDieSerieDennochÜbernehmen {
            get {
                return ResourceManager.GetString("SetChecklistRecurrenceViewModel_IsValidRecurrence_EsWurdenKeineWochentageAusgewählt" +
                        "0MöchtenSieDieSerieDennochÜbernehmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checklisten Serie.
        /// </summary>
        public static string SetChecklistRecurrenceViewModel_SetChecklistRecurrenceViewModel_ChecklistenSerie {
            get {
                return ResourceManager.GetString("SetChecklistRecurrenceViewModel_SetChecklistRecurrenceViewModel_ChecklistenSerie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check Ergebnis.
        /// </summary>
        public static string SetCheckOkResultViewModel_SetCheckOkResultViewModel_Check_Ergebnis {
            get {
                return ResourceManager.GetString("SetCheckOkResultViewModel_SetCheckOkResultViewModel_Check_Ergebnis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the Domain.
        /// </summary>
        public static string SetDomainView_PleaseEnterTheDomain {
            get {
                return ResourceManager.GetString("SetDomainView_PleaseEnterTheDomain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domaine vergeben.
        /// </summary>
        public static string SetDomainViewModel_SetDomainViewModel_Domaine_vergeben {
            get {
                return ResourceManager.GetString("SetDomainViewModel_SetDomainViewModel_Domaine_vergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter the Mail.
        /// </summary>
        public static string SetEmailDialogView_PleaseEnterTheMail {
            get {
                return ResourceManager.GetString("SetEmailDialogView_PleaseEnterTheMail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sie müssen einen Benutzer auswählen, um das Geräteangebot auszuführen!.
        /// </summary>
        public static string SetEmailDialogView_PleaserEnterAUser {
            get {
                return ResourceManager.GetString("SetEmailDialogView_PleaserEnterAUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        public static string SetEmailDialogView_User {
            get {
                return ResourceManager.GetString("SetEmailDialogView_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mail vergeben.
        /// </summary>
        public static string SetEmailDialogViewModel_SetEmailDialogViewModel_Mail_vergeben {
            get {
                return ResourceManager.GetString("SetEmailDialogViewModel_SetEmailDialogViewModel_Mail_vergeben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string SetPassword {
            get {
                return ResourceManager.GetString("SetPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Antivirussoftware vorübergehend deaktivieren.
        /// </summary>
        public static string SetPolicyDeactivationViewModel_TemporarilyDeactivateAntivirus {
            get {
                return ResourceManager.GetString("SetPolicyDeactivationViewModel_TemporarilyDeactivateAntivirus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PC nach Installation sofort neustarten.
        /// </summary>
        public static string SetRebootSettingsView_PCNachInstallationSofortNeustarten {
            get {
                return ResourceManager.GetString("SetRebootSettingsView_PCNachInstallationSofortNeustarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Restart Optionen.
        /// </summary>
        public static string SetRebootSettingsViewModel_SetRebootSettingsViewModel_RestartOptionen {
            get {
                return ResourceManager.GetString("SetRebootSettingsViewModel_SetRebootSettingsViewModel_RestartOptionen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Das ausgewählte Datum darf nicht kleiner sein als das heutige Datum!.
        /// </summary>
        public static string SetRebootSettingsViewModel_ValidateSettings_DasAusgewählteDatumDarfNichtKleinerSeinAlsDasHeutigeDatum {
            get {
                return ResourceManager.GetString("SetRebootSettingsViewModel_ValidateSettings_DasAusgewählteDatumDarfNichtKleinerSein" +
                        "AlsDasHeutigeDatum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gruppe oder Maschine.
        /// </summary>
        public static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellungen.
        /// </summary>
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einstellung suchen.
        /// </summary>
        public static string SettingsView_EinstellungSuchen {
            get {
                return ResourceManager.GetString("SettingsView_EinstellungSuchen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern sind folgende Fehler aufgetreten: .
        /// </summary>
        public static string SettingsViewModel_Accept_Beim_Speichern_sind_folgende_Fehler_aufgetreten_ {
            get {
                return ResourceManager.GetString("SettingsViewModel_Accept_Beim_Speichern_sind_folgende_Fehler_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beim Speichern sind folgende Fehler aufgetreten: .
        /// </summary>
        public static string SettingsViewModel_Accept_Beim_Speichern_sind_folgende_Fehler_aufgetreten__Duplicate_1_ {
            get {
                return ResourceManager.GetString("SettingsViewModel_Accept_Beim_Speichern_sind_folgende_Fehler_aufgetreten-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Änderungen übernommen.
        /// </summary>
        public static string SettingsViewModel_Änderungen_übernommen {
            get {
                return ResourceManager.GetString("SettingsViewModel_Änderungen_übernommen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Name.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_AccountNameNullText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_AccountNameNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Domain.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_Domain {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fügen Sie die Domain des Benutzers ein.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_DomainHintText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_DomainHintText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte tragen Sie die Domain des Benutzers ein.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_DomainNullText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_DomainNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorname.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_FirstNameNullText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_FirstNameNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nachname.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_LastName {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_LastName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nachname.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_LastNameNullText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_LastNameNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail-Adresse.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_MailAddress {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_MailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E-Mail-Adresse.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_MailAddressNullText {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_MailAddressNullText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Twinverify Benutzerdaten festlegen.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_Twinverify_Benutzerdaten_festlegen {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_Twinverify_Benutzerdaten_festlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vorname.
        /// </summary>
        public static string SetTwinverifyUserDataDialogView_Vorname {
            get {
                return ResourceManager.GetString("SetTwinverifyUserDataDialogView_Vorname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Kategorie.
        /// </summary>
        public static string ShapeCategory {
            get {
                return ResourceManager.GetString("ShapeCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Kategorie.
        /// </summary>
        public static string ShapeCategory_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ShapeCategory-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Kategorie.
        /// </summary>
        public static string ShapeCategory_Duplicate_2_ {
            get {
                return ResourceManager.GetString("ShapeCategory-Duplicate[2]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unbekannter ShapeTyp.
        /// </summary>
        public static string ShapeFactory_GenerateNewShape_UnbekannterShapeTyp {
            get {
                return ResourceManager.GetString("ShapeFactory_GenerateNewShape_UnbekannterShapeTyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Name.
        /// </summary>
        public static string ShapeName {
            get {
                return ResourceManager.GetString("ShapeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Name.
        /// </summary>
        public static string ShapeName_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ShapeName-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shape Name.
        /// </summary>
        public static string ShapeName_Duplicate_2_ {
            get {
                return ResourceManager.GetString("ShapeName-Duplicate[2]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eigene Felder.
        /// </summary>
        public static string Shared_EigeneFelder {
            get {
                return ResourceManager.GetString("Shared_EigeneFelder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parametername.
        /// </summary>
        public static string Shared_ParameterName {
            get {
                return ResourceManager.GetString("Shared_ParameterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fehler beim Laden der AppUserGruppen: 0[1][2].
        /// </summary>
        public static string ShellViewModel_CheckConfigurationDb_FehlerBeimLadenDerAppUserGruppen012 {
            get {
                return ResourceManager.GetString("ShellViewModel_CheckConfigurationDb_FehlerBeimLadenDerAppUserGruppen012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte wählen Sie in der Baumstruktur einen Kunden aus.
        /// </summary>
        public static string ShellViewModel_CreateCustomerReport_BitteWählenSieInDerBaumstrukturEinenKundenAus {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateCustomerReport_BitteWählenSieInDerBaumstrukturEinenKundenAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bitte wählen Sie in der Baumstruktur eine Windows Maschine aus.
        /// </summary>
        public static string ShellViewModel_CreateMachineReport_BitteWählenSieInDerBaumstrukturEineWindowsMaschineAus {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateMachineReport_BitteWählenSieInDerBaumstrukturEineWindowsMaschin" +
                        "eAus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Anwendungsserver.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Anwendungsserver {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Anwendungsserver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artikelverwaltung.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Artikelverwaltung {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Artikelverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assistent.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Assistent {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Assistent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aufgaben.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Aufgaben {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Aufgaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deinstallation.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DalrotiaDeinstallation {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DalrotiaDeinstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Installation.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DalrotiaInstallation {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DalrotiaInstallation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventarisierung.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DalrotiaInventarisierung {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DalrotiaInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paket synchronisieren.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_DalrotiaPaketSynchronisieren {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_DalrotiaPaketSynchronisieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shapes.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Diagramm_Shapes {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Diagramm_Shapes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shapes.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Diagramm_Shapes_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Diagramm_Shapes-Duplicate[1]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shapes.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Diagramm_Shapes_Duplicate_2_ {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Diagramm_Shapes-Duplicate[2]", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dokumentationen.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Dokumentationen {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Dokumentationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Einzelne Maschine.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_EinzelneMaschine {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_EinzelneMaschine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Es ist folgender Fehler beim Validieren der Dalrotia Lizenz aufgetreten: 0[1].
        /// </summary>
        public static string ShellViewModel_CreateRibbon_EsIstFolgenderFehlerBeimValidierenDerDalrotiaLizenzAufgetreten01 {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_EsIstFolgenderFehlerBeimValidierenDerDalrotiaLizenzAufgetr" +
                        "eten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grundlagenscan.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_GrundlagenScan {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_GrundlagenScan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gruppen / Rechteverwaltung.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_GruppenRechteverwaltung {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_GruppenRechteverwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hier können Sie Reports importieren und verwalten.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Hier_koennen_Sie_Reports_importieren_und_verwalten {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Hier_koennen_Sie_Reports_importieren_und_verwalten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IT Planer.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_ITPlaner {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_ITPlaner", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kein Dalrotia OTC aktiviert..
        /// </summary>
        public static string ShellViewModel_CreateRibbon_KeinDalrotiaOTCAktiviertBitteAktivierenSieEineDalrotiaOTCUnterDemPunktDalrotia {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_KeinDalrotiaOTCAktiviertBitteAktivierenSieEineDalrotiaOTCUnter" +
                        "DemPunktDalrotia", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kompletter Kunde.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_KompletterKunde {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_KompletterKunde", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lizenzen.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Lizenzen {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Lizenzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lokale Maschine.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_LokaleMaschine {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_LokaleMaschine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Netzwerk Scan.
        /// </summary>
        public static string ShellViewModel_CreateRibbon_Netzwerk_Scan {
            get {
                return ResourceManager.GetString("ShellViewModel_CreateRibbon_Netzwerk_Scan", resourceCulture);
            }
        }
    }
}
