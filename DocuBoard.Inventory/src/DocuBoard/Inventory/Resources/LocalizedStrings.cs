namespace DocuBoard.Inventory.Resources {
    using System;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    ///   A strongly typed resource class for the inventory module's texts (LocalizedStrings.resx).
    /// </summary>
    public class LocalizedStrings {

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal LocalizedStrings() {
        }

        /// <summary>
        ///   The ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager {
            get {
                if (ReferenceEquals(resourceMan, null)) {
                    resourceMan = new ResourceManager("DocuBoard.Inventory.Resources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture for all lookups through this class.
        /// </summary>
        public static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Threat Detection.
        /// </summary>
        public static string AntiVirusThreatInventoryHelper_CreateTaskResult_Threat_Detection {
            get {
                return ResourceManager.GetString("AntiVirusThreatInventoryHelper_CreateTaskResult_Threat_Detection", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Warte auf Beginn....
        /// </summary>
        public static string AntiVirusThreatInventoryHelper_CreateTaskResult_Warte_auf_Beginn___ {
            get {
                return ResourceManager.GetString("AntiVirusThreatInventoryHelper_CreateTaskResult_Warte_auf_Beginn___", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Suche nach Defender Threats....
        /// </summary>
        public static string AntiVirusThreatInventoryHelper_GetDefenderThreats_Suche_nach_Defender_Threats___ {
            get {
                return ResourceManager.GetString("AntiVirusThreatInventoryHelper_GetDefenderThreats_Suche_nach_Defender_Threats___", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Inventarisierung kann nur lokal ausgeführt werden..
        /// </summary>
        public static string AntiVirusThreatInventoryHelper_InventoryData_Inventarisierung_kann_nur_lokal_ausgeführt_werden_ {
            get {
                return ResourceManager.GetString("AntiVirusThreatInventoryHelper_InventoryData_Inventarisierung_kann_nur_lokal_ausgeführt_werden_", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Suche nach Threats....
        /// </summary>
        public static string AntiVirusThreatInventoryHelper_InventoryData_Suche_nach_Threats___ {
            get {
                return ResourceManager.GetString("AntiVirusThreatInventoryHelper_InventoryData_Suche_nach_Threats___", resourceCulture);
            }
        }
    }
}
