namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;monthly&gt; ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Monthly {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;weekly&gt; ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Weekly {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_ConvertStConfigTimingSetting_Weekly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Aufträge ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Auftraege {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Auftraege", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Check:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Check {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Prüfung des Dienstes:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_CheckForService {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_CheckForService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geprüfte Pfade:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_CheckedePfade {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_CheckedePfade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die %COMPUTERNAME% ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_ComputerNameIn247EventLogCheck {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_ComputerNameIn247EventLogCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die , frei:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Frei {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Frei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Laufwerk:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Laufwerk {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Laufwerk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Log {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Log", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Performance ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Performance {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Performance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Performance ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Performance_Threshold1 {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Performance_Threshold1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ping:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Ping {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Ping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Pingziel:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Pingziel {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Pingziel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ProcessorQueue ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_ProcessorQueue {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_ProcessorQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die  Prozent ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Prozent {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Prozent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die , Schwellwert:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Schwellwert {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Schwellwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dienst:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Service {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Service", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Speicherplatz ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Speicherplatz {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Speicherplatz", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Status ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Status {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die , Schwellwert:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Threshholdwert {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Threshholdwert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webseite ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_WebPage {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_WebPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Webseite:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_Webseite {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_Webseite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Wird noch nicht unterstützt ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Checks_WirdnochnichtUnterstuetzt {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Checks_WirdnochnichtUnterstuetzt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die , fehlgeschlagene Versuche:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247Helper_FehlgeschlageneVersuche {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247Helper_FehlgeschlageneVersuche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Log-Name:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_Get247_LogName {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_Get247_LogName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirenhersteller: {0} ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_Antivirenhersteller01 {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_Antivirenhersteller01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Antivirus ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_Antivirus {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_Antivirus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Festplatten-Check ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_DiskCheck {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_DiskCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EventLog ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_EventLog {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_EventLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehlgeschlagene Anmeldeversuche:  ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_FehlgeschlageneAnmeldeversuche {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_FehlgeschlageneAnmeldeversuche", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Größe der Datei ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_GrosseDerDatei {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_GrosseDerDatei", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Scriptchecks ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_Scriptchecks {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_Scriptchecks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows-Ereignislog ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetDscChecks_WinEreignisLog {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetDscChecks_WinEreignisLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Backup ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_GetStJobs_Backup {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_GetStJobs_Backup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &lt;none&gt; ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_OnlyManually {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_OnlyManually", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Import von DCE ähnelt.
        /// </summary>
        public static string ThirdPartyImportViewModel_ThirdPartyImportViewModel_Import_von_DCE {
            get {
                return ResourceManager.GetString("ThirdPartyImportViewModel_ThirdPartyImportViewModel_Import_von_DCE", resourceCulture);
            }
        }
    }
}
