namespace DocuBoard.WPF.Resources {
    using System;
    
    
    public partial class LocalizedStrings {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Access-Key-Zugangsdaten ähnelt.
        /// </summary>
        public static string AccesKey_Zugnagsdaten {
            get {
                return ResourceManager.GetString("AccesKey_Zugnagsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Adresse ähnelt.
        /// </summary>
        public static string Adresse {
            get {
                return ResourceManager.GetString("Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Gerätelimits ähnelt.
        /// </summary>
        public static string Comet_Device_Limits {
            get {
                return ResourceManager.GetString("Comet_Device_Limits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Disk-Image ähnelt.
        /// </summary>
        public static string Comet_Disk_Image {
            get {
                return ResourceManager.GetString("Comet_Disk_Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die EvteTo-VMs ähnelt.
        /// </summary>
        public static string Comet_EvteToVMs {
            get {
                return ResourceManager.GetString("Comet_EvteToVMs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Hyper-V-Maschinen ähnelt.
        /// </summary>
        public static string Comet_HyperVMachines {
            get {
                return ResourceManager.GetString("Comet_HyperVMachines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Link-Client-Limit ähnelt.
        /// </summary>
        public static string Comet_LinkClient_Limit {
            get {
                return ResourceManager.GetString("Comet_LinkClient_Limit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Firmenname ähnelt.
        /// </summary>
        public static string Cometbackup_companyname_label {
            get {
                return ResourceManager.GetString("Cometbackup_companyname_label", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Konto erstellen ähnelt.
        /// </summary>
        public static string Cometbackup_create_account {
            get {
                return ResourceManager.GetString("Cometbackup_create_account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die E-Mail-Adresse ähnelt.
        /// </summary>
        public static string E_Mail_Adresse {
            get {
                return ResourceManager.GetString("E_Mail_Adresse", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die FQDN ähnelt.
        /// </summary>
        public static string FQDN {
            get {
                return ResourceManager.GetString("FQDN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Passwort ähnelt.
        /// </summary>
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dateien und Ordner ähnelt.
        /// </summary>
        public static string ResourcetypeDisplayname_FilesAndFolders {
            get {
                return ResourceManager.GetString("ResourcetypeDisplayname_FilesAndFolders", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Secret Key ähnelt.
        /// </summary>
        public static string SecretKey {
            get {
                return ResourceManager.GetString("SecretKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Bis ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverview_Bis {
            get {
                return ResourceManager.GetString("SupremoTimeLineOverview_Bis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Von ähnelt.
        /// </summary>
        public static string SupremoTimeLineOverview_Von {
            get {
                return ResourceManager.GetString("SupremoTimeLineOverview_Von", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die TalrirexBackup-Zugangsdaten ähnelt.
        /// </summary>
        public static string TalrirexBackup_Zugangsdaten {
            get {
                return ResourceManager.GetString("TalrirexBackup_Zugangsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Unbegrenzt ähnelt.
        /// </summary>
        public static string Unlimited {
            get {
                return ResourceManager.GetString("Unlimited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzer ähnelt.
        /// </summary>
        public static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Benutzername ähnelt.
        /// </summary>
        public static string Username {
            get {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten: ähnelt.
        /// </summary>
        public static string ViewCompanyPageMain_Zugangsdaten_ {
            get {
                return ResourceManager.GetString("ViewCompanyPageMain_Zugangsdaten_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Zugangsdaten ähnelt.
        /// </summary>
        public static string Zugangsdaten {
            get {
                return ResourceManager.GetString("Zugangsdaten", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die {0} is no search enumerable ähnelt.
        /// </summary>
        public static string CustomerSearchConverter_Convert__0__is_no_search_enumerable {
            get {
                return ResourceManager.GetString("CustomerSearchConverter_Convert__0__is_no_search_enumerable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Letzte {0} {1}, {2} {3}, {4} {5} ähnelt.
        /// </summary>
        public static string RetentionDescriptionConverter_Convert_Letzte__0__Tag_e_ {
            get {
                return ResourceManager.GetString("RetentionDescriptionConverter_Convert_Letzte__0__Tag_e_", resourceCulture);
            }
        }
    }
}
