namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Loaded asset managment device information has data corruption, some relevant infromation are null ähnelt.
        /// </summary>
        public static string ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null {
            get {
                return ResourceManager.GetString("ContextMenuHelper_InstallSupRemoRemoteAgent_Loaded_asset_managment_device_information_has_data_corruption_some_relevant_infromation_are_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Selected device information for installing supremo configuration is null ähnelt.
        /// </summary>
        public static string ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null {
            get {
                return ResourceManager.GetString("ContextMenuHelper_InstallSupRemoRemoteAgent_Selected_device_information_for_installing_supremo_configuration_is_null", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ist aufgetreten bei Ihrer Anfrage:  ähnelt.
        /// </summary>
        public static string PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage {
            get {
                return ResourceManager.GetString("PhyNetProductViewTreeItemViewModel_Start_PhyNetDirectNowPlus_Fehler_ist_aufgetreten_bei_Ihrer_Anfrage", resourceCulture);
            }
        }
    }
}
