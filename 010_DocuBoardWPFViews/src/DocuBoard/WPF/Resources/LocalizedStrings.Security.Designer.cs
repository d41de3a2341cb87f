namespace DocuBoard.WPF.Resources {
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string ErrorTitleHeader {
            get {
                return ResourceManager.GetString("ErrorTitleHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es wurde kein Gerät gefunden. ähnelt.
        /// </summary>
        public static string DirectNowShellViewModel_DevicesNotFound {
            get {
                return ResourceManager.GetString("DirectNowShellViewModel_DevicesNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sie haben nicht das Recht, eine DirectNow-Sitzung zu starten. ähnelt.
        /// </summary>
        public static string DirectNowShellViewModel_NoStartDirectNowSessionRight {
            get {
                return ResourceManager.GetString("DirectNowShellViewModel_NoStartDirectNowSessionRight", resourceCulture);
            }
        }
    }
}
