namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Looks up a localized string similar to License list can't be null.
        /// </summary>
        public static string AuthenticationHandler_License_List_cant_be_null {
            get {
                return ResourceManager.GetString("AuthenticationHandler_License_List_cant_be_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht geprüft.
        /// </summary>
        public static string BoolToTextConverter_Convert_Nicht_geprüft {
            get {
                return ResourceManager.GetString("BoolToTextConverter_Convert_Nicht_geprüft", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventory.
        /// </summary>
        public static string DashboardViewModel_CanInventory_Inventory {
            get {
                return ResourceManager.GetString("DashboardViewModel_CanInventory_Inventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monitoring.
        /// </summary>
        public static string DashboardViewModel_CanMonitoring_Monitoring {
            get {
                return ResourceManager.GetString("DashboardViewModel_CanMonitoring_Monitoring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Patchmanagement.
        /// </summary>
        public static string DashboardViewModel_CanPatchManagement_Patchmanagement {
            get {
                return ResourceManager.GetString("DashboardViewModel_CanPatchManagement_Patchmanagement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Compliance.
        /// </summary>
        public static string DashboardViewModel_CanSecurity_Compliance {
            get {
                return ResourceManager.GetString("DashboardViewModel_CanSecurity_Compliance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settings.
        /// </summary>
        public static string DashboardViewModel_CanSettings_Settings {
            get {
                return ResourceManager.GetString("DashboardViewModel_CanSettings_Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Brimevan Client is of version: '{0}'..
        /// </summary>
        public static string DashboardViewModel_CheckVersions_Your_Brimevan_Client_is_of_version____0___ {
            get {
                return ResourceManager.GetString("DashboardViewModel_CheckVersions_Your_Brimevan_Client_is_of_version____0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your Web service is of version: '{0}'..
        /// </summary>
        public static string DashboardViewModel_CheckVersions_Your_Web_service_is_of_version____0___ {
            get {
                return ResourceManager.GetString("DashboardViewModel_CheckVersions_Your_Web_service_is_of_version____0___", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Byte.
        /// </summary>
        public static string FileSizeToUnitConverter_ByteVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_ByteVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} GB.
        /// </summary>
        public static string FileSizeToUnitConverter_GbVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_GbVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} KB.
        /// </summary>
        public static string FileSizeToUnitConverter_KbVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_KbVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} MB.
        /// </summary>
        public static string FileSizeToUnitConverter_MbVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_MbVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/A.
        /// </summary>
        public static string FileSizeToUnitConverter_NA {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_NA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} PB.
        /// </summary>
        public static string FileSizeToUnitConverter_PbVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_PbVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} TB.
        /// </summary>
        public static string FileSizeToUnitConverter_TbVal {
            get {
                return ResourceManager.GetString("FileSizeToUnitConverter_TbVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Missing right.
        /// </summary>
        public static string HasRightHandle_MissingRight {
            get {
                return ResourceManager.GetString("HasRightHandle_MissingRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nicht konvertierbar.
        /// </summary>
        public static string IntToColorStringConverter_Nicht_konvertierbar {
            get {
                return ResourceManager.GetString("IntToColorStringConverter_Nicht_konvertierbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Keine Informationen verfügbar.
        /// </summary>
        public static string Keine_Informationen_verfügbar {
            get {
                return ResourceManager.GetString("Keine_Informationen_verfügbar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error.
        /// </summary>
        public static string MonApplication_Error {
            get {
                return ResourceManager.GetString("MonApplication_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not supported.
        /// </summary>
        public static string NullableValueConversionMode_NotSupported {
            get {
                return ResourceManager.GetString("NullableValueConversionMode_NotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right not found for webright ID {0}.
        /// </summary>
        public static string Right_not_found_for_webright_ID_0_ {
            get {
                return ResourceManager.GetString("Right_not_found_for_webright_ID_0_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get UserRights: .
        /// </summary>
        public static string Rights_Could_not_get_UserRights_ {
            get {
                return ResourceManager.GetString("Rights_Could_not_get_UserRights_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Eigenes Feld.
        /// </summary>
        public static string Shared_EigenesFeld {
            get {
                return ResourceManager.GetString("Shared_EigenesFeld", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Siehe Website.
        /// </summary>
        public static string Siehe_Website {
            get {
                return ResourceManager.GetString("Siehe_Website", resourceCulture);
            }
        }
        
        public static string DefaultFtpsPassword {
            get {
                return ResourceManager.GetString("DefaultFtpsPassword", resourceCulture);
            }
        }
        
        public static string DefaultFtpsUsername {
            get {
                return ResourceManager.GetString("DefaultFtpsUsername", resourceCulture);
            }
        }
        
        public static string DefaultWebservicePassword {
            get {
                return ResourceManager.GetString("DefaultWebservicePassword", resourceCulture);
            }
        }
        
        public static string DefaultWebserviceUsername {
            get {
                return ResourceManager.GetString("DefaultWebserviceUsername", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy.
        /// </summary>
        public static string PortalWebserviceSettingsViewModel_GetTags_Proxy {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsViewModel_GetTags_Proxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Webservice.
        /// </summary>
        public static string PortalWebserviceSettingsViewModel_GetTags_Webservice {
            get {
                return ResourceManager.GetString("PortalWebserviceSettingsViewModel_GetTags_Webservice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portalwebservice.
        /// </summary>
        public static string PortalwebserviceSuchwoerter {
            get {
                return ResourceManager.GetString("PortalwebserviceSuchwoerter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupRemo.
        /// </summary>
        public static string SupRemove_Header {
            get {
                return ResourceManager.GetString("SupRemove_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die Konfiguration ist nicht vollständig. Bitte laden Sie die Konfiguration erneut und versuchen Sie es erneut..
        /// </summary>
        public static string SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_Konfiguration_ist_nicht_vollständig__Bitte_laden_Sie_die_Konfiguration_erneut_und_versuchen_Sie_es_erneut_ {
            get {
                return ResourceManager.GetString("SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_Konfiguration_ist_nicht_vollständig__Bitte_laden_Sie_die_Konfiguration_erneut_und_versuchen_Sie_es_erneut_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Die SupRemo Applikation ist nicht auf dem Gerät gestartet..
        /// </summary>
        public static string SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_SupRemo_Applikation_ist_nicht_auf_dem_Gerät_gestartet_ {
            get {
                return ResourceManager.GetString("SupremoRemoteControlHelper_ConnectViaSupRemoApi_Die_SupRemo_Applikation_ist_nicht_auf_dem_Gerät_gestartet_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SupRemo konnte nicht gestartet werden. Bitte aktualisieren Sie Ihre App. Möglicherweise ist das Protokoll nicht registriert..
        /// </summary>
        public static string SupremoRemoteControlHelper_ConnectViaSupRemoApi_SupRemo_konnte_nicht_gestartet_werden___Bitte_aktualisieren_Sie_Ihre_App__Möglicherweise_ist_das_Protokoll_nicht_registriert_ {
            get {
                return ResourceManager.GetString("SupremoRemoteControlHelper_ConnectViaSupRemoApi_SupRemo_konnte_nicht_gestartet_werden___Bitte_aktualisieren_Sie_Ihre_App__Möglicherweise_ist_das_Protokoll_nicht_registriert_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supremo API Aufruf konnte nicht gestartet werden: .
        /// </summary>
        public static string SupremoRemoteControlHelper_ConnectViaSupRemoApi_Supremo_API_Aufruf_konnte_nicht_gestartet_werden_ {
            get {
                return ResourceManager.GetString("SupremoRemoteControlHelper_ConnectViaSupRemoApi_Supremo_API_Aufruf_konnte_nicht_gestartet_werden_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Supremo konnte nicht gefunden oder heruntergeladen (bzw. aktualisiert) werden..
        /// </summary>
        public static string SupremoRemoteControlHelper_StartSupremoRemoteControl_Supremo_konnte_nicht_gefunden_oder_heruntergeladen__bzw_aktualisiert_werden_ {
            get {
                return ResourceManager.GetString("SupremoRemoteControlHelper_StartSupremoRemoteControl_Supremo_konnte_nicht_gefunden_oder_heruntergeladen__bzw_aktualisiert_werden_", resourceCulture);
            }
        }
    }
}
