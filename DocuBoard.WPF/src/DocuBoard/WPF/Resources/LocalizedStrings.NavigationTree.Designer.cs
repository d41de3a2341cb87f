namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory Built In Domains ähnelt.
        /// </summary>
        public static string ActiveDirectoryBuiltDomainRootTreeItemViewModel_DisplayText_ActiveDirectoryBuiltInDomains {
            get {
                return ResourceManager.GetString("ActiveDirectoryBuiltDomainRootTreeItemViewModel_DisplayText_ActiveDirectoryBuiltInDomains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory Benutzer ähnelt.
        /// </summary>
        public static string ActiveDirectoryUserRootTreeItemViewModel_DisplayText_ActiveDirectoryBenutzer {
            get {
                return ResourceManager.GetString("ActiveDirectoryUserRootTreeItemViewModel_DisplayText_ActiveDirectoryBenutzer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Customer Device Overview Layout ähnelt.
        /// </summary>
        public static string AllCustomerDevicesViewModel_CustomerDeviceOverviewLayout {
            get {
                return ResourceManager.GetString("AllCustomerDevicesViewModel_CustomerDeviceOverviewLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Customer Software Overview Layout ähnelt.
        /// </summary>
        public static string AllCustomerSoftwareViewModel_CustomerSoftwareOverviewLayout {
            get {
                return ResourceManager.GetString("AllCustomerSoftwareViewModel_CustomerSoftwareOverviewLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Allgemein Fehlermeldung ähnelt.
        /// </summary>
        public static string Allgemein_Fehlermeldung {
            get {
                return ResourceManager.GetString("Allgemein_Fehlermeldung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Anzahl {1} ähnelt.
        /// </summary>
        public static string Anzahl__1__ {
            get {
                return ResourceManager.GetString("Anzahl__1__", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Authorisationanalysis ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisRootTreeItemViewModel_Authorisationanalysis {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisRootTreeItemViewModel_Authorisationanalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden Der Netzwerke Ist Folgender Fehler Aufgetreten:{0}{1} ähnelt.
        /// </summary>
        public static string BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01 {
            get {
                return ResourceManager.GetString("BeimLadenDerNetzwerkeIstFolgenderFehlerAufgetreten01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Speichern Des Netzwerks Ist Folgender Fehler Aufgetrete:{0}{1} ähnelt.
        /// </summary>
        public static string BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01 {
            get {
                return ResourceManager.GetString("BeimSpeichernDesNetzwerksIstFolgenderFehlerAufgetrete01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bezeichnung ähnelt.
        /// </summary>
        public static string Bezeichnung {
            get {
                return ResourceManager.GetString("Bezeichnung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bradefen Docu Board Client Quaestio Excel Datei ähnelt.
        /// </summary>
        public static string Bradefen_DocuBoard_Client_Quaestio_ExcelDatei {
            get {
                return ResourceManager.GetString("Bradefen_DocuBoard_Client_Quaestio_ExcelDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Built In Active Directory ähnelt.
        /// </summary>
        public static string BuiltIn_Active_Directory {
            get {
                return ResourceManager.GetString("BuiltIn_Active_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die City ähnelt.
        /// </summary>
        public static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Country ähnelt.
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Create Report ähnelt.
        /// </summary>
        public static string CreateReport {
            get {
                return ResourceManager.GetString("CreateReport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Active Directory mit {0} Usern ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_ActiveDirectoryMitNUsern {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_ActiveDirectoryMitNUsern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arcserve ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_Arcserve {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_Arcserve", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dhcp ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_DhcpN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_DhcpN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dns ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_DnsN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_DnsN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Drucker ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_DruckerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_DruckerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evteto ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_EvtetoN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_EvtetoN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange Postfächer ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_ExchangePostfächerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_ExchangePostfächerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper VN ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_HyperVN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_HyperVN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IIS ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_IIS {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_IIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Linux Computer ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_LinuxComputerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_LinuxComputerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mac Computer ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_MacComputerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_MacComputerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SQLServer ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_SQLServerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_SQLServerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Snmp Geräte ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_SnmpGeräteN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_SnmpGeräteN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symantec ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_Symantec {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_Symantec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veeam ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_VeeamN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_VeeamN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows Computer ({0}) ähnelt.
        /// </summary>
        public static string CustomerDashboardViewModel_SetInventoryCheckBoxes_WindowsComputerN {
            get {
                return ResourceManager.GetString("CustomerDashboardViewModel_SetInventoryCheckBoxes_WindowsComputerN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Netzwerkinformationen Werden Gespeichert ähnelt.
        /// </summary>
        public static string CustomerDeviceManagementViewModel_Save_NetzwerkinformationenWerdenGespeichert {
            get {
                return ResourceManager.GetString("CustomerDeviceManagementViewModel_Save_NetzwerkinformationenWerdenGespeichert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Display Text ähnelt.
        /// </summary>
        public static string DNSRootTreeItemViewModel_DisplayText {
            get {
                return ResourceManager.GetString("DNSRootTreeItemViewModel_DisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Servername ähnelt.
        /// </summary>
        public static string DNSRootTreeItemViewModel_Servername {
            get {
                return ResourceManager.GetString("DNSRootTreeItemViewModel_Servername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DNSText ähnelt.
        /// </summary>
        public static string DNSText {
            get {
                return ResourceManager.GetString("DNSText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Custom Categories ähnelt.
        /// </summary>
        public static string DNServerTreeItemViewModel_CustomCategories {
            get {
                return ResourceManager.GetString("DNServerTreeItemViewModel_CustomCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Version ähnelt.
        /// </summary>
        public static string DataExplorer_Columns_Version {
            get {
                return ResourceManager.GetString("DataExplorer_Columns_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server Racks ähnelt.
        /// </summary>
        public static string DataExplorer_ServerRacks {
            get {
                return ResourceManager.GetString("DataExplorer_ServerRacks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string DatenbankTreeItemViewModel_Initialize_Status {
            get {
                return ResourceManager.GetString("DatenbankTreeItemViewModel_Initialize_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Department ähnelt.
        /// </summary>
        public static string Department {
            get {
                return ResourceManager.GetString("Department", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Description ähnelt.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alerts ähnelt.
        /// </summary>
        public static string DeviceTypAlertsItemViewModel_Alerts {
            get {
                return ResourceManager.GetString("DeviceTypAlertsItemViewModel_Alerts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alarme ähnelt.
        /// </summary>
        public static string DeviceTypAlertsItemViewModel_DisplayText_Alarme {
            get {
                return ResourceManager.GetString("DeviceTypAlertsItemViewModel_DisplayText_Alarme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Evte To ähnelt.
        /// </summary>
        public static string DeviceTypeEvteToTreeItemViewModel_EvteTo {
            get {
                return ResourceManager.GetString("DeviceTypeEvteToTreeItemViewModel_EvteTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Displayname ähnelt.
        /// </summary>
        public static string Displayname {
            get {
                return ResourceManager.GetString("Displayname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Docu Board ähnelt.
        /// </summary>
        public static string DocuBoard {
            get {
                return ResourceManager.GetString("DocuBoard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADDomain Mode2000Mixed ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_DomainModeToString_ADDomainMode2000Mixed {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_DomainModeToString_ADDomainMode2000Mixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADDomain Mode2000Native ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_DomainModeToString_ADDomainMode2000Native {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_DomainModeToString_ADDomainMode2000Native", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADDomain Mode2012R2 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_DomainModeToString_ADDomainMode2012R2 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_DomainModeToString_ADDomainMode2012R2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2000 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2000 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2003 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2003 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2008 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2008 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2008R2 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2008R2 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2008R2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2012 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2012 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2012R2 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2012R2 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2012R2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ADForest Mode2016 ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_ADForestMode2016 {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_ADForestMode2016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unknown ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_ForestModeToString_Unknown {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_ForestModeToString_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die benötigt ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_GetTableVariableData_Es_wird_eine_aktive_Bedingung_mit_der_I3D_des_DHCP_Servers_benötigt {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_GetTableVariableData_Es_wird_eine_aktive_Bedingung_mit_der_I3D_des_DHCP_Servers_benötigt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die null ähnelt.
        /// </summary>
        public static string DocumentationPageLogic_GetTableVariableData_Tabellenvariable_konnte_nicht_erstellt_werden__die_Objekte_waren_null {
            get {
                return ResourceManager.GetString("DocumentationPageLogic_GetTableVariableData_Tabellenvariable_konnte_nicht_erstellt_werden__die_Objekte_waren_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Domaine ähnelt.
        /// </summary>
        public static string Domaine {
            get {
                return ResourceManager.GetString("Domaine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Email ähnelt.
        /// </summary>
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error Caption ähnelt.
        /// </summary>
        public static string ErrorCaption {
            get {
                return ResourceManager.GetString("ErrorCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error Occured ähnelt.
        /// </summary>
        public static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firstname ähnelt.
        /// </summary>
        public static string Firstname {
            get {
                return ResourceManager.GetString("Firstname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Folgender Fehler Ist Aufgetreten ähnelt.
        /// </summary>
        public static string FolgenderFehlerIstAufgetreten {
            get {
                return ResourceManager.GetString("FolgenderFehlerIstAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gigabytes ähnelt.
        /// </summary>
        public static string Gigabytes {
            get {
                return ResourceManager.GetString("Gigabytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die aufgetreten ähnelt.
        /// </summary>
        public static string GuestDeviceTreeItemViewModel_ConnectRDP_Beim_Anmelden_mittels_RemoteDesktop_am_Guest_ist_ein_Fehler_aufgetreten {
            get {
                return ResourceManager.GetString("GuestDeviceTreeItemViewModel_ConnectRDP_Beim_Anmelden_mittels_RemoteDesktop_am_Guest_ist_ein_Fehler_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speichertyp ähnelt.
        /// </summary>
        public static string HardwareMemoryTreeItemViewModel_Speichertyp {
            get {
                return ResourceManager.GetString("HardwareMemoryTreeItemViewModel_Speichertyp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die CPUID ähnelt.
        /// </summary>
        public static string HardwareProcessorRootTreeItemViewModel_CPUID {
            get {
                return ResourceManager.GetString("HardwareProcessorRootTreeItemViewModel_CPUID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hardware ähnelt.
        /// </summary>
        public static string HardwareRootTreeItemViewModel_Hardware {
            get {
                return ResourceManager.GetString("HardwareRootTreeItemViewModel_Hardware", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hardwarehersteller ähnelt.
        /// </summary>
        public static string Hardwarehersteller {
            get {
                return ResourceManager.GetString("Hardwarehersteller", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arbeitsspeicher ähnelt.
        /// </summary>
        public static string HmViewModel_Arbeitsspeicher {
            get {
                return ResourceManager.GetString("HmViewModel_Arbeitsspeicher", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper VHosts ähnelt.
        /// </summary>
        public static string HyperVHosts {
            get {
                return ResourceManager.GetString("HyperVHosts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die I3D ähnelt.
        /// </summary>
        public static string I3D {
            get {
                return ResourceManager.GetString("I3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die IPTelefon ähnelt.
        /// </summary>
        public static string IPTelefon {
            get {
                return ResourceManager.GetString("IPTelefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Name ähnelt.
        /// </summary>
        public static string IpInformationViewModel_AddCustomName_Neuer_Name {
            get {
                return ResourceManager.GetString("IpInformationViewModel_AddCustomName_Neuer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Typ ähnelt.
        /// </summary>
        public static string IpInformationViewModel_CustomType_Neuer_Typ {
            get {
                return ResourceManager.GetString("IpInformationViewModel_CustomType_Neuer_Typ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die found ähnelt.
        /// </summary>
        public static string IpInformationViewModel_Device_not_found {
            get {
                return ResourceManager.GetString("IpInformationViewModel_Device_not_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Goegeln ähnelt.
        /// </summary>
        public static string IpInformationViewModel_Goegeln {
            get {
                return ResourceManager.GetString("IpInformationViewModel_Goegeln", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein ähnelt.
        /// </summary>
        public static string Kein {
            get {
                return ResourceManager.GetString("Kein", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kommentar ähnelt.
        /// </summary>
        public static string Kommentar {
            get {
                return ResourceManager.GetString("Kommentar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lastname ähnelt.
        /// </summary>
        public static string Lastname {
            get {
                return ResourceManager.GetString("Lastname", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die License Contaimenverwaltung Oeffnung Nach Export ähnelt.
        /// </summary>
        public static string LicenseContaimenverwaltung_OeffnungNachExport {
            get {
                return ResourceManager.GetString("LicenseContaimenverwaltung_OeffnungNachExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Location ähnelt.
        /// </summary>
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die MAC ähnelt.
        /// </summary>
        public static string MAC {
            get {
                return ResourceManager.GetString("MAC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mail ähnelt.
        /// </summary>
        public static string Mail {
            get {
                return ResourceManager.GetString("Mail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marke ähnelt.
        /// </summary>
        public static string Marke {
            get {
                return ResourceManager.GetString("Marke", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Marketplace Main Started At ähnelt.
        /// </summary>
        public static string MarketplaceMain_StartedAt {
            get {
                return ResourceManager.GetString("MarketplaceMain_StartedAt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Message Manager Fehler ähnelt.
        /// </summary>
        public static string MessageManager_Fehler {
            get {
                return ResourceManager.GetString("MessageManager_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler Beim Laden Der Sup Remo Einstellugen ähnelt.
        /// </summary>
        public static string MonCheckBundleToDeviceCustomerSiteNoTreeItemViewModel_Initialize_FehlerBeimLadenDerSupRemoEinstellugen {
            get {
                return ResourceManager.GetString("MonCheckBundleToDeviceCustomerSiteNoTreeItemViewModel_Initialize_FehlerBeimLadenDerSupRemoEinstellugen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Navigation Inventory Inventory ähnelt.
        /// </summary>
        public static string Navigation_Inventory_Inventory {
            get {
                return ResourceManager.GetString("Navigation_Inventory_Inventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Network ähnelt.
        /// </summary>
        public static string Network {
            get {
                return ResourceManager.GetString("Network", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bearbeiten ähnelt.
        /// </summary>
        public static string NetworkScanDeviceTreeItemViewModel_Einstellungen_Bearbeiten {
            get {
                return ResourceManager.GetString("NetworkScanDeviceTreeItemViewModel_Einstellungen_Bearbeiten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Notiz Person Notiz ähnelt.
        /// </summary>
        public static string Notiz_Person_Notiz {
            get {
                return ResourceManager.GetString("Notiz_Person_Notiz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Objekt Type ähnelt.
        /// </summary>
        public static string ObjektType {
            get {
                return ResourceManager.GetString("ObjektType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Office ähnelt.
        /// </summary>
        public static string Office {
            get {
                return ResourceManager.GetString("Office", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pager Telefon ähnelt.
        /// </summary>
        public static string PagerTelefon {
            get {
                return ResourceManager.GetString("PagerTelefon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Haupttelefonnummer ähnelt.
        /// </summary>
        public static string PartnerEditView_Haupttelefonnummer {
            get {
                return ResourceManager.GetString("PartnerEditView_Haupttelefonnummer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Partners ähnelt.
        /// </summary>
        public static string Partners {
            get {
                return ResourceManager.GetString("Partners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Error ähnelt.
        /// </summary>
        public static string PatchRootTreeItemView_Error {
            get {
                return ResourceManager.GetString("PatchRootTreeItemView_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Betriebssystem ähnelt.
        /// </summary>
        public static string PingCheckOutputResultDetailsView_Betriebssystem {
            get {
                return ResourceManager.GetString("PingCheckOutputResultDetailsView_Betriebssystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Postleitzahl ähnelt.
        /// </summary>
        public static string Postleitzahl {
            get {
                return ResourceManager.GetString("Postleitzahl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Management ähnelt.
        /// </summary>
        public static string PublicNetworkIpManagementViewModel_PublicNetworkIpManagementViewModel_IP_Management {
            get {
                return ResourceManager.GetString("PublicNetworkIpManagementViewModel_PublicNetworkIpManagementViewModel_IP_Management", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Salutation ähnelt.
        /// </summary>
        public static string Salutation {
            get {
                return ResourceManager.GetString("Salutation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die anlegen ähnelt.
        /// </summary>
        public static string ServerRackSettingsViewModel_Akzeptieren_Serverschrank_anlegen {
            get {
                return ResourceManager.GetString("ServerRackSettingsViewModel_Akzeptieren_Serverschrank_anlegen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server Rack Tree Item View Model Delete Server Rack Async Die Ausgewählte Serverracks Werden Gelöscht ähnelt.
        /// </summary>
        public static string ServerRackTreeItemViewModelDeleteServerRackAsync_DieAusgewählteServerracksWerdenGelöscht {
            get {
                return ResourceManager.GetString("ServerRackTreeItemViewModelDeleteServerRackAsync_DieAusgewählteServerracksWerdenGelöscht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Servername ähnelt.
        /// </summary>
        public static string Servername {
            get {
                return ResourceManager.GetString("Servername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Http ähnelt.
        /// </summary>
        public static string SnmpDeviceView_Http {
            get {
                return ResourceManager.GetString("SnmpDeviceView_Http", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Https ähnelt.
        /// </summary>
        public static string SnmpDeviceView_Https {
            get {
                return ResourceManager.GetString("SnmpDeviceView_Https", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Software ähnelt.
        /// </summary>
        public static string SoftwareRootTreeItemViewModel_Software {
            get {
                return ResourceManager.GetString("SoftwareRootTreeItemViewModel_Software", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Strasse und Nr ähnelt.
        /// </summary>
        public static string Strasse_und_Nr {
            get {
                return ResourceManager.GetString("Strasse_und_Nr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Faktor Multi ähnelt.
        /// </summary>
        public static string TimeRecordingViewModel_HelpdeskArticle_FaktorMulti {
            get {
                return ResourceManager.GetString("TimeRecordingViewModel_HelpdeskArticle_FaktorMulti", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pauschal ähnelt.
        /// </summary>
        public static string TimeRecordingViewModel_HelpdeskArticle_Pauschal {
            get {
                return ResourceManager.GetString("TimeRecordingViewModel_HelpdeskArticle_Pauschal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Eigenschaft ähnelt.
        /// </summary>
        public static string TreeItemViewModel_Eigenschaft {
            get {
                return ResourceManager.GetString("TreeItemViewModel_Eigenschaft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wert ähnelt.
        /// </summary>
        public static string TreeItemViewModel_Wert {
            get {
                return ResourceManager.GetString("TreeItemViewModel_Wert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm Kb Nr ähnelt.
        /// </summary>
        public static string UpdateGridVm_KbNr {
            get {
                return ResourceManager.GetString("UpdateGridVm_KbNr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm Language ähnelt.
        /// </summary>
        public static string UpdateGridVm_Language {
            get {
                return ResourceManager.GetString("UpdateGridVm_Language", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm Reboot Behavior ähnelt.
        /// </summary>
        public static string UpdateGridVm_RebootBehavior {
            get {
                return ResourceManager.GetString("UpdateGridVm_RebootBehavior", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm State ähnelt.
        /// </summary>
        public static string UpdateGridVm_State {
            get {
                return ResourceManager.GetString("UpdateGridVm_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm Title ähnelt.
        /// </summary>
        public static string UpdateGridVm_Title {
            get {
                return ResourceManager.GetString("UpdateGridVm_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Update Grid Vm Update Type ähnelt.
        /// </summary>
        public static string UpdateGridVm_UpdateType {
            get {
                return ResourceManager.GetString("UpdateGridVm_UpdateType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die zugeordnet ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_OcupiedByScan_Durch_Scan_zugeordnet_ {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_OcupiedByScan_Durch_Scan_zugeordnet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verwaltung ähnelt.
        /// </summary>
        public static string VLanIpManagementViewModel_VLan_IP_Verwaltung {
            get {
                return ResourceManager.GetString("VLanIpManagementViewModel_VLan_IP_Verwaltung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adressen ähnelt.
        /// </summary>
        public static string VLanIpOverviewViewModel_IpView_IP_Adressen {
            get {
                return ResourceManager.GetString("VLanIpOverviewViewModel_IpView_IP_Adressen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die VLANs ähnelt.
        /// </summary>
        public static string VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLANs {
            get {
                return ResourceManager.GetString("VLanRootTreeItemViewModel_VLanRootTreeItemViewModel_VLANs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellungen ähnelt.
        /// </summary>
        public static string VLanSettingsViewModel_Tab_VLan_Einstellungen {
            get {
                return ResourceManager.GetString("VLanSettingsViewModel_Tab_VLan_Einstellungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standby ähnelt.
        /// </summary>
        public static string VmHostSystemPowerStateToStringConverter_Convert_Standby {
            get {
                return ResourceManager.GetString("VmHostSystemPowerStateToStringConverter_Convert_Standby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die offline ähnelt.
        /// </summary>
        public static string WindowsSystemTreeItemViewModel_CheckAgent_Agent_offline {
            get {
                return ResourceManager.GetString("WindowsSystemTreeItemViewModel_CheckAgent_Agent_offline", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die online ähnelt.
        /// </summary>
        public static string WindowsSystemTreeItemViewModel_CheckAgent_Agent_online {
            get {
                return ResourceManager.GetString("WindowsSystemTreeItemViewModel_CheckAgent_Agent_online", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die verbunden ähnelt.
        /// </summary>
        public static string WindowsSystemTreeItemViewModel_CheckAgent__Agent_nie_verbunden {
            get {
                return ResourceManager.GetString("WindowsSystemTreeItemViewModel_CheckAgent__Agent_nie_verbunden", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Updates ähnelt.
        /// </summary>
        public static string WindowsUpdateRootTreeItemViewModel_Updates {
            get {
                return ResourceManager.GetString("WindowsUpdateRootTreeItemViewModel_Updates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zustand ähnelt.
        /// </summary>
        public static string Zustand {
            get {
                return ResourceManager.GetString("Zustand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Netzwerkgeräte ist aufgetreten wenden Sie sich bitte an ihren Administrator 0 1 ähnelt.
        /// </summary>
        public static string _Fehler_beim_Laden_der_Netzwerkgeräte_ist_aufgetreten_wenden_Sie_sich_bitte_an_ihren_Administrator_0__1_ {
            get {
                return ResourceManager.GetString("_Fehler_beim_Laden_der_Netzwerkgeräte_ist_aufgetreten_wenden_Sie_sich_bitte_an_ihren_Administrator_0__1_", resourceCulture);
            }
        }
    }
}
