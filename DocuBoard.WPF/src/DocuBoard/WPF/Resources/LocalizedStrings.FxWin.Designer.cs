namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string MessageManager_Error {
            get {
                return ResourceManager.GetString("MessageManager_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbekannt ähnelt.
        /// </summary>
        public static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Serverschrank_ ähnelt.
        /// </summary>
        public static string Serverschrank {
            get {
                return ResourceManager.GetString("Serverschrank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die _Export_vom_ ähnelt.
        /// </summary>
        public static string Export_Vom_ {
            get {
                return ResourceManager.GetString("Export_Vom_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Png-Dateiformat (*.png)|*.png ähnelt.
        /// </summary>
        public static string ExportManager_GetFileName_Png_Excel_Dateiformat___Png__Pdf___Png___pdf {
            get {
                return ResourceManager.GetString("ExportManager_GetFileName_Png_Excel_Dateiformat___Png__Pdf___Png___pdf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hinweis ähnelt.
        /// </summary>
        public static string Message_Common_Hinweis {
            get {
                return ResourceManager.GetString("Message_Common_Hinweis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten des Serverschranks konnten nicht geladen werden: ähnelt.
        /// </summary>
        public static string ServerrackEditViewModel_LoadServerRackItemData_Die {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_LoadServerRackItemData_Die", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Die Daten werden geladen... ähnelt.
        /// </summary>
        public static string ServerrackEditViewModel_LoadTreeControl_Dieö_Datenwerdengeladen {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_LoadTreeControl_Dieö_Datenwerdengeladen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Kategorien: ähnelt.
        /// </summary>
        public static string ServerrackEditViewModel_Error_LoadCategories {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_Error_LoadCategories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Hersteller: ähnelt.
        /// </summary>
        public static string ServerrackEditViewModel_Error_LoadManufacturers {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_Error_LoadManufacturers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler beim Laden der Vorlagen: ähnelt.
        /// </summary>
        public static string ServerrackEditViewModel_Error_LoadTemplates {
            get {
                return ResourceManager.GetString("ServerrackEditViewModel_Error_LoadTemplates", resourceCulture);
            }
        }
    }
}
