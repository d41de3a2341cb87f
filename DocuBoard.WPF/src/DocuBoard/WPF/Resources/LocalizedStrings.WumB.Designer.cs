namespace DocuBoard.WPF.Resources {
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Windows Updates nach Kategorien ähnelt.
        /// </summary>
        public static string CustomerAssetManagementWindowsUpdatesFilteredByCategoriesTitle {
            get {
                return ResourceManager.GetString("CustomerAssetManagementWindowsUpdatesFilteredByCategoriesTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sicherheitsupdates ähnelt.
        /// </summary>
        public static string SecurityUpdatesAssetManagementViewModel_SecurityUpdates {
            get {
                return ResourceManager.GetString("SecurityUpdatesAssetManagementViewModel_SecurityUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ungespeicherte Änderungen ähnelt.
        /// </summary>
        public static string OverviewUpdateView_SaveUnsavedChanges_UnsavedChanges {
            get {
                return ResourceManager.GetString("OverviewUpdateView_SaveUnsavedChanges_UnsavedChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Möchten Sie die Änderungen speichern? ähnelt.
        /// </summary>
        public static string OverviewUpdateView_SaveUnsavedChanges_WouldYouLikeToSaveTheChanges {
            get {
                return ResourceManager.GetString("OverviewUpdateView_SaveUnsavedChanges_WouldYouLikeToSaveTheChanges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beziehe Update Daten... ähnelt.
        /// </summary>
        public static string DistinctUpdatesOverviewViewModel_LoadFilteredUpdateData_Beziehe_Update_Daten____ {
            get {
                return ResourceManager.GetString("DistinctUpdatesOverviewViewModel_LoadFilteredUpdateData_Beziehe_Update_Daten____", resourceCulture);
            }
        }
    }
}
