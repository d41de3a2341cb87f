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
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zwei-Faktor-Authentifizierung ähnelt.
        /// </summary>
        public static string ConfigurationAssistantShellViewModel_TwofactorAuthentication {
            get {
                return ResourceManager.GetString("ConfigurationAssistantShellViewModel_TwofactorAuthentication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Beim Laden der AD-Benutzer ist ein Fehler aufgetreten. ähnelt.
        /// </summary>
        public static string AuthorisationAnalysisViewModel_LoadAdUsers_Fehler {
            get {
                return ResourceManager.GetString("AuthorisationAnalysisViewModel_LoadAdUsers_Fehler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Geräte werden geladen... ähnelt.
        /// </summary>
        public static string MainShellVm_WaitMessage_DevicesLoaded {
            get {
                return ResourceManager.GetString("MainShellVm_WaitMessage_DevicesLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fehler ähnelt.
        /// </summary>
        public static string Global_Error {
            get {
                return ResourceManager.GetString("Global_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Es ist ein Fehler beim Versenden der PINgrid-Mail aufgetreten. ähnelt.
        /// </summary>
        public static string AuthlogicsManagementViewModel_ResendPinGridMail_Es_ist_ein_Fehler_beim_versenden_des_PINGrid_Mails_aufgetreten_ {
            get {
                return ResourceManager.GetString("AuthlogicsManagementViewModel_ResendPinGridMail_Es_ist_ein_Fehler_beim_versenden_des_PINGrid_Mails_aufgetreten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Ihnen fehlt das Recht, eine Fernwartungssitzung zu starten. ähnelt.
        /// </summary>
        public static string FilterDataSortableList_OpenFilterWindow_23 {
            get {
                return ResourceManager.GetString("FilterDataSortableList_OpenFilterWindow_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Kein Kunde ausgewählt. ähnelt.
        /// </summary>
        public static string BitlockerManagementViewModel_Load_KeinKundeAusgewählt {
            get {
                return ResourceManager.GetString("BitlockerManagementViewModel_Load_KeinKundeAusgewählt", resourceCulture);
            }
        }
    }
}
