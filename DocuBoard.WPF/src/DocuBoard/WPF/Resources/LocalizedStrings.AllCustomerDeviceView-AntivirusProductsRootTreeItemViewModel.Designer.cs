namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cores ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Cores {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Cores", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPU ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_CPU {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_CPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätename ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_DeviceI3D {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_DeviceI3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domain ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Domain {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Domain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GPU ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_GPU {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_GPU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Laufwerke ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_HardDrives {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_HardDrives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TPM Modul vorhanden ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_HasTPMModule {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_HasTPMModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installationsdatum ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_InstallDate {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_InstallDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IP-Adresse ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_IPAddress {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC-Adresse ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_MacAdresse {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_MacAdresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hauptlaufwerk ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_MainHardDrives {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_MainHardDrives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hersteller ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Manufacturer {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Modell ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Model {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkadapter ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Networkadapter {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Networkadapter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Note {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RAM ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_RAM {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_RAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Seriennummer ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_SerianNumber {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_SerianNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SupRemo ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_SupRemo {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_SupRemo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Systemtype ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_SystemType {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_SystemType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TPM Version ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_TPMVersion {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_TPMVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string AllCustomerDeviceView_Version {
            get {
                return ResourceManager.GetString("AllCustomerDeviceView_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Checkliste ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Checkliste {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Checkliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dauer ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Dauer {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Dauer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erledigt ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Erledigt {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Erledigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EXCEL ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Excel {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Excel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppierung ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Gruppierung {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Gruppierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hostname ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Hostname {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Hostname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Individuell ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Individuell {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Individuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jahr ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Jahr {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Jahr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Monat ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Monat {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Monat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Start ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_Start {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zeit (Minuten) ähnelt.
        /// </summary>
        public static string AllCustomersChecklistOverviewView_ZeitInMin {
            get {
                return ResourceManager.GetString("AllCustomersChecklistOverviewView_ZeitInMin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunde ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_Customer {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_Customer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kunden-Standort ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_CustomerSite {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_CustomerSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätetype ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_DeviceClass {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_DeviceClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätename ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_DeviceName {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_DeviceName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisierung ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_LastUpdate {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_LastUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzter Benutzer ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_LastUser {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_LastUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_OperatingSystem {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_OperatingSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem Version ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_OperatingSystemVersion {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_OperatingSystemVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Publisher ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_Publischer {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_Publischer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Suche ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_Search {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_Search", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_Software {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software-Version ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareView_SoftwareVersion {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareView_SoftwareVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden aufgetreten:\n\n{0} ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareViewModel_ErrorMessageAtLoading {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareViewModel_ErrorMessageAtLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Softwareliste wird geladen... ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareViewModel_LoadingSoftwareliste {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareViewModel_LoadingSoftwareliste", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden folgenden aufgetreten:\n\n{0} ähnelt.
        /// </summary>
        public static string AllCustomerViewModel_ErrorAtLoading {
            get {
                return ResourceManager.GetString("AllCustomerViewModel_ErrorAtLoading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Layout speichern ähnelt.
        /// </summary>
        public static string AllCustomerViewModel_SaveLayout {
            get {
                return ResourceManager.GetString("AllCustomerViewModel_SaveLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle ähnelt.
        /// </summary>
        public static string Alle {
            get {
                return ResourceManager.GetString("Alle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle CPUs verwenden... ähnelt.
        /// </summary>
        public static string Alle_CPUs_verwenden {
            get {
                return ResourceManager.GetString("Alle_CPUs_verwenden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Ergebnisse anzeigen (nur für Support) ähnelt.
        /// </summary>
        public static string Alle_Ergebnisse_anzeigen {
            get {
                return ResourceManager.GetString("Alle_Ergebnisse_anzeigen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle lokalen Daten (Verlauf, Logs, ...) löschen ähnelt.
        /// </summary>
        public static string AlleDatenLöschen {
            get {
                return ResourceManager.GetString("AlleDatenLöschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Laufwerke überprüfen ähnelt.
        /// </summary>
        public static string AlleLaufwerkeÜberprüfen {
            get {
                return ResourceManager.GetString("AlleLaufwerkeÜberprüfen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Alle Laufwerke überprüfen ähnelt.
        /// </summary>
        public static string AlleLaufwerkeÜberprüfen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("AlleLaufwerkeÜberprüfen_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Laufwerke überprüfen ähnelt.
        /// </summary>
        public static string AlleLaufwerkeÜberprüfen_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("AlleLaufwerkeÜberprüfen_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein ähnelt.
        /// </summary>
        public static string Allgemein {
            get {
                return ResourceManager.GetString("Allgemein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemeine Einstellung ähnelt.
        /// </summary>
        public static string AllgemeineEinstellung {
            get {
                return ResourceManager.GetString("AllgemeineEinstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail Adressen ähnelt.
        /// </summary>
        public static string AllowedEmails {
            get {
                return ResourceManager.GetString("AllowedEmails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzern das Verschieben von Neustarts erlauben ähnelt.
        /// </summary>
        public static string AllowUserToDelayRestarts {
            get {
                return ResourceManager.GetString("AllowUserToDelayRestarts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle zu Ausnahmen ähnelt.
        /// </summary>
        public static string AllToExceptions {
            get {
                return ResourceManager.GetString("AllToExceptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Duplizieren ähnelt.
        /// </summary>
        public static string AllWorkplansView_Kopieren {
            get {
                return ResourceManager.GetString("AllWorkplansView_Kopieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekttyp ähnelt.
        /// </summary>
        public static string AllWorkplansView_Objekttyp {
            get {
                return ResourceManager.GetString("AllWorkplansView_Objekttyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Löschen des Arbeitsplans aufgetreten:\n\n{0} ähnelt.
        /// </summary>
        public static string AllWorkplansViewModel_DeleteSelectedWorkplan_EsIstFolgenderFehlerBeimLöschenDesArbeitsplansAusfgetreten01 {
            get {
                return ResourceManager.GetString("AllWorkplansViewModel_DeleteSelectedWorkplan_EsIstFolgenderFehlerBeimLöschenDesArbeitsplansAusfgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie den Arbeitsplan{0} wirklich löschen? ähnelt.
        /// </summary>
        public static string AllWorkplansViewModel_DeleteSelectedWorkplan_MöchtenSieDenArbeitsplan0WirklichLöschen {
            get {
                return ResourceManager.GetString("AllWorkplansViewModel_DeleteSelectedWorkplan_MöchtenSieDenArbeitsplan0WirklichLöschen" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist folgender Fehler beim Kopieren des Arbeitsplans aufgetreten:\n\n{0} ähnelt.
        /// </summary>
        public static string AllWorkplansViewModel_PasteClipboardWorkplan_EsIstFolgenderFehlerBeimKopierenDesArbeitsplansAufgetreten01 {
            get {
                return ResourceManager.GetString("AllWorkplansViewModel_PasteClipboardWorkplan_EsIstFolgenderFehlerBeimKopierenDesArbeitsplansAufgetreten01" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als allgemein auswählen ähnelt.
        /// </summary>
        public static string AlsAllgemeinAuswählen {
            get {
                return ResourceManager.GetString("AlsAllgemeinAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als DSGVO flaggen ähnelt.
        /// </summary>
        public static string AlsDSGVOFlaggen {
            get {
                return ResourceManager.GetString("AlsDSGVOFlaggen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als Fallback auswählen ähnelt.
        /// </summary>
        public static string AlsFallbackAuswählen {
            get {
                return ResourceManager.GetString("AlsFallbackAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Als Sitemaster auswählen ähnelt.
        /// </summary>
        public static string AlsSitemasterAuswählen {
            get {
                return ResourceManager.GetString("AlsSitemasterAuswählen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alternativer Webservice ähnelt.
        /// </summary>
        public static string Alternativer_Webservice {
            get {
                return ResourceManager.GetString("Alternativer_Webservice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Alternativer Webservice ähnelt.
        /// </summary>
        public static string Alternativer_Webservice_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Alternativer_Webservice_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alter Wert ähnelt.
        /// </summary>
        public static string AlterWert {
            get {
                return ResourceManager.GetString("AlterWert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Am Tag ähnelt.
        /// </summary>
        public static string Am_Tag {
            get {
                return ResourceManager.GetString("Am_Tag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wenn die Software erkennt, dass eine Anwendung versucht, ein Skript auf eine verdächtige Art und Weise zu verwenden, führt sie eine Laufzeitprüfung durch, um den potenziellen Angriff zu entlarven. ähnelt.
        /// </summary>
        public static string AMSIDescription {
            get {
                return ResourceManager.GetString("AMSIDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Analyseumfang ähnelt.
        /// </summary>
        public static string Analyseumfang {
            get {
                return ResourceManager.GetString("Analyseumfang", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen an ihm haben ähnelt.
        /// </summary>
        public static string ÄnderungenAnIhmHaben {
            get {
                return ResourceManager.GetString("ÄnderungenAnIhmHaben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Änderungen an ihm haben ähnelt.
        /// </summary>
        public static string ÄnderungenAnIhmHaben_Duplicate_1_ {
            get {
                return ResourceManager.GetString("ÄnderungenAnIhmHaben_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen an ihm haben ähnelt.
        /// </summary>
        public static string ÄnderungenAnIhmHaben_Duplicate_1__Duplicate_1_ {
            get {
                return ResourceManager.GetString("ÄnderungenAnIhmHaben_Duplicate_1__Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Änderungen speichern? ähnelt.
        /// </summary>
        public static string ÄnderungenSpeichern {
            get {
                return ResourceManager.GetString("ÄnderungenSpeichern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angefragt am ähnelt.
        /// </summary>
        public static string AngefragtAm {
            get {
                return ResourceManager.GetString("AngefragtAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Angefragt durch ähnelt.
        /// </summary>
        public static string AngefragtDurch {
            get {
                return ResourceManager.GetString("AngefragtDurch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anlegen ähnelt.
        /// </summary>
        public static string Anlegen {
            get {
                return ResourceManager.GetString("Anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Anlegen ähnelt.
        /// </summary>
        public static string Anlegen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Anlegen_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anmeldedaten ähnelt.
        /// </summary>
        public static string Anmeldedaten {
            get {
                return ResourceManager.GetString("Anmeldedaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anrede ähnelt.
        /// </summary>
        public static string Anrede {
            get {
                return ResourceManager.GetString("Anrede", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Anrede ähnelt.
        /// </summary>
        public static string Anrede_Duplicate_1_ {
            get {
                return ResourceManager.GetString("Anrede_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansicht zum Sperren von Updates ähnelt.
        /// </summary>
        public static string AnsichtZumSperrenVonUpdates {
            get {
                return ResourceManager.GetString("AnsichtZumSperrenVonUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ansprechpartner löschen ähnelt.
        /// </summary>
        public static string Ansprechpartner_loeschen {
            get {
                return ResourceManager.GetString("Ansprechpartner_loeschen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schützen Sie dateien- und ordnerbasiert vor Ransomware-Angriffen auf Ihrem Gerät. Dazu ermöglicht „Schutz vor Ransomware“ die Verwaltung der Zugriffssteuerung für den von Ihnen bestimmten überwachten Ordner. ähnelt.
        /// </summary>
        public static string AntiRansomDescription {
            get {
                return ResourceManager.GetString("AntiRansomDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die AntiVirus Policy ist aktiv ähnelt.
        /// </summary>
        public static string AntiVirConfigurationSettingsView_AntivirusPolicyActive {
            get {
                return ResourceManager.GetString("AntiVirConfigurationSettingsView_AntivirusPolicyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konfigurationszuordnung ähnelt.
        /// </summary>
        public static string AntiVirConfigurationSettingsView_Konfigurationszuordnung {
            get {
                return ResourceManager.GetString("AntiVirConfigurationSettingsView_Konfigurationszuordnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Konfigurationszuordnung ähnelt.
        /// </summary>
        public static string AntiVirConfigurationSettingsView_Konfigurationszuordnung_Duplicate_1_ {
            get {
                return ResourceManager.GetString("AntiVirConfigurationSettingsView_Konfigurationszuordnung_Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von Konfigurationszuordnung vererbt ähnelt.
        /// </summary>
        public static string AntiVirConfigurationSettingsView_SettingInherited {
            get {
                return ResourceManager.GetString("AntiVirConfigurationSettingsView_SettingInherited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausschluss-Art ähnelt.
        /// </summary>
        public static string AntiVirExclusionsView_AusschlussArt {
            get {
                return ResourceManager.GetString("AntiVirExclusionsView_AusschlussArt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausnahmen ähnelt.
        /// </summary>
        public static string AntiVirExclusionsView_Ausschlüsse {
            get {
                return ResourceManager.GetString("AntiVirExclusionsView_Ausschlüsse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausnahmen ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_AntiVirExclusionsViewModel_Ausnahmen {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_AntiVirExclusionsViewModel_Ausnahmen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Help ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_Help {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anfügen ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_Import_Anfügen {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_Import_Anfügen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Ausnahmen anfügen oder die vorhandenen überschreiben? ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_Import_Möchten_Sie_die_importierten_Ausnahmen_anfügen_oder_die_vorhandenen_überschreiben_ {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_Import_Möchten_Sie_die_importierten_Ausnahmen_anfügen_ode" +
                        "r_die_vorhandenen_überschreiben_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreiben ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_Import_Überschreiben {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_Import_Überschreiben", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiges Dateiformat! ähnelt.
        /// </summary>
        public static string AntiVirExclusionsViewModel_Import_Ungültiges_Dateiformat {
            get {
                return ResourceManager.GetString("AntiVirExclusionsViewModel_Import_Ungültiges_Dateiformat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus-Management ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_AntiVirManagmentViewModel_Antivirus_Management {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_AntiVirManagmentViewModel_Antivirus_Management", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Antivirus-Management ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_AntiVirManagmentViewModel_Antivirus_Management_Duplicate_1_ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_AntiVirManagmentViewModel_Antivirus_Management_Duplicate_1_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus-Management ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_AntiVirManagmentViewModel_AntivirusManagement {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_AntiVirManagmentViewModel_AntivirusManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Daten... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_Initialize_Lade_Daten___ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_Initialize_Lade_Daten___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Lade Daten... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_Initialize_Lade_Daten____Duplicate_1_ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_Initialize_Lade_Daten____Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Konfigurationen... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_OpenKonfigurationSettings_Lade_Konfigurationen {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_OpenKonfigurationSettings_Lade_Konfigurationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Lade Konfigurationen... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_OpenKonfigurationSettings_Lade_Konfigurationen_Duplicate_1_ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_OpenKonfigurationSettings_Lade_Konfigurationen_Duplicate_1_" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lade Konfigurationen... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_OpenKonfigurationSettings_LadeKonfigurationen {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_OpenKonfigurationSettings_LadeKonfigurationen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktualisiere Daten... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_RefreshData_Aktualisiere_Daten___ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_RefreshData_Aktualisiere_Daten___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Duplicate(1)]Aktualisiere Daten... ähnelt.
        /// </summary>
        public static string AntiVirManagmentViewModel_RefreshData_Aktualisiere_Daten____Duplicate_1_ {
            get {
                return ResourceManager.GetString("AntiVirManagmentViewModel_RefreshData_Aktualisiere_Daten____Duplicate_1_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Webinhaltsfilter überprüft den Zugriff auf URLs, um zu verhindern, dass Ihre Benutzer auf schädliche Websites zugreifen. ähnelt.
        /// </summary>
        public static string AntivirPolicy_WebContentControl_Description {
            get {
                return ResourceManager.GetString("AntivirPolicy_WebContentControl_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vollständige Prüfung ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_AddFullscan {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_AddFullscan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schnellprüfung ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_AddQuickscan {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_AddQuickscan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Antivirus-Programm im Windows Defender Security Center sendet Benachrichtigungen, die kritische Informationen zur Integrität und Sicherheit Ihres Geräts enthalten. Sie können die sonstigen, nicht kritischen Benachrichtigungen angeben, die eingeschlossen werden sollen. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_AntivirusSendetBenachrichtigungenMitKritischenInformationenZurIntegritätUndSicherheitIhresGerätsSieKönnenAngebenWelcheNichtrKritischenBenachrichtigungenEingeschlossenWerdenSollen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_AntivirusSendetBenachrichtigungenMitKritischenInformationenZurInteg" +
                        "ritätUndSicherheitIhresGerätsSieKönnenAngebenWelcheNichtrKritischenBenachrichtig" +
                        "ungenEingeschlossenWerdenSollen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausschlüsse hinzufügen oder entfernen ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_AusschlüsseHinzufügenOderEntfernen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_AusschlüsseHinzufügenOderEntfernen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Automatische Übermittlung von Beispielen ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_AutomatischeÜbermittlungVonBeispielen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_AutomatischeÜbermittlungVonBeispielen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mich benachrichtigen, wenn eine neue App blockiert wird ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_BenachrichtigenWennEineNeueAppVonDerFirewallBlockiertWird {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_BenachrichtigenWennEineNeueAppVonDerFirewallBlockiertWird", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigung ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_Benachrichtigung {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_Benachrichtigung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigungen für Viren- und Bedrohungsschutz ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_BenachrichtigungenFürVirenUndBedrohungsschutz {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_BenachrichtigungenFürVirenUndBedrohungsschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benachrichtigungen zum Kontoschutz ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_BenachrichtigungenZumKontoschutz {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_BenachrichtigungenZumKontoschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bietet einen höheren und besseren Schutz mit Zugriff auf die neusten Schutzdaten in der Cloud. Funktioniert am besten, wenn die automatische Übermittlung von Beispielen aktiviert ist. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_BietetHöherenUndBesserenSchutzMitZugriffAufDieNeustenSchutzdatenInDerCloudFunktioniertAmBestenWennDieAutomatischeÜbermittlungVonBeispielenAktiviertIst {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_BietetHöherenUndBesserenSchutzMitZugriffAufDieNeustenSchutzdatenIn" +
                        "DerCloudFunktioniertAmBestenWennDieAutomatischeÜbermittlungVonBeispielenAktiviert" +
                        "Ist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Cloudbasierter Schutz ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_CloudbasierterSchutz {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_CloudbasierterSchutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Benutzer darf blockierte Webinhalte melden ähnelt.
        /// </summary>
        public static string AntivirPolicyView_Convert_Der_Benutzer_darf_blockierte_Webinhalte_melden {
            get {
                return ResourceManager.GetString("AntivirPolicyView_Convert_Der_Benutzer_darf_blockierte_Webinhalte_melden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien oder Aktivitäten sind blockiert ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_DateienOderAktivitätenSindBlockiert {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_DateienOderAktivitätenSindBlockiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domänenfirewall ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_Domänenfirewall {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_Domänenfirewall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erkennt Schadsoftware und verhindert ihre Installation oder Ausführung auf Ihrem Gerät. Sie können diese Einstellungen deaktivieren. Sie wird nach kurzer Zeit automatisch wieder aktiviert. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ErkenntSchadsoftwareUndVerhindertIhreInstallationOderAusführungAufIhremGerätSieKönnenDieseEinstellungenDeaktivierenSieWirdNachKurzerZeitAutomatischWiederAktiviert {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ErkenntSchadsoftwareUndVerhindertIhreInstallationOderAusführungAufI" +
                        "hremGerätSieKönnenDieseEinstellungenDeaktivierenSieWirdNachKurzerZeitAutomatischW" +
                        "iederAktiviert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden Bedrohungen gefunden, allerdings sind keine sofortigen Maßnahmen erforderlich. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_EsWurdenBedrohungenGefundenAllerdingsSindKeineSofortigenMaßnahmenErforderlich {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_EsWurdenBedrohungenGefundenAllerdingsSindKeineSofortigenMaßnahmenEr" +
                        "forderlich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausschluss ähnelt.
        /// </summary>
        public static string AntivirPolicyView_Exclusion {
            get {
                return ResourceManager.GetString("AntivirPolicyView_Exclusion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In den Ausschlüssen schließen Sie die Ordner ein, die bei der Verwendung anderer Antivirenanwendungen ausgeschlossen wurden.
        ///
        ///Machen Sie nur vertrauenswürdige Elemente von der ausgewählten Option ausgeschlossen, und machen Sie bei Bedarf Ausnahmen für einzelne URLs, wobei die automatische URL-Erkennung möglicherweise eingeschränkt wird. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ExclusionsInformation {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ExclusionsInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die In den Ausschlüssen schließen Sie die Ordner ein, die bei der Verwendung anderer Antivirenanwendungen ausgeschlossen wurden.
        ///
        ///Machen Sie nur vertrauenswürdige Elemente von der ausgewählten Option ausgeschlossen. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ExclusionsInformationWithoutAntiVirProgramm {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ExclusionsInformationWithoutAntiVirProgramm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überschreibt den Einsatz der Antivirus-Richtlinie ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_GDATA_CautionPart1 {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_GDATA_CautionPart1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überwachung von Ordnerzugriffen und Cloud-Schutz sind in der bereits vorhandenen Antivirus-Software vermutlich bereits vorhanden.
        ///Die zusätzlichen Einstellungen könnten zu Fehlern im Zusammenspiel führen. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_GDATA_CautionPart2 {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_GDATA_CautionPart2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Internetfilter ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_Internetfilter {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_Internetfilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Informative Benachrichtigung abrufen? ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_InvormativeBenachrichtigungAbrufen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_InvormativeBenachrichtigungAbrufen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte Aktivitäten und Überprüfungsergebnisse ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_LetzteAktivitätenUndÜberprüfungsergebnisse {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_LetzteAktivitätenUndÜberprüfungsergebnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Manipulationsschutz ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_Manipulationsschutz {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_Manipulationsschutz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Öffentliche Firewall ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ÖffentlicheFirewall {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ÖffentlicheFirewall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Policy Name ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_PolicyName {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_PolicyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Private Firewall ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_PrivateFirewall {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_PrivateFirewall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Probleme mit der dynamischen Sperre ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ProblemeMitDynamischerSperre {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ProblemeMitDynamischerSperre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Probleme mit Windows Hello ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ProblemeMitWindowsHello {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ProblemeMitWindowsHello", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Schützen Sie Dateien, Ordner und Speicherbereiche auf Ihrem Gerät vor Änderungen durch schädliche Anwendungen. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_SchützenSieDateienOrdnerUndSpeicherbereicheAufIhremGerätVorUnbefugtenÄnderungenDurchBösartigeAnwendungen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_SchützenSieDateienOrdnerUndSpeicherbereicheAufIhremGerätVorUnbefugt" +
                        "enÄnderungenDurchBösartigeAnwendungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Senden Sie Beispieldaten an Microsoft, um sich selbst und andere vor potenziellen Bedrohungen zu schützen. Falls es sich um vertrauliche Dateien handelt, die von uns gesendet wurden, sollten Sie keine Benachrichtigungen erhalten. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_SendenSieBeispieldatenAnMicrosoftUmSichSelbstUndAndereVorPotenziellenBedrohungenZuSchüztzenFallsDieVonUnsBenötigteDateiPersönlicheInformationenEnthaltenSollteWedenSieDarüberInformiert {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_SendenSieBeispieldatenAnMicrosoftUmSichSelbstUndAndereVorPotenziell" +
                        "enBedrohungenZuSchüztzenFallsDieVonUnsBenötigteDateiPersönlicheInformationenEnth" +
                        "altenSollteWedenSieDarüberInformiert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Überwachter Ordnerzugriff ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_ÜberwachterOrdnerzugriff {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_ÜberwachterOrdnerzugriff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verhindert, dass wichtige Sicherheitsfeatures manipuliert werden. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_VerhindertDassWichtigeSicherheitsfeaturesManipuliertWerden {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_VerhindertDassWichtigeSicherheitsfeaturesManipuliertWerden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die vom Antivirus ausgeschlossenen Elemente werden nicht geprüft. Ausgeschlossene Elemente könnten Bedrohungen enthalten, die Ihr Gerät angreifbar machen. ähnelt.
        /// </summary>
        public static string AntiVirPolicyView_VonIhnenAusgeschlosseneElementeWerdenVomAntivirusNichtÜberprüftAusgeschlosseneElementeKönntenBedrohungenEnthaltenDieIhrGerätAngreifbarMachen {
            get {
                return ResourceManager.GetString("AntiVirPolicyView_VonIhnenAusgeschlosseneElementeWerdenVomAntivirusNichtÜberprüftAu" +
                        "sgeschlosseneElementeKönntenBedrohungenEnthaltenDieIhrGerätAngreifbarMachen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workstations ohne Antivirus ähnelt.
        /// </summary>
        public static string AntivirStatusView_WorkstationsOhneAntivirus {
            get {
                return ResourceManager.GetString("AntivirStatusView_WorkstationsOhneAntivirus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus-Details ähnelt.
        /// </summary>
        public static string AntivirStatusViewModel_AntivirStatusViewModel_AntiVirDetails {
            get {
                return ResourceManager.GetString("AntivirStatusViewModel_AntivirStatusViewModel_AntiVirDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus ähnelt.
        /// </summary>
        public static string Antivirus {
            get {
                return ResourceManager.GetString("Antivirus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgeführt am ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_AusgeführtAm {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_AusgeführtAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betroffener Prozess ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_BetroffenerProzess {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_BetroffenerProzess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ergebnisnachricht ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_Ergebnisnachricht {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_Ergebnisnachricht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erkannt am ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ErkanntAm {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ErkanntAm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurden keine Bedrohungen festgestellt ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_EsWurdenKeineBedrohungenFestgestellt {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_EsWurdenKeineBedrohungenFestgestellt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Installierte Antivirus-Software ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_InstallierteAntivirusSoftware {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_InstallierteAntivirusSoftware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_Threat {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_Threat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat Typ ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ThreatArt {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ThreatArt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat Gegenmaßnahme ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ThreatGegenmaßnahme {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ThreatGegenmaßnahme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat Kategorie ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ThreatKategorie {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ThreatKategorie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat Name ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ThreatName {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ThreatName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threats ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_Threats {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_Threats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Threat Schweregrad ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_ThreatSchweregrad {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_ThreatSchweregrad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows Defender ignorieren? ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsView_WindowsDefenderIgnorieren {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsView_WindowsDefenderIgnorieren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus Check Details ähnelt.
        /// </summary>
        public static string AntivirusCheckOutputResultDetailsViewModel_AntivirusCheckOutputResultDetailsViewModel_AntivirusCheckDetails {
            get {
                return ResourceManager.GetString("AntivirusCheckOutputResultDetailsViewModel_AntivirusCheckOutputResultDetailsViewModel_" +
                        "AntivirusCheckDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinie ähnelt.
        /// </summary>
        public static string AntivirusManagement_PolicyTabHeader {
            get {
                return ResourceManager.GetString("AntivirusManagement_PolicyTabHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus ähnelt.
        /// </summary>
        public static string AntivirusName {
            get {
                return ResourceManager.GetString("AntivirusName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Achtung! Möchten Sie die ausgewählte Richtlinie "{0}" wirklich löschen? ähnelt.
        /// </summary>
        public static string AntivirusPolicyManagementViewModel_DeletePolicy_Achtung__Möchten_Sie_die_ausgewählte_Richtlinie___0___wirklich_löschen_ {
            get {
                return ResourceManager.GetString("AntivirusPolicyManagementViewModel_DeletePolicy_Achtung__Möchten_Sie_die_ausgewählte_" +
                        "Richtlinie___0___wirklich_löschen_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kopie ähnelt.
        /// </summary>
        public static string AntivirusPolicyManagementViewModel_DuplicatePolicy_Kopie {
            get {
                return ResourceManager.GetString("AntivirusPolicyManagementViewModel_DuplicatePolicy_Kopie", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte wenden Sie sich an Ihren Vertriebspartner für eine Preisübersicht ähnelt.
        /// </summary>
        public static string AntivirusPolicyManagementViewModel_SetWebContentControl_Bitte_wenden_Sie_sich_an_Ihren_Vertriebspartner_für_eine_Preisübersicht {
            get {
                return ResourceManager.GetString("AntivirusPolicyManagementViewModel_SetWebContentControl_Bitte_wenden_Sie_sich_an_Ihre" +
                        "n_Vertriebspartner_für_eine_Preisübersicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Richtlinien werden in einer vorgegebenen Reihenfolge angewendet, wobei die Richtlinie mit der niedrigsten Zahl die höchste Priorität hat. Da es keine doppelten Prioritätsnummern gibt, kann sich sowohl die Priorität dieser Richtlinie als auch anderer verändern. Richtlinien werden nur an Zielgruppen des Typs Gerät angepasst. ähnelt.
        /// </summary>
        public static string AntivirusPolicyPriorityDescription {
            get {
                return ResourceManager.GetString("AntivirusPolicyPriorityDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} um {1} Uhr ({2}) ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_Convert__0__um__1__Uhr____2_ {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_Convert__0__um__1__Uhr____2_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ausgewählte Verzeichnisse ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_GetAnalysisScope_Ausgewählte_Verzeichnisse {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_GetAnalysisScope_Ausgewählte_Verzeichnisse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lokale Laufwerke ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_GetAnalysisScope_Lokale_Laufwerke {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_GetAnalysisScope_Lokale_Laufwerke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RAM und Autostart ähnelt.
        /// </summary>
        public static string AntivirusPolicyScanToTextConverter_GetAnalysisScope_RAM_und_Autostart {
            get {
                return ResourceManager.GetString("AntivirusPolicyScanToTextConverter_GetAnalysisScope_RAM_und_Autostart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antiviren Produkte ähnelt.
        /// </summary>
        public static string AntivirusProductsRootTreeItemViewModel_AntivirenProdukte {
            get {
                return ResourceManager.GetString("AntivirusProductsRootTreeItemViewModel_AntivirenProdukte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der installierten Antivirus Produkte ist folgender Fehler aufgetreten:\n\n{0} ähnelt.
        /// </summary>
        public static string AntivirusProductsRootTreeItemViewModel_LoadData_BeimLadenDerInstalliertenAntivirusProdukteIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("AntivirusProductsRootTreeItemViewModel_LoadData_BeimLadenDerInstalliertenAntivirusPro" +
                        "dukteIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Produkte ähnelt.
        /// </summary>
        public static string AntivirusProductsRootTreeItemViewModel_Produkte {
            get {
                return ResourceManager.GetString("AntivirusProductsRootTreeItemViewModel_Produkte", resourceCulture);
            }
        }
    }
}
