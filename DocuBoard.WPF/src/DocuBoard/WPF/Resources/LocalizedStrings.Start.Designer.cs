namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die SSH-Verbindungen ähnelt.
        /// </summary>
        public static string SSHVerbindungen {
            get {
                return ResourceManager.GetString("SSHVerbindungen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Report ähnelt.
        /// </summary>
        public static string PdfPreviewViewModel_SendPerEmail_Report {
            get {
                return ResourceManager.GetString("PdfPreviewViewModel_SendPerEmail_Report", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Column_Fehler {
            get {
                return ResourceManager.GetString("Column_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} ({1} von {2} lizenziert) ähnelt.
        /// </summary>
        public static string LicenseProductTreeItemViewModel_DisplayText_ProductName_LizenziertVon_LizenziertAnzahl_Lizenziert {
            get {
                return ResourceManager.GetString("LicenseProductTreeItemViewModel_DisplayText_ProductName_LizenziertVon_LizenziertAnzahl_Lizenziert", resourceCulture);
            }
        }
    }
}
