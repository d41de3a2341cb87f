namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Erstelle Updateliste... ähnelt.
        /// </summary>
        public static string MicrosoftPatchManagementListViewModel_CreateUpdateList_Erstelle_Updateliste_ {
            get {
                return ResourceManager.GetString("MicrosoftPatchManagementListViewModel_CreateUpdateList_Erstelle_Updateliste_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Setze Updateschedule... ähnelt.
        /// </summary>
        public static string WinUpdateListViewViewModel_CreateUpdateList_Setze_Updatescohedule_ {
            get {
                return ResourceManager.GetString("WinUpdateListViewViewModel_CreateUpdateList_Setze_Updatescohedule_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ,  ähnelt.
        /// </summary>
        public static string DeviceUpdate_Comma {
            get {
                return ResourceManager.GetString("DeviceUpdate_Comma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die https://support.microsoft.com/ ähnelt.
        /// </summary>
        public static string DeviceUpdate_Link {
            get {
                return ResourceManager.GetString("DeviceUpdate_Link", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Gerät ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DeviceCount {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DeviceCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} Geräte ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DevicesCount {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_CreateChartForSelectedUpdate_DevicesCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie ein Update installieren? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Möchten_Sie_ein_Update_installieren_ {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_Möchten_Sie_ein_Update_installieren_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie das Update installieren? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler aufgetreten ähnelt.
        /// </summary>
        public static string FehlerAufgetreten {
            get {
                return ResourceManager.GetString("FehlerAufgetreten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Neustart ähnelt.
        /// </summary>
        public static string WindowsUpdateHelper_SetUpdateToInstantInstall_Neustart {
            get {
                return ResourceManager.GetString("WindowsUpdateHelper_SetUpdateToInstantInstall_Neustart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie das Gerät nach der Installation neu starten? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstallcs_WollenSieDasGeraetNachInstallationNeuStarten {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstallcs_WollenSieDasGeraetNachInstallationNeuStarten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Neustart-Einstellungen wurden nicht übernommen.{0}Wollen Sie trotzdem fortfahren? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieTrotzdem {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieTrotzdem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Einstellung ähnelt.
        /// </summary>
        public static string WindowsUpdateHelper_SetUpdateToInstantInstall_Einstellung {
            get {
                return ResourceManager.GetString("WindowsUpdateHelper_SetUpdateToInstantInstall_Einstellung", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wird ein zu bestätigender Installationsjob gesetzt. ähnelt.
        /// </summary>
        public static string WindowsUpdateHelper_SetUpdateToInstantInstall_ZuBestaetigendesInstallationsJobSetzen {
            get {
                return ResourceManager.GetString("WindowsUpdateHelper_SetUpdateToInstantInstall_ZuBestaetigendesInstallationsJobSetzen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Information ähnelt.
        /// </summary>
        public static string WindowsUpdateHelper_SetUpdateToInstantInstall_Information {
            get {
                return ResourceManager.GetString("WindowsUpdateHelper_SetUpdateToInstantInstall_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Der Installationsjob wurde nicht gesetzt. ähnelt.
        /// </summary>
        public static string WindowsUpdateHelper_SetUpdateToInstantInstall_InstallationsjobWurdeNichtGesetzt {
            get {
                return ResourceManager.GetString("WindowsUpdateHelper_SetUpdateToInstantInstall_InstallationsjobWurdeNichtGesetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wollen Sie die Installation mit den erkannten Einstellungen starten? ähnelt.
        /// </summary>
        public static string DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieErkennenDieInstallationstartenEinstellungenVerwenden {
            get {
                return ResourceManager.GetString("DeviceUpdateSettingsViewModel_SetUpdateToInstantInstall_WollenSieErkennenDieInstallationstartenEinstellungenVerwenden", resourceCulture);
            }
        }
    }
}
