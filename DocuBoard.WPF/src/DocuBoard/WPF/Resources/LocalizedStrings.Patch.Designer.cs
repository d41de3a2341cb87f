namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server ähnelt.
        /// </summary>
        public static string AGENT_DeviceClass_ServerAgent {
            get {
                return ResourceManager.GetString("AGENT_DeviceClass_ServerAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workstation ähnelt.
        /// </summary>
        public static string AGENT_DeviceClass_WorstationAgent {
            get {
                return ResourceManager.GetString("AGENT_DeviceClass_WorstationAgent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstellt mit dem Deployment-Regel-Assistenten ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_ErstelltMitDemDeploymentRegelAssistenten {
            get {
                return ResourceManager.GetString("AddDeploymentRuleViewModel_AddAssignments_ErstelltMitDemDeploymentRegelAssistenten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gruppe ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_Gruppe {
            get {
                return ResourceManager.GetString("AddDeploymentRuleViewModel_AddAssignments_Gruppe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorbereitungs ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_Vorbereitungs {
            get {
                return ResourceManager.GetString("AddDeploymentRuleViewModel_AddAssignments_Vorbereitungs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Vorselektions ähnelt.
        /// </summary>
        public static string AddDeploymentRuleViewModel_AddAssignments_Vorselektions {
            get {
                return ResourceManager.GetString("AddDeploymentRuleViewModel_AddAssignments_Vorselektions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Agent-Updategruppen ähnelt.
        /// </summary>
        public static string AgentUpdateGroupManagement {
            get {
                return ResourceManager.GetString("AgentUpdateGroupManagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Akzeptieren Sie die Lizenzbestimmungen, um fortzufahren. ähnelt.
        /// </summary>
        public static string AkzeptierenSieDieLizenzbestimmungenUmFortzufahren {
            get {
                return ResourceManager.GetString("AkzeptierenSieDieLizenzbestimmungenUmFortzufahren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Acronis DB ähnelt.
        /// </summary>
        public static string BackupSystemInventoryViewModel_GetDisplayName_AcronisDB {
            get {
                return ResourceManager.GetString("BackupSystemInventoryViewModel_GetDisplayName_AcronisDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Arcserve DB ähnelt.
        /// </summary>
        public static string BackupSystemInventoryViewModel_GetDisplayName_ArcserveDB {
            get {
                return ResourceManager.GetString("BackupSystemInventoryViewModel_GetDisplayName_ArcserveDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Symantec DB ähnelt.
        /// </summary>
        public static string BackupSystemInventoryViewModel_GetDisplayName_SymantecDB {
            get {
                return ResourceManager.GetString("BackupSystemInventoryViewModel_GetDisplayName_SymantecDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Veeam DB ähnelt.
        /// </summary>
        public static string BackupSystemInventoryViewModel_GetDisplayName_VeeamDB {
            get {
                return ResourceManager.GetString("BackupSystemInventoryViewModel_GetDisplayName_VeeamDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungültiges IP-Adressformat ähnelt.
        /// </summary>
        public static string CheckResultsIpAddressFormat {
            get {
                return ResourceManager.GetString("CheckResultsIpAddressFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die #DBDBC0 ähnelt.
        /// </summary>
        public static string ColoredPiePart_FlatGray_DBDBC___0___ {
            get {
                return ResourceManager.GetString("ColoredPiePart_FlatGray_DBDBC___0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die #ACECC0 ähnelt.
        /// </summary>
        public static string ColoredPiePart_FlatGreen_ACECC___0___ {
            get {
                return ResourceManager.GetString("ColoredPiePart_FlatGreen_ACECC___0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die #FEEBB5 ähnelt.
        /// </summary>
        public static string ColoredPiePart_FlatRed_FEEBB___5___ {
            get {
                return ResourceManager.GetString("ColoredPiePart_FlatRed_FEEBB___5___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die #FFFFB6 ähnelt.
        /// </summary>
        public static string ColoredPiePart_FlatYellow_FFFFB___6___ {
            get {
                return ResourceManager.GetString("ColoredPiePart_FlatYellow_FFFFB___6___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Jobdaten ähnelt.
        /// </summary>
        public static string ConfigureJobTemplateView_Finish_JobDaten {
            get {
                return ResourceManager.GetString("ConfigureJobTemplateView_Finish_JobDaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Alle Geräte ohne zugewiesene Organisationseinheit ähnelt.
        /// </summary>
        public static string DeploymentGroupView_AllDevicesWithoutAssignedOrganizationUnits {
            get {
                return ResourceManager.GetString("DeploymentGroupView_AllDevicesWithoutAssignedOrganizationUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ErrorDialogTitle {
            get {
                return ResourceManager.GetString("ErrorDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EULA-Fehler ähnelt.
        /// </summary>
        public static string EulaFehler {
            get {
                return ResourceManager.GetString("EulaFehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvteTo Inventarisierung ähnelt.
        /// </summary>
        public static string EvteToInventoryView_Title {
            get {
                return ResourceManager.GetString("EvteToInventoryView_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ExceptionRuleManagementViewModel_SaveCheck_Fehler {
            get {
                return ResourceManager.GetString("ExceptionRuleManagementViewModel_SaveCheck_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Exchange Inventarisierung ähnelt.
        /// </summary>
        public static string ExchangeInventoryViewModel_ExchangeInventoryViewModel_ExchangeInventarisierung {
            get {
                return ResourceManager.GetString("ExchangeInventoryViewModel_ExchangeInventoryViewModel_ExchangeInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string FORM_Error {
            get {
                return ResourceManager.GetString("FORM_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Aktion ähnelt.
        /// </summary>
        public static string General_Aktion {
            get {
                return ResourceManager.GetString("General_Aktion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Suchen der Geräte ähnelt.
        /// </summary>
        public static string HBWizardDeviceSelectionViewModel_FehlerBeimSuchenDerGeraete {
            get {
                return ResourceManager.GetString("HBWizardDeviceSelectionViewModel_FehlerBeimSuchenDerGeraete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string Hinweis {
            get {
                return ResourceManager.GetString("Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V Inventarisierung ähnelt.
        /// </summary>
        public static string HypervViewModel_HypervViewModel_Hyper_VInventarisierung {
            get {
                return ResourceManager.GetString("HypervViewModel_HypervViewModel_Hyper_VInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventarisierung IIS ähnelt.
        /// </summary>
        public static string IISInventoryViewModel_IISInventoryViewModel_Inventarisierung_IIS {
            get {
                return ResourceManager.GetString("IISInventoryViewModel_IISInventoryViewModel_Inventarisierung_IIS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log ähnelt.
        /// </summary>
        public static string Log {
            get {
                return ResourceManager.GetString("Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Laden der Microsoft-Updatequellen aufgetreten ähnelt.
        /// </summary>
        public static string MicrosoftPatchManagementSettingsViewModel_Es_ist_ein_Fehler_beim_Laden_der_Microsoft_Updatequellen_aufgetreten {
            get {
                return ResourceManager.GetString("MicrosoftPatchManagementSettingsViewModel_Es_ist_ein_Fehler_beim_Laden_der_Microsoft_Updatequellen_aufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paket ähnelt.
        /// </summary>
        public static string NavigationTreeViewModel_Paket {
            get {
                return ResourceManager.GetString("NavigationTreeViewModel_Paket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht verfügbar ähnelt.
        /// </summary>
        public static string NichtVerfügbar {
            get {
                return ResourceManager.GetString("NichtVerfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nicht-Windows-Domänen ähnelt.
        /// </summary>
        public static string NonWindowsDomains {
            get {
                return ResourceManager.GetString("NonWindowsDomains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neuer Script-Schritt ähnelt.
        /// </summary>
        public static string OwnPackageCreatorViewModel_AddPowershellStep_NeuerScriptStep {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_AddPowershellStep_NeuerScriptStep", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte speichern Sie das Passwort ähnelt.
        /// </summary>
        public static string OwnPackageCreatorViewModel_SavePackageVersion_Bitte_speichern_Sie_das_Passwort {
            get {
                return ResourceManager.GetString("OwnPackageCreatorViewModel_SavePackageVersion_Bitte_speichern_Sie_das_Passwort", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}. {1} ähnelt.
        /// </summary>
        public static string OwnPackageStepTreeItem_DisplayText {
            get {
                return ResourceManager.GetString("OwnPackageStepTreeItem_DisplayText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service-Überprüfung ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_CheckService_RIVERScanServiceÜberprüfung {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_CheckService_RIVERScanServiceÜberprüfung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte den alten Inventory-Service nicht entfernen ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte den alten Inventory-Service nicht kopieren ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory1 {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesInventory1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte den alten Monitoring-Service nicht entfernen ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesMonitori {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_CopyServiceToDirectory_KonnteAltesMonitori", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte die SID nicht ermitteln ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_GetDomainAdminSid_KonnteDieSIDNichtE {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_GetDomainAdminSid_KonnteDieSIDNichtE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SID nicht ermittelt ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_GetDomainAdminSid_SIDNichtErmittelt {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_GetDomainAdminSid_SIDNichtErmittelt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte die Service-Sicherheitsbeschreibung nicht lesen ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_GetServiceSecurityDescriptor_KonnteDieServicese {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_GetServiceSecurityDescriptor_KonnteDieServicese", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Service-Sicherheitsbeschreibung ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_GetServiceSecurityDescriptor_ServiceSicherheitsdeskr {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_GetServiceSecurityDescriptor_ServiceSicherheitsdeskr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Inventory-Service ist nicht installiert ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_InventoryServiceIstNichtInstalliert {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_InventoryServiceIstNichtInstalliert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service ist aktuell ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstAktuell {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstAktuell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service ist nicht aktuell ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstNichtAktu {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_IsServiceInstalledAndUpToDate_RIVERScanServiceIstNichtAktu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Inventory-Service konnte nicht gestoppt werden ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_ReplaceInventoryService_KonnteDerInventoryServiceN {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ReplaceInventoryService_KonnteDerInventoryServiceN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte den Inventory-Service nicht ersetzen ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_ReplaceInventoryService_KonnteInventoryServiceNicht {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ReplaceInventoryService_KonnteInventoryServiceNicht", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service konnte nicht gestoppt werden ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service konnte nicht gestartet werden ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt1 {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceKonnt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RIVERScan-Service soll wieder gestartet werden ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceSollWieder {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_ReplaceInventoryService_RIVERScanServiceSollWieder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konnte die Service-Sicherheitsbeschreibung nicht setzen ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_SetServiceSecurityDescriptor_KonnteDieServices {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_SetServiceSecurityDescriptor_KonnteDieServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0}: {1} ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_TryLogServiceState_0_0 {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_TryLogServiceState_0_0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Nr. {0} ähnelt.
        /// </summary>
        public static string ScheduledInventoryViewModel_TryLogServiceState_0_Nr0 {
            get {
                return ResourceManager.GetString("ScheduledInventoryViewModel_TryLogServiceState_0_Nr0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neue Aufgabe ähnelt.
        /// </summary>
        public static string ScheduledTaskView_NewTask {
            get {
                return ResourceManager.GetString("ScheduledTaskView_NewTask", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mac Inventarisierung ähnelt.
        /// </summary>
        public static string SendViaEmailViewModel_SendViaEmail_MacInventarisierung {
            get {
                return ResourceManager.GetString("SendViaEmailViewModel_SendViaEmail_MacInventarisierung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Server ähnelt.
        /// </summary>
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ShellViewModel_ShellViewModel_Fehler {
            get {
                return ResourceManager.GetString("ShellViewModel_ShellViewModel_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Verteilungsauftrag ähnelt.
        /// </summary>
        public static string SoftwareDeploymentJobManagementViewModel_SoftwareDeploymentJobManagementViewModel_Verteilungsauftrag {
            get {
                return ResourceManager.GetString("SoftwareDeploymentJobManagementViewModel_SoftwareDeploymentJobManagementViewModel_Verteilungsauftrag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die   ähnelt.
        /// </summary>
        public static string Space {
            get {
                return ResourceManager.GetString("Space", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} von {1} ähnelt.
        /// </summary>
        public static string StatusViewModel_UpdateWorkingState_ZeigtAnManVonAnzahlTasks {
            get {
                return ResourceManager.GetString("StatusViewModel_UpdateWorkingState_ZeigtAnManVonAnzahlTasks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string UserError_Header {
            get {
                return ResourceManager.GetString("UserError_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bitte warten ähnelt.
        /// </summary>
        public static string WaitingExportText {
            get {
                return ResourceManager.GetString("WaitingExportText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Paketname ähnelt.
        /// </summary>
        public static string WinGetCatalog_SearchFilter_PackageName {
            get {
                return ResourceManager.GetString("WinGetCatalog_SearchFilter_PackageName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Das Speichern der Richtlinie {0} war nicht erfolgreich ähnelt.
        /// </summary>
        public static string WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Das_Speichern_der_Richtlinie_0_war_nicht_erfolgreich {
            get {
                return ResourceManager.GetString("WindowsUpdatePolicyTemplateManagementViewModel_DeletePolicyTemplate_Das_Speichern_der_Richtlinie_0_war_nicht_erfolgreich", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Workstation ähnelt.
        /// </summary>
        public static string Workstation {
            get {
                return ResourceManager.GetString("Workstation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Standard ähnelt.
        /// </summary>
        public static string WuInstallationSourceConverter_Convert_Standard {
            get {
                return ResourceManager.GetString("WuInstallationSourceConverter_Convert_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zenvirix-Agent einrichten ähnelt.
        /// </summary>
        public static string ZenvirixAgentEinrichten {
            get {
                return ResourceManager.GetString("ZenvirixAgentEinrichten", resourceCulture);
            }
        }
        
    }
}
