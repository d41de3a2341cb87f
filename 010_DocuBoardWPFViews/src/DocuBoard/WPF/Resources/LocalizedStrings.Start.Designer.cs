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
    }
}
